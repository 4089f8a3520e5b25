namespace TorneNia
{
    //以太网协议网关的参数配置
    public class FormGW_ParaConfig : Form_ParaConfig
    {
        public FormGW_ParaConfig(string ip, string localIP)
            : base("以太网协议网关", "****", "****", "****", "****", "以太网协议网关", "******", ip, "****", "****", localIP)
        {
        }
    }
}
