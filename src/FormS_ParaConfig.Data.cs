using System;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;

namespace TorneNia
{
    public partial class FormS_ParaConfig : Form
    {
        //0：基本型，1：PLUS（映射表），2：PLUS（映射表、Modbus主站、TCP客户机）
        private int PLUS_Flag;
        private string SelectIP;
        private string FormS_LocIP;

        private UdpClient udp;
        private System.Timers.Timer t = new System.Timers.Timer(1000);
        private System.Timers.Timer Diag;
        private System.Timers.Timer MBDiag;
        private int RetryCnt;
        private uint UdpCommandCnt;

        //读参数命令
        private byte[] UpParaConfig_Basic_Command = { 0x00, 0xff, 0x00, 0x08, 0x53, 0x00, 0x52, 0x00 };
        private byte[] UpParaConfig_ModbusMap_Command = { 0x00, 0xff, 0x00, 0x08, 0x53, 0x00, 0x52, 0x01 };
        private byte[] UpParaConfig_TCPClient_Command = { 0x00, 0xff, 0x00, 0x08, 0x53, 0x12, 0x52, 0x00 };
        private byte[] UpParaConfig_MBMaster_Command = { 0x00, 0xff, 0x00, 0x08, 0x53, 0x13, 0x52, 0x00 };
        //监控命令
        private byte[] ClientCommand_Diagnose_Command = { 0x00, 0xff, 0x00, 0x08, 0x00, 0x15, 0x52, 0x00 };
        private byte[] MBMasterCommand_Diagnose_Command = { 0x00, 0xff, 0x00, 0x08, 0x00, 0x16, 0x52, 0x00 };
        //写参数命令
        private byte[] DownParaConfig_Basic_Command = new byte[332];
        private byte[] DownParaConfig_ModbusMap_Command = new byte[392];
        private byte[] DownParaConfig_TCPClient_Command = new byte[508];
        private byte[] DownParaConfig_MBMaster_Command = new byte[1232];

        //Modbus映射表
        private MBMap_Item[] MBMap_Table = new MBMap_Item[32];
        private MBMap_Range[] MBMap_Check = new MBMap_Range[32];
        private uint ID_Counter;
        private uint S7ByteAddr_S;

        //TCP客户机
        private TCPClient_Item[] TCPClientList = new TCPClient_Item[8];
        private uint Selected_TCPClientID;
        private int RefershClientFlag;
        private int Diagnose_Flag;
        private TreeNode newtn;
        private string Local_sDataArea, Remote_sDataArea, Local_RangeEnd, Remote_RangeEnd, Local_AddrText, Remote_AddrText, ErrMsg;

        //Modbus主站
        private MBMasterCommand_Item[] MBMasterCommandList = new MBMasterCommand_Item[72];
        private uint MBCommand_Counter;
        private int MBDiagnose_Flag;
        private string S7_sDataArea, MB_sDataArea, S7_RangeEnd, MB_RangeEnd, S7_AddrText, MB_AddrText, MBErrMsg;

        public FormS_ParaConfig(int PLUS_Flag, string mode, string ip, string localIP)
        {
            InitializeComponent();
            this.PLUS_Flag = PLUS_Flag;
            SelectIP = ip;
            FormS_LocIP = localIP;
            toolStripTextBox_DestIP.Text = ip;
            Text = mode + " 设备参数配置";
            for (int i = 0; i < 8; i++)
            {
                //255：客户机不存在
                TCPClientList[i].TCPClient_Existence = 255;
                TCPClientList[i].Remote_IP = "0.0.0.0";
                TCPClientList[i].Reserved = new byte[2];
                TCPClientList[i].CommandList = new ClientCommand_Item[24];
            }
            udp = new UdpClient(new IPEndPoint(IPAddress.Parse(FormS_LocIP), 0));
        }

        private void FormS_ParaConfig_Shown(object sender, EventArgs e)
        {
            ParaUp_Start();
        }

        //上载参数
        private void button_ParaUp_Click(object sender, EventArgs e)
        {
            ParaUp_Start();
        }

        //读参数：从基本设置开始，ReceiveCallback_Up 继续，TheTimeOut_Up 重试
        private void ParaUp_Start()
        {
            try
            {
                button_ParaUp.Enabled = false;
                RetryCnt = 3;
                UdpCommandCnt = 11;
                SelectIP = toolStripTextBox_DestIP.Text;
                IPEndPoint ipe = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);
                t = new System.Timers.Timer(1000);
                t.Elapsed += new ElapsedEventHandler(TheTimeOut_Up);
                t.AutoReset = false;
                t.Enabled = true;
                udp.Send(UpParaConfig_Basic_Command, UpParaConfig_Basic_Command.Length, ipe);
                udp.BeginReceive(new AsyncCallback(ReceiveCallback_Up), null);
            }
            catch (Exception)
            {
                button_ParaUp.Enabled = true;
            }
        }
    }

    public struct MBMap_Item
    {
        public uint ID, MBType, StartAddr, EndAddr, PLCDataArea, DBNo, Offset;
    }

    public struct MBMap_Range
    {
        public uint SAddr, EAddr;
    }

    public struct ClientCommand_Item
    {
        public uint Command_ID, Direction, Transfer_Cnt, Transfer_Type, Transfer_TimeOut;
        public uint Local_PLCAddr, Local_DataArea, Local_DBNo, Local_ByteOffset, Local_BitOffset;
        public uint Remote_PLCAddr, Remote_DataArea, Remote_DBNo, Remote_ByteOffset, Remote_BitOffset;
    }

    public struct TCPClient_Item
    {
        //0：存在，255：空闲
        public byte TCPClient_Existence;
        public uint Client_ID, Link_Type;
        public string Remote_IP;
        public uint Remote_Port, Link_TimeOut, Local_TSAP, Remote_TSAP;
        public uint Command_Counter, ProtoType, LocalNetif;
        public byte[] Reserved;
        public ClientCommand_Item[] CommandList;
    }

    public struct MBMasterCommand_Item
    {
        public uint Command_ID, Direction, Transfer_Cnt, Transfer_Type, Transfer_TimeOut;
        public uint S7_PLCAddr, S7_DataArea, S7_DBNo, S7_ByteOffset, S7_BitOffset;
        public uint MB_StaAddr, MB_DataArea, MB_Offset;
    }

    public enum Device_ProtoType { ProtoType_S7XTCP = 0, ProtoType_ModbusTCP = 1 }

    public enum Command_Transfer_Type { Command_TransferType_Bits = 0, Command_TransferType_Bit = 1, Command_TransferType_Word = 2 }

    public enum Client_Transfer_Direction { Transfer_Read = 0, Transfer_Write = 1 }

    public enum Modbus_FunctionCode
    {
        RemoteDevice_Codes_Read_Bits = 1,
        RemoteDevice_Codes_Read_InputBits = 2,
        RemoteDevice_Codes_Read_HoldRegs = 3,
        RemoteDevice_Codes_Read_InputRegs = 4
    }

    public enum ErrMsg_ID
    {
        Err_Num_LocalBUSTimeOut = 1,
        Err_Num_RemoteDeviceTimeOut = 2,
        Err_Num_LocalBUSError = 3,
        Err_Num_RemoteDeviceError = 4,
        Err_Num_InternelErr = 5,
        Err_Num_InternelObjErr = 6,
        Err_Num_ConfigNoParse = 7,
        Err_Num_LocalDevice_NoResource = 8,
        Err_Num_RemoteDeviceAddr_NoExist = 9
    }

    public enum Netif_Sel { Netif_ETH = 0, Netif_WLAN = 1 }

    public enum CommandConfigType { ConfigType_Creat = 0, ConfigType_Edit = 1 }
}
