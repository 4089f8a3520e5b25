using System;
using System.Windows.Forms;

namespace TorneNia
{
    public delegate uint MBCommandConfig(uint ConfigType, uint Command_id, uint Direction, uint Transfer_Cnt, uint Transfer_Type, uint Transfer_TimeOut, uint S7_PLCAddr, uint S7_DataArea, uint S7_DBNo, uint S7_ByteOffset, uint S7_BitOffset, uint MB_StaAddr, uint MB_DataArea, uint MB_Offset);

    //Modbus主站数据传送命令：S7 PLC 与一个Modbus从站之间的一条传送
    public partial class FormS7_MBCommand : Form
    {
        public event MBCommandConfig MBCommandConfigEvent;
        private uint ConfigType;
        private uint Command_id;

        //新建：读、1个字，超时1000mS，PLC地址2 的 DB1，从站1 的保持寄存器
        public FormS7_MBCommand(uint ConfigType, uint Command_id)
            : this(ConfigType, Command_id, 0, 1, 2, 1000, 2, 0x84, 1, 0, 0, 1, 3, 0)
        {
        }

        public FormS7_MBCommand(uint ConfigType, uint Command_id, uint Direction, uint Transfer_Cnt, uint Transfer_Type, uint Transfer_TimeOut, uint S7_PLCAddr, uint S7_DataArea, uint S7_DBNo, uint S7_ByteOffset, uint S7_BitOffset, uint MB_StaAddr, uint MB_DataArea, uint MB_Offset)
        {
            InitializeComponent();
            this.ConfigType = ConfigType;
            this.Command_id = Command_id;
            comboBox_S7Area.Items.AddRange(FormS7_MBConfig.S7AreaNames);
            comboBox_MBArea.Items.AddRange(FormS7_MBConfig.MBTypeNames);
            // 组合框序号即代码：方向 0 读（Modbus→S7）/1 写，传送类型 0 位/1 字节/2 字，Modbus区 0–3
            comboBox_Direction.SelectedIndex = (int)Direction;
            numericUpDown_TransferCnt.Value = Transfer_Cnt;
            comboBox_TransferType.SelectedIndex = (int)Transfer_Type;
            numericUpDown_TimeOut.Value = Transfer_TimeOut;
            numericUpDown_S7PLCAddr.Value = S7_PLCAddr;
            comboBox_S7Area.SelectedIndex = FormS7_MBConfig.AreaIndex(FormS7_MBConfig.S7Areas, S7_DataArea);
            numericUpDown_S7DBNo.Value = S7_DBNo;
            textBox_S7Byte.Text = S7_ByteOffset.ToString();
            numericUpDown_S7Bit.Value = S7_BitOffset;
            numericUpDown_MBStaAddr.Value = MB_StaAddr;
            comboBox_MBArea.SelectedIndex = (int)MB_DataArea;
            textBox_MBOffset.Text = MB_Offset.ToString();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            uint S7_ByteOffset, MB_Offset;
            if (!FormS7_MBConfig.ReadAddr(textBox_S7Byte, out S7_ByteOffset) || !FormS7_MBConfig.ReadAddr(textBox_MBOffset, out MB_Offset))
            {
                return;
            }
            if (MBCommandConfigEvent != null)
            {
                MBCommandConfigEvent(ConfigType, Command_id, (uint)comboBox_Direction.SelectedIndex, (uint)numericUpDown_TransferCnt.Value,
                                     (uint)comboBox_TransferType.SelectedIndex, (uint)numericUpDown_TimeOut.Value,
                                     (uint)numericUpDown_S7PLCAddr.Value, FormS7_MBConfig.S7Areas[comboBox_S7Area.SelectedIndex],
                                     (uint)numericUpDown_S7DBNo.Value, S7_ByteOffset, (uint)numericUpDown_S7Bit.Value,
                                     (uint)numericUpDown_MBStaAddr.Value, (uint)comboBox_MBArea.SelectedIndex, MB_Offset);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
