using System;
using System.Windows.Forms;

namespace TorneNia
{
    public delegate uint MBMapQuery(uint MBType, uint AddrOffset, uint PLCDataArea, uint DBNo);

    //查询一个S7地址映射到的Modbus地址
    public partial class FormS7_MBMapQuery : Form
    {
        public event MBMapQuery MBMapQueryEvent;

        public FormS7_MBMapQuery()
        {
            InitializeComponent();
            comboBox_MBType.Items.AddRange(FormS7_MBConfig.MBTypeNames);
            comboBox_Area.Items.AddRange(FormS7_MBConfig.S7AreaNames);
            comboBox_MBType.SelectedIndex = 0;
            comboBox_Area.SelectedIndex = 0;
        }

        private void button_Query_Click(object sender, EventArgs e)
        {
            // 线圈/离散输入按位地址查询（字节*8+位），寄存器按字节地址
            bool BitType = comboBox_MBType.SelectedIndex < 2;
            string[] parts = textBox_S7Addr.Text.Split('.');
            uint ByteAddr, BitAddr = 0;
            if (parts.Length > (BitType ? 2 : 1) || !uint.TryParse(parts[0], out ByteAddr) || ByteAddr > 65535
                || (parts.Length == 2 && (!uint.TryParse(parts[1], out BitAddr) || BitAddr > 7)))
            {
                MessageBox.Show(BitType ? "S7地址格式错误，请输入 字节.位，如10.3！" : "S7地址格式错误，请输入字节地址，如10！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_S7Addr.Focus();
                return;
            }
            uint AddrOffset = BitType ? ByteAddr * 8 + BitAddr : ByteAddr;
            uint PLCAddrMap = 0;
            if (MBMapQueryEvent != null)
            {
                PLCAddrMap = MBMapQueryEvent((uint)comboBox_MBType.SelectedIndex, AddrOffset,
                                             FormS7_MBConfig.S7Areas[comboBox_Area.SelectedIndex], (uint)numericUpDown_DBNo.Value);
            }
            label_Result.Text = (PLCAddrMap == 0) ? "Modbus地址：未映射" : "Modbus地址：" + PLCAddrMap.ToString("000000");
        }
    }
}
