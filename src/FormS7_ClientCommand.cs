using System;
using System.Windows.Forms;

namespace TorneNia
{
    public delegate uint ClientCommandConfig(uint ConfigType, uint Command_id, uint Direction, uint Transfer_Cnt, uint Transfer_Type, uint Transfer_TimeOut, uint Local_PLCAddr, uint Local_DataArea, uint Local_DBNo, uint Local_ByteOffset, uint Local_BitOffset, uint Remote_PLCAddr, uint Remote_DataArea, uint Remote_DBNo, uint Remote_ByteOffset, uint Remote_BitOffset);

    //客户机数据传送命令：本地PLC与远程设备（S7 PLC 或 Modbus TCP 设备）之间的一条传送
    public partial class FormS7_ClientCommand : Form
    {
        //Modbus TCP 远程设备：读功能码 1–4
        private static readonly uint[] MBFunctionCodes = { (uint)Modbus_FunctionCode.RemoteDevice_Codes_Read_Bits, (uint)Modbus_FunctionCode.RemoteDevice_Codes_Read_InputBits,
                                                           (uint)Modbus_FunctionCode.RemoteDevice_Codes_Read_HoldRegs, (uint)Modbus_FunctionCode.RemoteDevice_Codes_Read_InputRegs };
        private static readonly object[] MBFunctionNames = { "01 读线圈", "02 读离散输入", "03 读保持寄存器", "04 读输入寄存器" };

        public event ClientCommandConfig ClientCommandConfigEvent;
        private CommandConfigType ConfigType;
        private uint Command_id;
        private uint[] RemoteAreas;

        //新建：读、1个字，超时1000mS，本地与远程均为 PLC地址2 的 DB1
        public FormS7_ClientCommand(CommandConfigType ConfigType, uint ProtoType, uint Command_id)
            : this(ConfigType, ProtoType, Command_id, 0, 1, 2, 1000, 2, 0x84, 1, 0, 0, 2, 0x84, 1, 0, 0)
        {
        }

        public FormS7_ClientCommand(CommandConfigType ConfigType, uint ProtoType, uint Command_id, uint Direction, uint Transfer_Cnt, uint Transfer_Type, uint Transfer_TimeOut, uint Local_PLCAddr, uint Local_DataArea, uint Local_DBNo, uint Local_ByteOffset, uint Local_BitOffset, uint Remote_PLCAddr, uint Remote_DataArea, uint Remote_DBNo, uint Remote_ByteOffset, uint Remote_BitOffset)
        {
            InitializeComponent();
            this.ConfigType = ConfigType;
            this.Command_id = Command_id;
            comboBox_LocalArea.Items.AddRange(FormS7_MBConfig.S7AreaNames);
            if (ProtoType == (uint)Device_ProtoType.ProtoType_ModbusTCP)
            {
                RemoteAreas = MBFunctionCodes;
                comboBox_RemoteArea.Items.AddRange(MBFunctionNames);
                groupBox_Remote.Text = "远程Modbus设备";
                label_RemotePLCAddr.Text = "站号";
                label_RemoteArea.Text = "功能码";
                label_RemoteByte.Text = "起始地址";
                numericUpDown_RemoteDBNo.Enabled = false;
                numericUpDown_RemoteBit.Enabled = false;
            }
            else
            {
                RemoteAreas = FormS7_MBConfig.S7Areas;
                comboBox_RemoteArea.Items.AddRange(FormS7_MBConfig.S7AreaNames);
            }
            // 组合框序号即代码：Client_Transfer_Direction（Read 0, Write 1），Command_Transfer_Type（Bits 0, Bit 1, Word 2）
            comboBox_Direction.SelectedIndex = (int)Direction;
            numericUpDown_TransferCnt.Value = Transfer_Cnt;
            comboBox_TransferType.SelectedIndex = (int)Transfer_Type;
            numericUpDown_TimeOut.Value = Transfer_TimeOut;
            numericUpDown_LocalPLCAddr.Value = Local_PLCAddr;
            comboBox_LocalArea.SelectedIndex = FormS7_MBConfig.AreaIndex(FormS7_MBConfig.S7Areas, Local_DataArea);
            numericUpDown_LocalDBNo.Value = Local_DBNo;
            textBox_LocalByte.Text = Local_ByteOffset.ToString();
            numericUpDown_LocalBit.Value = Local_BitOffset;
            numericUpDown_RemotePLCAddr.Value = Remote_PLCAddr;
            comboBox_RemoteArea.SelectedIndex = FormS7_MBConfig.AreaIndex(RemoteAreas, Remote_DataArea);
            numericUpDown_RemoteDBNo.Value = Remote_DBNo;
            textBox_RemoteByte.Text = Remote_ByteOffset.ToString();
            numericUpDown_RemoteBit.Value = Remote_BitOffset;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            uint Local_ByteOffset, Remote_ByteOffset;
            if (!FormS7_MBConfig.ReadAddr(textBox_LocalByte, out Local_ByteOffset) || !FormS7_MBConfig.ReadAddr(textBox_RemoteByte, out Remote_ByteOffset))
            {
                return;
            }
            if (ClientCommandConfigEvent != null)
            {
                ClientCommandConfigEvent((uint)ConfigType, Command_id, (uint)comboBox_Direction.SelectedIndex, (uint)numericUpDown_TransferCnt.Value,
                                         (uint)comboBox_TransferType.SelectedIndex, (uint)numericUpDown_TimeOut.Value,
                                         (uint)numericUpDown_LocalPLCAddr.Value, FormS7_MBConfig.S7Areas[comboBox_LocalArea.SelectedIndex],
                                         (uint)numericUpDown_LocalDBNo.Value, Local_ByteOffset, (uint)numericUpDown_LocalBit.Value,
                                         (uint)numericUpDown_RemotePLCAddr.Value, RemoteAreas[comboBox_RemoteArea.SelectedIndex],
                                         (uint)numericUpDown_RemoteDBNo.Value, Remote_ByteOffset, (uint)numericUpDown_RemoteBit.Value);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
