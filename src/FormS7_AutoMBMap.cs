using System;
using System.Windows.Forms;

namespace TorneNia
{
    public delegate uint AutoMBMapPointJoin(uint MBType, uint S7DataArea, uint S7ByteAddr, uint S7BitAddr, uint DBNo);

    //自动添加映射点：已有映射块覆盖该点则报告其地址，否则新建映射块（结果由调用者提示）
    public partial class FormS7_AutoMBMap : Form
    {
        public event AutoMBMapPointJoin AutoMBMapPointJoinEnvent;

        public FormS7_AutoMBMap()
        {
            InitializeComponent();
            comboBox_MBType.Items.AddRange(FormS7_MBConfig.MBTypeNames);
            comboBox_Area.Items.AddRange(FormS7_MBConfig.S7AreaNames);
            comboBox_MBType.SelectedIndex = 0;
            comboBox_Area.SelectedIndex = 0;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            uint S7ByteAddr;
            if (!FormS7_MBConfig.ReadAddr(textBox_Byte, out S7ByteAddr))
            {
                return;
            }
            if (AutoMBMapPointJoinEnvent != null)
            {
                AutoMBMapPointJoinEnvent((uint)comboBox_MBType.SelectedIndex, FormS7_MBConfig.S7Areas[comboBox_Area.SelectedIndex],
                                         S7ByteAddr, (uint)numericUpDown_Bit.Value, (uint)numericUpDown_DBNo.Value);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
