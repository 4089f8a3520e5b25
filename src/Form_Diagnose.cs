using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;

namespace TorneNia
{
    //运行诊断：监控打开时每秒查询一次设备的运行状态
    public partial class Form_Diagnose : Form
    {
        //错误代码（ErrMsg_ID 1-9）对应的文字
        private static readonly string[] ErrMsg = { "无错误", "本地总线响应超时", "远程设备响应超时", "本地总线响应错误", "远程设备响应错误",
                                                     "内部错误", "内部错误", "配置错误，无法解析", "本地PLC无资源", "目标PLC地址不存在" };
        private string SelectIP;
        private string LocalIP;
        private UdpClient udp;
        private System.Timers.Timer Diag;
        private uint Diagnose_Flag = 0;
        //上一次查询是否收到应答
        private bool Answered;
        private byte[] Status_Diagnose_Command = { 0x00, 0xff, 0x00, 0x08, 0x00, 0x14, 0x52, 0x00 };

        public Form_Diagnose(string mode, string ip, string localIP)
        {
            InitializeComponent();
            this.Text = "运行诊断 - " + mode + " " + ip;
            SelectIP = ip;
            LocalIP = localIP;
        }

        //监控按钮：开始/停止每秒一次的查询
        private void button_Monitor_Click(object sender, EventArgs e)
        {
            if (Diagnose_Flag == 0)
            {
                Diagnose_Flag = 1;
                button_Monitor.BackColor = Color.DodgerBlue;
                button_Monitor.Text = "停止监控";
                try
                {
                    if (udp == null)
                    {
                        udp = new UdpClient(new IPEndPoint(IPAddress.Parse(LocalIP), 0));
                        udp.BeginReceive(ReceiveCallback, null);
                    }
                    Poll();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                Diagnose_Flag = 0;
                if (Diag != null)
                {
                    Diag.Enabled = false;
                }
                button_Monitor.BackColor = Color.White;
                button_Monitor.Text = "开始监控";
            }
        }

        //发送一次查询，一秒后再查询
        private void Poll()
        {
            Answered = false;
            udp.Send(Status_Diagnose_Command, Status_Diagnose_Command.Length, new IPEndPoint(IPAddress.Parse(SelectIP), 25385));
            Diag = new System.Timers.Timer(1000);
            Diag.Elapsed += new ElapsedEventHandler(TheTimeOut_Diagnose);
            Diag.AutoReset = false;
            Diag.Enabled = true;
        }

        private void TheTimeOut_Diagnose(object source, ElapsedEventArgs e)
        {
            try
            {
                if (Diagnose_Flag == 0)
                {
                    return;
                }
                if (!Answered)
                {
                    label_Message.Text = "设备无响应";
                }
                Poll();
            }
            catch (Exception)
            {
            }
        }

        private void ReceiveCallback(IAsyncResult res)
        {
            try
            {
                IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 25385);
                byte[] ReceiveBytes = udp.EndReceive(res, ref RemoteIpEndPoint);
                //应答17字节：ff 00 00 11 00 14 52 00，长度字段等于收到的长度
                if (ReceiveBytes.Length == 17 && ((ReceiveBytes[2] << 8) | ReceiveBytes[3]) == ReceiveBytes.Length
                    && ReceiveBytes[0] == 0xff && ReceiveBytes[1] == 0x00 && ReceiveBytes[4] == 0x00 && ReceiveBytes[5] == 0x14
                    && ReceiveBytes[6] == 0x52 && ReceiveBytes[7] == 0x00 && Diagnose_Flag == 1)
                {
                    Answered = true;
                    //[8] 与PLC的连接，0xFF为已连接
                    textBox_Link.Text = ReceiveBytes[8] == 0xFF ? "已连接" : "未连接";
                    textBox_Error.Text = ReceiveBytes[9] < ErrMsg.Length ? ErrMsg[ReceiveBytes[9]] : "错误代码" + ReceiveBytes[9];
                    //[10] 响应时间，单位10mS
                    textBox_ResponseTime.Text = (ReceiveBytes[10] * 10u).ToString() + "mS";
                    //[11-14] 请求次数，[15-16] 错误次数，低字节在前
                    textBox_Requests.Text = (ReceiveBytes[14] * 0x1000000u + ReceiveBytes[13] * 0x10000u + ReceiveBytes[12] * 0x100u + ReceiveBytes[11]).ToString();
                    textBox_Errors.Text = (ReceiveBytes[16] * 0x100u + ReceiveBytes[15]).ToString();
                    label_Message.Text = "更新时间 " + DateTime.Now.ToString("HH:mm:ss");
                }
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (Exception)
            {
            }
            try
            {
                udp.BeginReceive(ReceiveCallback, null);
            }
            catch (Exception)
            {
            }
        }

        private void Form_Diagnose_FormClosed(object sender, FormClosedEventArgs e)
        {
            Diagnose_Flag = 0;
            if (Diag != null)
            {
                Diag.Enabled = false;
            }
            if (udp != null)
            {
                udp.Close();
            }
        }
    }
}
