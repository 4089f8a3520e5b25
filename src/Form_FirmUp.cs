using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;

namespace TorneNia
{
    //固件更新：按包发送固件文件到设备25385端口，每包等待应答（1秒，重试三次）
    public partial class Form_FirmUp : Form
    {
        private const int PacketSize = 1024;
        private IPEndPoint DevicePoint;
        private byte FirmType;
        private UdpClient udp;
        private System.Timers.Timer t;
        private byte[] FirmData;
        private byte[] Command;     //当前发送的包
        private int PacketCnt;      //数据包总数
        private int Seq;            //当前包序号，0xffff为结束包
        private int TryCnt;

        public Form_FirmUp(string ip, int type)
        {
            InitializeComponent();
            DevicePoint = new IPEndPoint(IPAddress.Parse(ip), 25385);
            FirmType = (byte)type;
            this.Text = "固件更新 - " + ip;
        }

        private void button_Browse_Click(object sender, EventArgs e)
        {
            if (openFileDialog_Firm.ShowDialog() == DialogResult.OK)
            {
                textBox_File.Text = openFileDialog_Firm.FileName;
                label_Status.Text = "请点击“开始更新”。";
            }
        }

        private void button_Start_Click(object sender, EventArgs e)
        {
            if (textBox_File.Text == "")
            {
                label_Status.Text = "请选择固件文件！";
                return;
            }
            FirmData = File.ReadAllBytes(textBox_File.Text);
            PacketCnt = (FirmData.Length + PacketSize - 1) / PacketSize;
            progressBar_FirmUp.Maximum = PacketCnt + 1;
            progressBar_FirmUp.Value = 0;
            button_Start.Enabled = false;
            button_Browse.Enabled = false;
            label_Status.Text = "正在更新固件，请勿断开设备电源...";
            udp = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
            udp.BeginReceive(ReceiveCallback, null);
            SendPacket(0);
        }
        //数据包：00 ff 长度 46 类型 序号 + 最多1024字节；结束包：序号ffff + 总长度（4字节，高字节在前）
        private void SendPacket(int seq)
        {
            if (seq < PacketCnt)
            {
                int len = Math.Min(PacketSize, FirmData.Length - seq * PacketSize);
                Command = new byte[8 + len];
                Array.Copy(FirmData, seq * PacketSize, Command, 8, len);
                Seq = seq;
            }
            else
            {
                Command = new byte[12];
                Command[8] = (byte)(FirmData.Length >> 24);
                Command[9] = (byte)(FirmData.Length >> 16);
                Command[10] = (byte)(FirmData.Length >> 8);
                Command[11] = (byte)FirmData.Length;
                Seq = 0xffff;
            }
            Command[0] = 0x00;
            Command[1] = 0xff;
            Command[2] = (byte)(Command.Length >> 8);
            Command[3] = (byte)Command.Length;
            Command[4] = 0x46;
            Command[5] = FirmType;
            Command[6] = (byte)(Seq >> 8);
            Command[7] = (byte)Seq;
            TryCnt = 0;
            Send();
        }

        private void Send()
        {
            udp.Send(Command, Command.Length, DevicePoint);
            t = new System.Timers.Timer(1000);
            t.SynchronizingObject = this;   //在界面线程上处理超时
            t.Elapsed += new ElapsedEventHandler(TheTimeOut);
            t.AutoReset = false;
            t.Enabled = true;
        }
        //应答交给界面线程处理（Mono下其他线程更新控件会破坏窗口绘制）
        private void ReceiveCallback(IAsyncResult res)
        {
            try
            {
                IPEndPoint ReceivePoint = new IPEndPoint(IPAddress.Any, 0);
                byte[] received = udp.EndReceive(res, ref ReceivePoint);
                BeginInvoke(new Action<byte[]>(Answer), received);
                udp.BeginReceive(ReceiveCallback, null);
            }
            catch { }
        }
        //应答：ff 00 00 08 46 类型 序号
        private void Answer(byte[] received)
        {
            try
            {
                if (received.Length == 8 && received[0] == 0xff && received[1] == 0x00 && received[2] == 0x00 && received[3] == 0x08 && received[4] == 0x46 && received[5] == FirmType && received[6] == Command[6] && received[7] == Command[7])
                {
                    t.Enabled = false;
                    if (Seq == 0xffff)
                    {
                        udp.Close();
                        progressBar_FirmUp.Value = progressBar_FirmUp.Maximum;
                        label_Status.Text = "固件更新完成：设备已接收全部 " + FirmData.Length.ToString() + " 字节。";
                        return;
                    }
                    progressBar_FirmUp.Value = Seq + 1;
                    SendPacket(Seq + 1);
                }
            }
            catch { }
        }
        //超时重发，三次无应答则报告
        private void TheTimeOut(object source, ElapsedEventArgs e)
        {
            try
            {
                if (source != t)
                {
                    return; //已应答的包的定时器
                }
                TryCnt++;
                if (TryCnt < 3)
                {
                    Send();
                    return;
                }
                udp.Close();
                if (Seq == 0xffff)
                {
                    label_Status.Text = "设备未确认接收完整固件（三次无应答），更新失败！";
                }
                else
                {
                    label_Status.Text = "第" + (Seq + 1).ToString() + "包发送超时（三次无应答），更新失败！";
                }
                button_Start.Enabled = true;
                button_Browse.Enabled = true;
            }
            catch { }
        }

        private void Form_FirmUp_FormClosed(object sender, FormClosedEventArgs e)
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
