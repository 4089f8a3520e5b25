using System;
using System.Net;
using System.Windows.Forms;

namespace TorneNia
{
    public delegate uint TCPClientConfig(uint TCPClient_ID, string Remote_IP, uint Remote_Port, uint Link_TimeOut, uint Local_TSAP, uint Remote_TSAP, uint ProtoType, uint LocalNetif);

    //数据交换客户机：远程设备的地址、端口、超时、TSAP、协议和本地接口
    public partial class FormS7_TCPClient : Form
    {
        public event TCPClientConfig TCPClientConfigEvent;
        private uint TCPClient_ID;
        private uint LocalNetif;

        //新建：S7TCP 默认端口102，TSAP 0100/0102
        public FormS7_TCPClient(uint ID, uint ProtoType, uint LocalNetif)
            : this(ID, "", 102, 1000, 0x0100, 0x0102, ProtoType, LocalNetif)
        {
        }

        public FormS7_TCPClient(uint ID, string Remote_IP, uint Remote_Port, uint Link_TimeOut, uint Local_TSAP, uint Remote_TSAP, uint ProtoType, uint LocalNetif)
        {
            InitializeComponent();
            TCPClient_ID = ID;
            this.LocalNetif = LocalNetif;
            textBox_RemoteIP.Text = Remote_IP;
            numericUpDown_RemotePort.Value = Remote_Port;
            numericUpDown_LinkTimeOut.Value = Link_TimeOut;
            numericUpDown_LocalTSAP.Value = Local_TSAP;
            numericUpDown_RemoteTSAP.Value = Remote_TSAP;
            // 组合框序号即代码：Device_ProtoType（S7XTCP 0, ModbusTCP 1），Netif_Sel（ETH 0, WLAN 1）
            comboBox_ProtoType.SelectedIndex = (int)ProtoType;
            // 255：设备无WiFi，不提供本地接口的选择
            if (LocalNetif == 255)
            {
                label_LocalNetif.Visible = false;
                comboBox_LocalNetif.Visible = false;
            }
            else
            {
                comboBox_LocalNetif.SelectedIndex = (int)LocalNetif;
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            IPAddress ip;
            if (textBox_RemoteIP.Text.Split('.').Length != 4 || !IPAddress.TryParse(textBox_RemoteIP.Text, out ip))
            {
                MessageBox.Show("IP地址格式错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_RemoteIP.Focus();
                return;
            }
            if (TCPClientConfigEvent != null)
            {
                TCPClientConfigEvent(TCPClient_ID, ip.ToString(), (uint)numericUpDown_RemotePort.Value, (uint)numericUpDown_LinkTimeOut.Value,
                                     (uint)numericUpDown_LocalTSAP.Value, (uint)numericUpDown_RemoteTSAP.Value, (uint)comboBox_ProtoType.SelectedIndex,
                                     (LocalNetif == 255) ? 255u : (uint)comboBox_LocalNetif.SelectedIndex);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
