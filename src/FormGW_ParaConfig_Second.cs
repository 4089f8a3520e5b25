namespace TorneNia
{
    //三菱协议网关的参数配置
    public class FormGW_ParaConfig_Second : Form_ParaConfig
    {
        public FormGW_ParaConfig_Second(string ip, string localIP)
            : base("三菱协议网关", "****", "****", "****", "****", "三菱协议网关", "******", ip, "****", "****", localIP)
        {
        }
    }
}
