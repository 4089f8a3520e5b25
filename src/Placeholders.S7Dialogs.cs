// TEMPORARY: plain forms with their callers' constructors; each is replaced by its real form.
using System.Windows.Forms;
namespace TorneNia
{
    public delegate void MBMapConifg(uint Current_ID, uint MBType, uint StartAddr, uint EndAddr, uint PLCDataArea, uint DBNo, uint Offset);
    public delegate uint MBMapQuery(uint MBType, uint AddrOffset, uint PLCDataArea, uint DBNo);
    public delegate uint AutoMBMapPointJoin(uint MBType, uint S7DataArea, uint S7ByteAddr, uint S7BitAddr, uint DBNo);
    public delegate uint TCPClientConfig(uint TCPClient_ID, string Remote_IP, uint Remote_Port, uint Link_TimeOut, uint Local_TSAP, uint Remote_TSAP, uint ProtoType, uint LocalNetif);
    public delegate uint ClientCommandConfig(uint ConfigType, uint Command_id, uint Direction, uint Transfer_Cnt, uint Transfer_Type, uint Transfer_TimeOut, uint Local_PLCAddr, uint Local_DataArea, uint Local_DBNo, uint Local_ByteOffset, uint Local_BitOffset, uint Remote_PLCAddr, uint Remote_DataArea, uint Remote_DBNo, uint Remote_ByteOffset, uint Remote_BitOffset);
    public delegate uint MBCommandConfig(uint ConfigType, uint Command_id, uint Direction, uint Transfer_Cnt, uint Transfer_Type, uint Transfer_TimeOut, uint S7_PLCAddr, uint S7_DataArea, uint S7_DBNo, uint S7_ByteOffset, uint S7_BitOffset, uint MB_StaAddr, uint MB_DataArea, uint MB_Offset);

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


}
