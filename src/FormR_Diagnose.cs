namespace TorneNia
{
    //远程网关的运行诊断
    public class FormR_Diagnose : Form_Diagnose
    {
        public FormR_Diagnose(int MSID, string ip, string localIP) : base(FormR_ParaConfig.RName(MSID), ip, localIP)
        {
        }
    }
}
