using System;
using System.Net;
using System.Windows.Forms;

namespace TorneNia
{
    public delegate void SetAppoint(string DeviceType, string IpAddr);

    //指定设备类型和IP地址
    public partial class Form_Appoint : Form
    {
        public event SetAppoint SetAppointEvent;

        public Form_Appoint()
        {
            InitializeComponent();
            comboBox_DeviceType.SelectedIndex = 0;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            IPAddress ip;
            if (textBox_IP.Text.Split('.').Length != 4 || !IPAddress.TryParse(textBox_IP.Text, out ip))
            {
                MessageBox.Show("IP地址格式错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (SetAppointEvent != null)
            {
                SetAppointEvent(comboBox_DeviceType.Text, ip.ToString());
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
