namespace TorneNia
{
    //远程网关的参数配置：只知道MSID和IP地址，其余信息由设备读取
    public class FormR_ParaConfig : Form_ParaConfig
    {
        public FormR_ParaConfig(int MSID, string ip, string localIP)
            : base(RName(MSID), "****", "****", "****", "****", RName(MSID), "******", ip, "****", "****", localIP)
        {
        }

        //MSID对应的远程网关名称
        internal static string RName(int MSID)
        {
            switch (MSID)
            {
                case 255: return "远程网关R20";
                case 254: return "远程网关R40";
                default: return "工业物联网关R60";
            }
        }
    }
}
