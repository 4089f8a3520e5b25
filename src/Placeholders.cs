// TEMPORARY: plain forms with their callers' constructors; each is replaced by its real form.
using System.Windows.Forms;
namespace TorneNia
{
    public class Form_SetIP : Form { public Form_SetIP(string id, string ip, string mask, string gateway, string localIP) { } }
    public class Form_ParaConfig : Form { public Form_ParaConfig(string name, string id, string date, string version, string oem, string mode, string mac, string ip, string mask, string gateway, string localIP) { } }
    public class FormR_ParaConfig : Form { public FormR_ParaConfig(int MSID, string ip, string localIP) { } }
    public class FormGW_ParaConfig : Form { public FormGW_ParaConfig(string ip, string localIP) { } }
    public class FormGW_ParaConfig_Second : Form { public FormGW_ParaConfig_Second(string ip, string localIP) { } }
    public class Form_Diagnose : Form { public Form_Diagnose(string mode, string ip, string localIP) { } }
    public class FormR_Diagnose : Form { public FormR_Diagnose(int MSID, string ip, string localIP) { } }
    public class FormS7_Diagnose : Form { public FormS7_Diagnose(string mode, string ip, string localIP) { } }
    public class FormGW_Diagnose : Form { public FormGW_Diagnose(string ip, string localIP, string mode) { } }
    public class Form_Test : Form { public Form_Test() { } public Form_Test(string mode, string ip, string localIP) { } }
    public class FormS7_Test : Form { public FormS7_Test(string ip, string mode) { } }
    public class Form_Help : Form { }
    public class Form_FirmUpAuth : Form { public Form_FirmUpAuth(string ip, int type) { } }
    public class Form_FirmUp : Form { public Form_FirmUp(string ip, int type) { } }
}
namespace TorneNia
{
    public delegate void MBMapConifg(uint Current_ID, uint MBType, uint StartAddr, uint EndAddr, uint PLCDataArea, uint DBNo, uint Offset);
    public delegate uint MBMapQuery(uint MBType, uint AddrOffset, uint PLCDataArea, uint DBNo);
    public delegate uint AutoMBMapPointJoin(uint MBType, uint S7DataArea, uint S7ByteAddr, uint S7BitAddr, uint DBNo);
    public delegate uint TCPClientConfig(uint TCPClient_ID, string Remote_IP, uint Remote_Port, uint Link_TimeOut, uint Local_TSAP, uint Remote_TSAP, uint ProtoType, uint LocalNetif);
    public delegate uint ClientCommandConfig(uint ConfigType, uint Command_id, uint Direction, uint Transfer_Cnt, uint Transfer_Type, uint Transfer_TimeOut, uint Local_PLCAddr, uint Local_DataArea, uint Local_DBNo, uint Local_ByteOffset, uint Local_BitOffset, uint Remote_PLCAddr, uint Remote_DataArea, uint Remote_DBNo, uint Remote_ByteOffset, uint Remote_BitOffset);
    public delegate uint MBCommandConfig(uint ConfigType, uint Command_id, uint Direction, uint Transfer_Cnt, uint Transfer_Type, uint Transfer_TimeOut, uint S7_PLCAddr, uint S7_DataArea, uint S7_DBNo, uint S7_ByteOffset, uint S7_BitOffset, uint MB_StaAddr, uint MB_DataArea, uint MB_Offset);
    public delegate void WiFiAPMsgImport(string SSID, string Password, int AESType);

    public class FormS7_MBConfig : Form { public event MBMapConifg MBMapEvent; public FormS7_MBConfig(uint ID, uint MBType, uint StartAddr, uint EndAddr, uint PLCDataArea, uint DBNo, uint Offset) { } }
    public class FormS7_MBMapQuery : Form { public event MBMapQuery MBMapQueryEvent; }
    public class FormS7_AutoMBMap : Form { public event AutoMBMapPointJoin AutoMBMapPointJoinEnvent; }
    public class FormS7_TCPClient : Form
    {
        public event TCPClientConfig TCPClientConfigEvent;
        public FormS7_TCPClient(uint ID, uint ProtoType, uint LocalNetif) { }
        public FormS7_TCPClient(uint ID, string Remote_IP, uint Remote_Port, uint Link_TimeOut, uint Local_TSAP, uint Remote_TSAP, uint ProtoType, uint LocalNetif) { }
    }
    public class FormS7_ClientCommand : Form
    {
        public event ClientCommandConfig ClientCommandConfigEvent;
        public FormS7_ClientCommand(CommandConfigType ConfigType, uint ProtoType, uint Command_id) { }
        public FormS7_ClientCommand(CommandConfigType ConfigType, uint ProtoType, uint Command_id, uint Direction, uint Transfer_Cnt, uint Transfer_Type, uint Transfer_TimeOut, uint Local_PLCAddr, uint Local_DataArea, uint Local_DBNo, uint Local_ByteOffset, uint Local_BitOffset, uint Remote_PLCAddr, uint Remote_DataArea, uint Remote_DBNo, uint Remote_ByteOffset, uint Remote_BitOffset) { }
    }
    public class FormS7_MBCommand : Form
    {
        public event MBCommandConfig MBCommandConfigEvent;
        public FormS7_MBCommand(uint ConfigType, uint Command_id) { }
        public FormS7_MBCommand(uint ConfigType, uint Command_id, uint Direction, uint Transfer_Cnt, uint Transfer_Type, uint Transfer_TimeOut, uint S7_PLCAddr, uint S7_DataArea, uint S7_DBNo, uint S7_ByteOffset, uint S7_BitOffset, uint MB_StaAddr, uint MB_DataArea, uint MB_Offset) { }
    }
    public class Form_WiFiStaList : Form { public Form_WiFiStaList(string DeviceIP, string LocalIP) { } }
    public class Form_WiFiAPList : Form { public event WiFiAPMsgImport WiFiAPMsgImportEvent; public Form_WiFiAPList(string DeviceIP, string LocalIP) { } }


}
