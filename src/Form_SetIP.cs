using System;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;

namespace TorneNia
{
    //修改设备IP地址：从所选网卡向25172端口广播，只有唯一ID相同的设备接受
    public partial class Form_SetIP : Form
    {
        private string LocalIP;
        private UdpClient udp;
        private System.Timers.Timer t;
        private int RetryCnt;
        private byte[] SetIP_Command = new byte[23];
        //指定的设备没有唯一ID（"****"）：先向它的地址发搜索命令，由应答得到ID
        private string DeviceIP;
        private bool IdWanted;
        private byte[] UdpSearchCommand = { 0x00, 0xff, 0x00, 0x08, 0x00, 0x00, 0x67, 0x00, 0xff };

        public Form_SetIP(string id, string ip, string mask, string gateway, string localIP)
        {
            InitializeComponent();
            textBox_ID.Text = id;
            textBox_IP.Text = ip;
            DeviceIP = ip;
            textBox_Mask.Text = mask;
            textBox_Gateway.Text = gateway;
            LocalIP = localIP;
        }

        //IP地址格式：四段，每段0-255
        internal static bool IsAddress(string text)
        {
            IPAddress ip;
            return text.Split('.').Length == 4 && IPAddress.TryParse(text, out ip);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            int id;
            IdWanted = !int.TryParse(textBox_ID.Text, out id);
            if (!IsAddress(textBox_IP.Text) || !IsAddress(textBox_Mask.Text) || !IsAddress(textBox_Gateway.Text))
            {
                MessageBox.Show("IP地址格式错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //00 ff 00 17 00 00 69 00 + 唯一ID(3) + IP + 掩码 + 网关
            Array.Copy(new byte[8] { 0x00, 0xff, 0x00, 0x17, 0x00, 0x00, 0x69, 0x00 }, SetIP_Command, 8);
            SetIP_Command[8] = (byte)(id >> 16);
            SetIP_Command[9] = (byte)(id >> 8);
            SetIP_Command[10] = (byte)id;
            Array.Copy(IPAddress.Parse(textBox_IP.Text).GetAddressBytes(), 0, SetIP_Command, 11, 4);
            Array.Copy(IPAddress.Parse(textBox_Mask.Text).GetAddressBytes(), 0, SetIP_Command, 15, 4);
            Array.Copy(IPAddress.Parse(textBox_Gateway.Text).GetAddressBytes(), 0, SetIP_Command, 19, 4);
            try
            {
                if (udp == null)
                {
                    udp = new UdpClient(new IPEndPoint(IPAddress.Parse(LocalIP), 0));
                    udp.BeginReceive(ReceiveCallback, null);
                }
                button_OK.Enabled = false;
                RetryCnt = 3;
                SendCommand();
            }
            catch (Exception)
            {
                button_OK.Enabled = true;
            }
        }

        private void SendCommand()
        {
            t = new System.Timers.Timer(1000);
            t.Elapsed += new ElapsedEventHandler(TheTimeOut);
            t.AutoReset = false;
            t.Enabled = true;
            if (IdWanted)
            {
                udp.Send(UdpSearchCommand, UdpSearchCommand.Length, new IPEndPoint(IPAddress.Parse(DeviceIP), 0x6254));
                return;
            }
            udp.Send(SetIP_Command, SetIP_Command.Length, new IPEndPoint(IPAddress.Broadcast, 0x6254));
        }

        private void ReceiveCallback(IAsyncResult res)
        {
            try
            {
                IPEndPoint IPE = new IPEndPoint(IPAddress.Any, 0);
                byte[] content = udp.EndReceive(res, ref IPE);
                //搜索应答（布局同 MainForm.ReceiveCallback）：取该地址设备的唯一ID，再广播设置命令
                int Id_Addr = content.Length == 69 ? 5 : 0;
                if (IdWanted && content.Length >= 54 && content[0] == 0xff && content[1] == 0x00 && content[3] == 0x36 && content[6] == 0x67
                    && new IPAddress(new byte[] { content[0x29 + Id_Addr], content[0x2a + Id_Addr], content[0x2b + Id_Addr], content[0x2c + Id_Addr] }).ToString() == DeviceIP)
                {
                    Array.Copy(content, 0x13 + Id_Addr, SetIP_Command, 8, 3);
                    t.Enabled = false;
                    IdWanted = false;
                    RetryCnt = 3;
                    SendCommand();
                }
                //应答：ff 00 00 08 00 00 69 00
                if (content.Length == 8 && content[0] == 0xff && content[1] == 0x00 && content[2] == 0x00 && content[3] == 0x08
                    && content[4] == 0x00 && content[5] == 0x00 && content[6] == 0x69 && content[7] == 0x00 && t != null && t.Enabled)
                {
                    t.Enabled = false;
                    button_OK.Enabled = true;
                    MessageBox.Show("IP地址修改成功！请重新搜索设备。", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                    return;
                }
                udp.BeginReceive(ReceiveCallback, null);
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
                if (--RetryCnt > 0)
                {
                    SendCommand();
                }
                else
                {
                    button_OK.Enabled = true;
                    MessageBox.Show("修改IP地址失败！设备无响应，请重试", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
            }
        }

        private void Form_SetIP_FormClosed(object sender, FormClosedEventArgs e)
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
