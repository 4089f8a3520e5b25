/*
 * Reads a device's 332-byte basic settings block over UDP, shows selected bytes in the form's
 * controls, and writes the block back with the edited values. Loading the form opens a UDP socket
 * and starts the first read. A read or a write sets Pending and RetryCnt, and SendPending sends
 * the request and starts a one-second timer. ReceiveCallback checks each reply against Pending.
 * TheTimeOut resends until the retries run out. Pending, RetryCnt, t and Basic are shared by the
 * UI, the receive callback and the timer callback.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;

namespace TorneNia
{
    //设备参数配置：读写设备基本设置块（332字节）中非S7专有的参数
    public partial class Form_ParaConfig : Form
    {
        /// <summary>
        /// Every request is sent to this address, taken from the constructor's ip argument.
        /// </summary>
        private string SelectIP;
        private string LocalIP;
        /// <summary>
        /// Stays null if binding in Form_ParaConfig_Load fails; a later Send then throws, which
        /// StartRead catches.
        /// </summary>
        private UdpClient udp;
        /// <summary>
        /// SendPending replaces this with a new timer on each send, so ReceiveCallback and
        /// FormClosed stop only the latest one.
        /// </summary>
        private System.Timers.Timer t;
        /// <summary>
        /// Counts sends including the first: 3 allows up to three attempts.
        /// </summary>
        private int RetryCnt;
        //正在进行的操作：0 无，1 读取，2 写入
        private int Pending;
        /// <summary>
        /// Bytes 2-3 hold the packet length high byte first, 0x0008 = 8, the same field
        /// ReceiveCallback checks in replies.
        /// </summary>
        private byte[] UpParaConfig_Basic_Command = { 0x00, 0xff, 0x00, 0x08, 0x53, 0x00, 0x52, 0x00 };
        private byte[] DownParaConfig_Basic_Command = new byte[332];
        //最近一次读到的基本设置块，写入时其余字节原样写回
        private byte[] Basic;

        /// <summary>
        /// Mask and gateway are shown from the search result until a successful read replaces them;
        /// localIP picks the interface the socket binds to.
        /// </summary>
        public Form_ParaConfig(string name, string id, string date, string version, string oem, string mode, string mac, string ip, string mask, string gateway, string localIP)
        {
            InitializeComponent();
            this.Text = "设备参数配置 - " + mode;
            //搜索结果的名称、版本末尾带有'\0'
            textBox_DeviceInfo.Text = ("设备名称：" + name + "\r\n唯一ID：" + id + "\r\n出厂日期：" + date + "\r\n固件版本：" + version
                + "\r\nOEM标识：" + oem + "\r\n协议：" + mode + "\r\nMAC地址：" + mac + "\r\nIP地址：" + ip).Replace("\0", "");
            textBox_IP.Text = ip;
            textBox_Mask.Text = mask;
            textBox_Gateway.Text = gateway;
            SelectIP = ip;
            LocalIP = localIP;
        }

        private void Form_ParaConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // Port 0 lets the system choose a free local port, and the device replies to it.
                udp = new UdpClient(new IPEndPoint(IPAddress.Parse(LocalIP), 0));
                udp.BeginReceive(ReceiveCallback, null);
            }
            catch (Exception)
            {
            }
            // Reads at once so Basic is filled before a download is possible.
            StartRead();
        }

        private void button_ParaUp_Click(object sender, EventArgs e)
        {
            StartRead();
        }

        private void StartRead()
        {
            // Both buttons stay disabled until the operation ends, so only one request is pending
            // at a time.
            button_ParaUp.Enabled = false;
            button_DownPara.Enabled = false;
            Pending = 1;
            RetryCnt = 3;
            try
            {
                SendPending();
            }
            catch (Exception)
            {
                Pending = 0;
                button_ParaUp.Enabled = true;
                // Download stays disabled until a block has been read, because Para_Load_Basic
                // copies from Basic.
                button_DownPara.Enabled = Basic != null;
            }
        }

        //发送当前操作的命令，并启动一秒超时
        private void SendPending()
        {
            t = new System.Timers.Timer(1000);
            t.Elapsed += new ElapsedEventHandler(TheTimeOut);
            // One firing per send; TheTimeOut calls SendPending again to arm the next one.
            t.AutoReset = false;
            t.Enabled = true;
            IPEndPoint ipe = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);
            if (Pending == 1)
            {
                udp.Send(UpParaConfig_Basic_Command, UpParaConfig_Basic_Command.Length, ipe);
            }
            else
            {
                udp.Send(DownParaConfig_Basic_Command, DownParaConfig_Basic_Command.Length, ipe);
            }
        }

        private void ReceiveCallback(IAsyncResult res)
        {
            try
            {
                // EndReceive overwrites IPE with the sender, and replies are not filtered by
                // sender address.
                IPEndPoint IPE = new IPEndPoint(IPAddress.Any, 25385);
                byte[] content = udp.EndReceive(res, ref IPE);
                // Length is big-endian in bytes 2-3, e.g. 0x01,0x4c gives 256 + 76 = 332.
                int Rcv_Len = (content[2] << 8) + content[3];
                //读取应答：ff 00 01 4c 53 00 52 00 + 设置块
                if (Pending == 1 && Rcv_Len == content.Length && content.Length == 332 && content[0] == 0xff && content[1] == 0x00
                    && content[4] == 0x53 && content[5] == 0x00 && content[6] == 0x52 && content[7] == 0x00)
                {
                    // Stopping the timer here prevents a resend after a good reply.
                    t.Enabled = false;
                    Pending = 0;
                    ShowBasic(content);
                    button_ParaUp.Enabled = true;
                    button_DownPara.Enabled = true;
                }
                //写入应答：ff 00 00 08 53 00 53 00
                else if (Pending == 2 && Rcv_Len == content.Length && content[0] == 0xff && content[1] == 0x00
                    && content[4] == 0x53 && content[5] == 0x00 && content[6] == 0x53 && content[7] == 0x00)
                {
                    t.Enabled = false;
                    Pending = 0;
                    button_DownPara.Enabled = true;
                    MessageBox.Show("配置参数下载成功！模块将重启，请等待模块重启后上载参数！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Closing runs Form_ParaConfig_FormClosed, which closes the socket; the return
                    // skips re-arming the receive.
                    this.Close();
                    return;
                }
            }
            catch (ObjectDisposedException)
            {
                // The socket was closed by Form_ParaConfig_FormClosed, so the receive loop ends
                // here.
                return;
            }
            catch (Exception)
            {
            }
            try
            {
                // Re-armed after every packet, matching or not; a packet shorter than eight bytes
                // throws above and is ignored.
                udp.BeginReceive(ReceiveCallback, null);
            }
            catch (Exception)
            {
            }
        }

        private void ShowBasic(byte[] content)
        {
            // Kept as the base for the next write, so bytes the form does not edit go back
            // unchanged.
            Basic = content;
            numericUpDown_RetryCnt.Value = content[10];
            numericUpDown_PLCType.Value = content[11];
            checkBox_WebpageDisable.Checked = content[13] == 1;
            SelectItem(comboBox_BusBaud, content[15]);
            SelectItem(comboBox_BusDataBit, content[16]);
            SelectItem(comboBox_BusVerify, content[17]);
            SelectItem(comboBox_BusStopBit, content[18]);
            textBox_IP.Text = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", content[24], content[25], content[26], content[27]);
            textBox_Mask.Text = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", content[28], content[29], content[30], content[31]);
            textBox_Gateway.Text = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", content[32], content[33], content[34], content[35]);
            //端口高字节在前
            textBox_ServerPort.Text = ((content[36] << 8) + content[37]).ToString();
            // Example: bytes 0x1F,0x90 give 31 * 256 + 144 = 8080.
            textBox_MBPort.Text = ((content[38] << 8) + content[39]).ToString();
        }

        //超出列表的值选第一项
        private static void SelectItem(ComboBox box, byte value)
        {
            // Example: value 5 in a box with 4 items selects index 0.
            box.SelectedIndex = value < box.Items.Count ? value : 0;
        }

        private void button_DownPara_Click(object sender, EventArgs e)
        {
            // Compares the two texts exactly, so only identical strings are rejected.
            if (String.Compare(textBox_ServerPort.Text, textBox_MBPort.Text) == 0)
            {
                MessageBox.Show("本地端口号和Modbus服务器端口号存在冲突，请仔细检查！", "TCP服务器端口冲突！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!Form_SetIP.IsAddress(textBox_IP.Text) || !Form_SetIP.IsAddress(textBox_Mask.Text) || !Form_SetIP.IsAddress(textBox_Gateway.Text))
            {
                MessageBox.Show("IP地址格式错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // Any Convert or Parse failure in Para_Load_Basic throws before Pending is set,
                // leaving the buttons enabled.
                Para_Load_Basic();
                button_ParaUp.Enabled = false;
                button_DownPara.Enabled = false;
                Pending = 2;
                RetryCnt = 3;
                SendPending();
            }
            catch (Exception)
            {
            }
        }

        //----生成下载命令包：读到的块 + 界面上的参数
        private void Para_Load_Basic()
        {
            // Throws on non-numeric text; the masks below write only the low 16 bits.
            uint ServerPort = Convert.ToUInt32(textBox_ServerPort.Text);
            uint MBPort = Convert.ToUInt32(textBox_MBPort.Text);
            // The whole read block is copied first so that every offset not set below keeps the
            // device's value.
            Array.Copy(Basic, DownParaConfig_Basic_Command, 332);
            // Header for the write: length 0x014c = 332 and the 53 00 53 00 command that
            // ReceiveCallback expects echoed.
            Array.Copy(new byte[8] { 0x00, 0xff, 0x01, 0x4c, 0x53, 0x00, 0x53, 0x00 }, DownParaConfig_Basic_Command, 8);
            DownParaConfig_Basic_Command[10] = (byte)numericUpDown_RetryCnt.Value;
            DownParaConfig_Basic_Command[11] = (byte)numericUpDown_PLCType.Value;
            DownParaConfig_Basic_Command[13] = (byte)(checkBox_WebpageDisable.Checked ? 1 : 0);
            // Writes the list position, the inverse of SelectItem in ShowBasic.
            DownParaConfig_Basic_Command[15] = (byte)comboBox_BusBaud.SelectedIndex;
            DownParaConfig_Basic_Command[16] = (byte)comboBox_BusDataBit.SelectedIndex;
            DownParaConfig_Basic_Command[17] = (byte)comboBox_BusVerify.SelectedIndex;
            DownParaConfig_Basic_Command[18] = (byte)comboBox_BusStopBit.SelectedIndex;
            // Same offsets 24-35 that ShowBasic reads, in network byte order.
            Array.Copy(IPAddress.Parse(textBox_IP.Text).GetAddressBytes(), 0, DownParaConfig_Basic_Command, 24, 4);
            Array.Copy(IPAddress.Parse(textBox_Mask.Text).GetAddressBytes(), 0, DownParaConfig_Basic_Command, 28, 4);
            Array.Copy(IPAddress.Parse(textBox_Gateway.Text).GetAddressBytes(), 0, DownParaConfig_Basic_Command, 32, 4);
            // Example: 8080 = 0x1F90 gives bytes 0x1F, 0x90.
            DownParaConfig_Basic_Command[36] = (byte)((ServerPort & 0xff00) >> 8); DownParaConfig_Basic_Command[37] = (byte)(ServerPort & 0xff);
            DownParaConfig_Basic_Command[38] = (byte)((MBPort & 0xff00) >> 8); DownParaConfig_Basic_Command[39] = (byte)(MBPort & 0xff);
        }

        //一秒无应答重发，共三次
        private void TheTimeOut(object source, ElapsedEventArgs e)
        {
            try
            {
                // A reply may have ended the operation after this timer was armed.
                if (Pending == 0)
                {
                    return;
                }
                // Pre-decrement: from 3, the first two timeouts resend and the third reaches 0 and
                // reports failure.
                if (--RetryCnt > 0)
                {
                    SendPending();
                }
                else if (Pending == 1)
                {
                    Pending = 0;
                    button_ParaUp.Enabled = true;
                    // Download becomes possible only if some earlier read succeeded.
                    button_DownPara.Enabled = Basic != null;
                    MessageBox.Show("读取设备配置参数失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    Pending = 0;
                    button_ParaUp.Enabled = true;
                    button_DownPara.Enabled = true;
                    MessageBox.Show("写入设备参数超时！请重试", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
            }
        }

        private void Form_ParaConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing Pending makes a timer tick that is already queued return early.
            Pending = 0;
            if (t != null)
            {
                t.Enabled = false;
            }
            if (udp != null)
            {
                // Closing makes the outstanding BeginReceive complete with
                // ObjectDisposedException, which ends ReceiveCallback's loop.
                udp.Close();
            }
        }
    }
}
