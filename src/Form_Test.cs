using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace TorneNia
{
    //通讯测试：Modbus TCP 读保持寄存器（功能码3）
    public partial class Form_Test : Form
    {
        private static readonly string[] ExceptionName = { "", "非法功能", "非法数据地址", "非法数据值", "从站设备故障" };
        private ushort TransID = 0;

        //未选中设备：由用户输入IP地址
        public Form_Test()
        {
            InitializeComponent();
        }

        public Form_Test(string mode, string ip, string localIP) : this()
        {
            this.Text = "通讯测试 - " + mode;
            textBox_IP.Text = ip;
        }

        private void button_Read_Click(object sender, EventArgs e)
        {
            IPAddress ip;
            if (textBox_IP.Text.Split('.').Length != 4 || !IPAddress.TryParse(textBox_IP.Text, out ip))
            {
                MessageBox.Show("IP地址格式错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int start = Number(numericUpDown_StartAddr);
            int count = Number(numericUpDown_Count);
            TransID++;
            //MBAP头：事务号、协议0、后续长度6、站号；PDU：功能码3、起始地址、数量
            byte[] request = { (byte)(TransID >> 8), (byte)TransID, 0x00, 0x00, 0x00, 0x06, (byte)Number(numericUpDown_Station), 0x03,
                               (byte)(start >> 8), (byte)start, (byte)(count >> 8), (byte)count };
            textBox_Result.Text = "";
            try
            {
                using (TcpClient tcp = new TcpClient())
                {
                    IAsyncResult ar = tcp.BeginConnect(ip, Number(numericUpDown_Port), null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(1000))
                    {
                        throw new SocketException((int)SocketError.TimedOut);
                    }
                    tcp.EndConnect(ar);
                    tcp.ReceiveTimeout = 1000;
                    NetworkStream stream = tcp.GetStream();
                    stream.Write(request, 0, request.Length);
                    //MBAP头7字节 + 功能码 + 字节数（或异常码）
                    byte[] head = Receive(stream, 9);
                    if (head[0] != request[0] || head[1] != request[1] || head[2] != 0 || head[3] != 0 || (head[7] & 0x7f) != 0x03)
                    {
                        textBox_Result.Text = "应答格式错误！";
                        return;
                    }
                    if (head[7] == 0x83)
                    {
                        textBox_Result.Text = String.Format("Modbus异常应答：功能码 0x83，异常码 {0}{1}", head[8], head[8] < ExceptionName.Length ? "（" + ExceptionName[head[8]] + "）" : "");
                        return;
                    }
                    byte[] data = Receive(stream, head[8]);
                    StringBuilder text = new StringBuilder();
                    for (int i = 0; i < data.Length / 2; i++)
                    {
                        int value = (data[i * 2] << 8) | data[i * 2 + 1];
                        text.AppendFormat("寄存器 {0}: {1} (0x{1:X4})\r\n", start + i, value);
                    }
                    textBox_Result.Text = text.ToString();
                }
            }
            catch (Exception ex)
            {
                textBox_Result.Text = "通讯失败：" + ex.Message;
            }
        }
        //Mono的NumericUpDown有时未接收刚键入的数值：按显示的文字取值（超出范围取边界）
        private static int Number(NumericUpDown box)
        {
            decimal value;
            if (decimal.TryParse(box.Text, out value))
            {
                box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, value));
            }
            return (int)box.Value;
        }
        //读满指定字节数
        private static byte[] Receive(NetworkStream stream, int length)
        {
            byte[] buffer = new byte[length];
            int got = 0;
            while (got < length)
            {
                int n = stream.Read(buffer, got, length - got);
                if (n == 0)
                {
                    throw new IOException("连接已断开");
                }
                got += n;
            }
            return buffer;
        }
    }
}
