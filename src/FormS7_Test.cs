namespace TorneNia
{
    //西门子S7系列与以太网协议网关的通讯测试：同为Modbus TCP测试
    public class FormS7_Test : Form_Test
    {
        public FormS7_Test(string ip, string mode) : base(mode, ip, null)
        {
        }
    }
}
