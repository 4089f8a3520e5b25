using System;
using System.Windows.Forms;

namespace TorneNia
{
    public delegate void MBMapConifg(uint Current_ID, uint MBType, uint StartAddr, uint EndAddr, uint PLCDataArea, uint DBNo, uint Offset);

    //Modbus映射块：一段Modbus地址对应一段S7数据区
    public partial class FormS7_MBConfig : Form
    {
        //Modbus类型（区）0–3，组合框序号即类型
        internal static readonly object[] MBTypeNames = { "线圈(0x)", "离散输入(1x)", "输入寄存器(3x)", "保持寄存器(4x)" };
        //S7数据区代码（RefrshRowDisplay 所认的代码），组合框序号与之一一对应
        internal static readonly uint[] S7Areas = { 0x81, 0x82, 0x83, 0x84, 0x04, 0x05, 0x06, 0x07, 0x80 };
        internal static readonly object[] S7AreaNames = { "I 输入", "Q 输出", "M 标志位", "DB 数据块", "S 顺序继电器", "SM 特殊存储器", "AI 模拟量输入", "AQ 模拟量输出", "PW 外设" };

        public event MBMapConifg MBMapEvent;
        private uint Current_ID;

        public FormS7_MBConfig(uint ID, uint MBType, uint StartAddr, uint EndAddr, uint PLCDataArea, uint DBNo, uint Offset)
        {
            InitializeComponent();
            Current_ID = ID;
            comboBox_MBType.Items.AddRange(MBTypeNames);
            comboBox_Area.Items.AddRange(S7AreaNames);
            comboBox_MBType.SelectedIndex = (int)MBType;
            textBox_StartAddr.Text = StartAddr.ToString();
            textBox_EndAddr.Text = EndAddr.ToString();
            comboBox_Area.SelectedIndex = AreaIndex(S7Areas, PLCDataArea);
            numericUpDown_DBNo.Value = DBNo;
            numericUpDown_Offset.Value = Offset;
        }

        //代码在表中的序号；不认识的代码选第一项
        internal static int AreaIndex(uint[] codes, uint code)
        {
            return Math.Max(0, Array.IndexOf(codes, code));
        }

        //地址框须为0–65535的数字，否则提示并拒绝
        internal static bool ReadAddr(TextBox box, out uint value)
        {
            if (uint.TryParse(box.Text, out value) && value <= 65535)
            {
                return true;
            }
            MessageBox.Show("地址格式错误，请输入0–65535的数字！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            box.Focus();
            return false;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            uint StartAddr, EndAddr;
            if (!ReadAddr(textBox_StartAddr, out StartAddr) || !ReadAddr(textBox_EndAddr, out EndAddr))
            {
                return;
            }
            if (MBMapEvent != null)
            {
                MBMapEvent(Current_ID, (uint)comboBox_MBType.SelectedIndex, StartAddr, EndAddr,
                           S7Areas[comboBox_Area.SelectedIndex], (uint)numericUpDown_DBNo.Value, (uint)numericUpDown_Offset.Value);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
