namespace TorneNia
{
    //以太网协议网关、三菱协议网关的运行诊断
    public class FormGW_Diagnose : Form_Diagnose
    {
        public FormGW_Diagnose(string ip, string localIP, string mode) : base(mode, ip, localIP)
        {
        }
    }
}
