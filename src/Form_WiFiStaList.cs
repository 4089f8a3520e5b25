using System;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;

namespace TorneNia
{
    //WiFi热点：读取连接到模块热点的站点（MAC、IP）
    public partial class Form_WiFiStaList : Form
    {
        private string SelectIP;
        private string LocIP;
        private UdpClient udp;
        private System.Timers.Timer t;
        private int RetryCnt;
        private byte[] StaList_Command = new byte[8] { 0x00, 0xff, 0x00, 0x08, 0x00, 0x17, 0x52, 0x00 };

        public Form_WiFiStaList(string DeviceIP, string LocalIP)
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
            SelectIP = DeviceIP;
            LocIP = LocalIP;
        }

        private void Form_WiFiStaList_Load(object sender, EventArgs e)
        {
            try
            {
                udp = new UdpClient(new IPEndPoint(IPAddress.Parse(LocIP), 0));
                RetryCnt = 3;
                SendRequest();
            }
            catch (Exception)
            {
                label_State.Text = "读取站点失败！";
            }
        }

        private void SendRequest()
        {
            t = new System.Timers.Timer(1000);
            t.Elapsed += new ElapsedEventHandler(TheTimeOut);
            t.AutoReset = false;
            t.Enabled = true;
            udp.Send(StaList_Command, StaList_Command.Length, new IPEndPoint(IPAddress.Parse(SelectIP), 25385));
            udp.BeginReceive(ReceiveCallback, null);
        }

        //应答：[7]站点数，其后每个站点MAC(6)、IP(4)
        private void ReceiveCallback(IAsyncResult res)
        {
            try
            {
                IPEndPoint IPE = new IPEndPoint(IPAddress.Any, 25385);
                byte[] content = udp.EndReceive(res, ref IPE);
                if (((content[2] << 8) | content[3]) == content.Length && content[0] == 0xff && content[1] == 0x00
                    && content[4] == 0x00 && content[5] == 0x17 && content[6] == 0x52)
                {
                    t.Enabled = false;
                    listView_Sta.Items.Clear();
                    for (int i = 0; i < content[7]; i++)
                    {
                        int k = 8 + i * 10;
                        ListViewItem item = new ListViewItem((i + 1).ToString());
                        item.SubItems.Add(string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", content[k], content[k + 1], content[k + 2], content[k + 3], content[k + 4], content[k + 5]));
                        item.SubItems.Add(string.Format("{0:D}.{1:D}.{2:D}.{3:D}", content[k + 6], content[k + 7], content[k + 8], content[k + 9]));
                        listView_Sta.Items.Add(item);
                    }
                    label_State.Text = "共" + content[7] + "个站点";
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
                    label_State.Text = "读取站点超时";
                    MessageBox.Show("读取站点列表超时！请重试", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
            }
        }

        private void Form_WiFiStaList_FormClosed(object sender, FormClosedEventArgs e)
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
