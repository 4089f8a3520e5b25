namespace TorneNia
{
    //西门子S7系列的运行诊断
    public class FormS7_Diagnose : Form_Diagnose
    {
        public FormS7_Diagnose(string mode, string ip, string localIP) : base(mode, ip, localIP)
        {
        }
    }
}
