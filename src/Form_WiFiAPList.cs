using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace TorneNia
{
    public delegate void WiFiAPMsgImport(string SSID, string Password, int AESType);

    //WiFi站点：让模块扫描热点，选中的热点和密码交回参数窗口
    public partial class Form_WiFiAPList : Form
    {
        public event WiFiAPMsgImport WiFiAPMsgImportEvent;

        private string SelectIP;
        private string LocIP;
        private UdpClient udp;
        private System.Timers.Timer t;
        private int RetryCnt;
        private byte[] APScan_Command = new byte[8] { 0x00, 0xff, 0x00, 0x08, 0x00, 0x18, 0x52, 0x00 };
        //加密方式，与参数窗口的加密列表同序
        private string[] AESName = new string[] { "无加密", "WEP", "WPA-PSK", "WPA2-PSK" };

        public Form_WiFiAPList(string DeviceIP, string LocalIP)
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
            SelectIP = DeviceIP;
            LocIP = LocalIP;
        }

        private void Form_WiFiAPList_Load(object sender, EventArgs e)
        {
            try
            {
                udp = new UdpClient(new IPEndPoint(IPAddress.Parse(LocIP), 0));
                RetryCnt = 3;
                SendRequest();
            }
            catch (Exception)
            {
                label_State.Text = "扫描热点失败！";
            }
        }

        private void SendRequest()
        {
            t = new System.Timers.Timer(1000);
            t.Elapsed += new ElapsedEventHandler(TheTimeOut);
            t.AutoReset = false;
            t.Enabled = true;
            udp.Send(APScan_Command, APScan_Command.Length, new IPEndPoint(IPAddress.Parse(SelectIP), 25385));
            udp.BeginReceive(ReceiveCallback, null);
        }

        //应答：[7]热点数，其后每个热点SSID(33，补0)、信号(1，%)、加密方式(1)
        private void ReceiveCallback(IAsyncResult res)
        {
            try
            {
                IPEndPoint IPE = new IPEndPoint(IPAddress.Any, 25385);
                byte[] content = udp.EndReceive(res, ref IPE);
                if (((content[2] << 8) | content[3]) == content.Length && content[0] == 0xff && content[1] == 0x00
                    && content[4] == 0x00 && content[5] == 0x18 && content[6] == 0x52)
                {
                    t.Enabled = false;
                    listView_AP.Items.Clear();
                    for (int i = 0; i < content[7]; i++)
                    {
                        int k = 8 + i * 35;
                        int len = Array.IndexOf(content, (byte)0, k, 33) - k;
                        if (len < 0)
                        {
                            len = 33;
                        }
                        ListViewItem item = new ListViewItem(Encoding.Default.GetString(content, k, len));
                        item.SubItems.Add(content[k + 33] + "%");
                        item.SubItems.Add(content[k + 34] < AESName.Length ? AESName[content[k + 34]] : content[k + 34].ToString());
                        item.Tag = (int)content[k + 34];
                        listView_AP.Items.Add(item);
                    }
                    label_State.Text = "共" + content[7] + "个热点";
                }
            }
            catch (Exception)
            {
            }
        }

        //一秒无应答重发，共三次
        private void TheTimeOut(object source, ElapsedEventArgs e)
        {
            try
            {
                RetryCnt--;
                if (RetryCnt > 0)
                {
                    SendRequest();
                }
                else
                {
                    label_State.Text = "扫描热点超时";
                    MessageBox.Show("扫描热点超时！请重试", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (listView_AP.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择一个热点！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ListViewItem item = listView_AP.SelectedItems[0];
            if ((int)item.Tag != 0 && textBox_Password.Text.Length == 0)
            {
                MessageBox.Show("请输入热点密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (WiFiAPMsgImportEvent != null)
            {
                WiFiAPMsgImportEvent(item.Text, textBox_Password.Text, (int)item.Tag);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Form_WiFiAPList_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (t != null)
            {
                t.Enabled = false;
            }
            if (udp != null)
            {
                udp.Close();
            }
        }
    }
}
