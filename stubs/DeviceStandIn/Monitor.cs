// Stand-in for the modules' monitors (a device is a host this machine lacks). It answers, on port 25385:
// the TCP client monitor (00 15 52 <client>), the Modbus master monitor (00 16 52 00), the stations on the
// WiFi access point (00 17 52 00) and the WiFi scan (00 18 52 00).
// The monitor rows are the commands of the client and master blocks the tool wrote (dev.Clients[i], dev.Master);
// each poll runs them once: the counters count the polls answered, the error codes follow from the blocks,
// the other devices of the stand-in and the keys stations=, aps=, mbslaves= of devices.ini.
using System;
using System.Net;
using System.Text;

namespace DeviceStandIn
{
    public partial class Device
    {
        //每条命令的请求、错误计数；块改写后从0开始
        public uint[][] ClientReq = NewCounters(8, 24), ClientErr = NewCounters(8, 24);
        public byte[][] ClientSeen = new byte[8][];
        public uint[] MasterReq = new uint[72], MasterErr = new uint[72];
        public byte[] MasterSeen;

        static uint[][] NewCounters(int n, int m)
        {
            uint[][] a = new uint[n][];
            for (int i = 0; i < n; i++) a[i] = new uint[m];
            return a;
        }
    }

    public static partial class Program
    {
        static partial void HandleMonitor(Device dev, byte[] req, ref byte[] reply)
        {
            if (req[4] != 0x00 || req[6] != 0x52) return;
            if (req[5] == 0x15 && req[7] < 8) reply = ClientMonitor(dev, req[7]);
            else if (req[5] == 0x16) reply = MasterMonitor(dev);
            else if (req[5] == 0x17) reply = StationList(dev);
            else if (req[5] == 0x18) reply = ApScan(dev);
        }

        //客户机监视，201字节：[8]连接(0xFF已连接)，每条命令j：[9+j]错误码，[33+j]响应时间(10ms)，
        //[57+4j]请求计数(4字节，低字节在前)，[153+2j]错误计数(2字节，低字节在前)
        static byte[] ClientMonitor(Device dev, int index)
        {
            byte[] c = dev.Clients[index];
            if (dev.ClientSeen[index] == null || !Same(dev.ClientSeen[index], c))
            {
                dev.ClientSeen[index] = (byte[])c.Clone();
                Array.Clear(dev.ClientReq[index], 0, 24);
                Array.Clear(dev.ClientErr[index], 0, 24);
            }
            byte[] r = Reply(201, 0x00, 0x15, 0x52, (byte)index);
            bool modbus = c[24] == 0x4D;
            bool link = c[8] == 0 && !(c[25] == 1 && dev.Basic[70] != 1) && Listening(new IPAddress(new byte[] { c[11], c[12], c[13], c[14] }), (c[15] << 8) | c[16], modbus);
            r[8] = link ? (byte)0xFF : (byte)0x00;
            for (int j = 0; j < Math.Min((int)c[23], 24); j++)
            {
                int k = 28 + j * 20;
                //写Modbus的只读表（离散输入2、输入寄存器4）：远程设备回异常
                bool readOnly = modbus && c[k + 1] == 1 && (c[k + 14] == 2 || c[k + 14] == 4);
                if (link)
                {
                    Run(c[k + 2], c[k + 3], (c[k + 4] << 8) | c[k + 5], readOnly, true, r, 9 + j, 33 + j);
                    dev.ClientReq[index][j]++;
                    if (r[9 + j] != 0) dev.ClientErr[index][j]++;
                }
                PutCounters(r, 57 + j * 4, dev.ClientReq[index][j], 153 + j * 2, dev.ClientErr[index][j]);
            }
            return r;
        }

        //Modbus主站监视，584字节：每条命令j：[8+j]错误码，[80+j]响应时间(10ms)，[152+4j]请求计数，[440+2j]错误计数
        static byte[] MasterMonitor(Device dev)
        {
            byte[] m = dev.Master;
            if (dev.MasterSeen == null || !Same(dev.MasterSeen, m))
            {
                dev.MasterSeen = (byte[])m.Clone();
                Array.Clear(dev.MasterReq, 0, 72);
                Array.Clear(dev.MasterErr, 0, 72);
            }
            byte[] r = Reply(584, 0x00, 0x16, 0x52, 0x00);
            string[] slaves = dev.Get("mbslaves", "").Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int j = 0; j < Math.Min((int)m[7], 72); j++)
            {
                int k = 8 + j * 17;
                //写离散输入(1)或输入寄存器(2)：从站回异常
                bool readOnly = m[k + 1] == 1 && (m[k + 14] == 1 || m[k + 14] == 2);
                bool answers = Array.IndexOf(slaves, m[k + 13].ToString()) >= 0;
                Run(m[k + 2], m[k + 3], (m[k + 4] << 8) | m[k + 5], readOnly, answers, r, 8 + j, 80 + j);
                //外部总线不是Modbus主站（基本块[50]不为1）时命令无法执行
                if (dev.Basic[50] != 1) { r[8 + j] = 7; r[80 + j] = 0; }
                dev.MasterReq[j]++;
                if (r[8 + j] != 0) dev.MasterErr[j]++;
                PutCounters(r, 152 + j * 4, dev.MasterReq[j], 440 + j * 2, dev.MasterErr[j]);
            }
            return r;
        }

        //执行一条命令：响应时间随数据量（每100字节10ms，至少10ms）；错误码：计数为0 → 7，只读表 → 4，
        //无应答或超时小于响应时间 → 2（响应时间记为超时）
        static void Run(int count, int type, int timeout, bool readOnly, bool answers, byte[] r, int err, int time)
        {
            int bytes = type == 2 ? count * 2 : count;
            int t = 1 + bytes / 100;
            byte code = 0;
            if (count == 0) code = 7;
            else if (!answers || timeout < t * 10) { code = 2; t = timeout / 10; }
            else if (readOnly) code = 4;
            r[err] = code;
            r[time] = (byte)Math.Min(t, 255);
        }

        static void PutCounters(byte[] r, int req, uint requests, int err, uint errors)
        {
            r[req] = (byte)requests; r[req + 1] = (byte)(requests >> 8); r[req + 2] = (byte)(requests >> 16); r[req + 3] = (byte)(requests >> 24);
            r[err] = (byte)errors; r[err + 1] = (byte)(errors >> 8);
        }

        //远端是否为本stand-in中的设备，且端口是其S7端口(基本块36-37)或Modbus端口(38-39)
        static bool Listening(IPAddress ip, int port, bool modbus)
        {
            foreach (Device d in Devices)
            {
                int p = modbus ? (d.Basic[38] << 8) | d.Basic[39] : (d.Basic[36] << 8) | d.Basic[37];
                if (d.IP.Equals(ip) && p == port) return true;
            }
            return false;
        }

        static bool Same(byte[] a, byte[] b)
        {
            for (int i = 0; i < a.Length; i++) if (a[i] != b[i]) return false;
            return true;
        }

        //热点下的站点：设置 stations=，热点关闭（基本块[190]不为1）时没有站点；每个站点MAC(6)、IP(4)
        static byte[] StationList(Device dev)
        {
            string[] list = dev.Basic[190] == 1 ? Entries(dev.Get("stations", "")) : new string[0];
            byte[] r = Reply(8 + list.Length * 10, 0x00, 0x17, 0x52, (byte)list.Length);
            for (int i = 0; i < list.Length; i++)
            {
                string[] f = list[i].Split(',');
                string[] mac = f[0].Trim().Split(':');
                for (int b = 0; b < 6; b++) r[8 + i * 10 + b] = Convert.ToByte(mac[b], 16);
                Array.Copy(IPAddress.Parse(f[1].Trim()).GetAddressBytes(), 0, r, 14 + i * 10, 4);
            }
            return r;
        }

        //扫描到的热点：设置 aps=；每个热点SSID(33，补0)、信号(%)、加密方式（加密列表的序号）
        static byte[] ApScan(Device dev)
        {
            string[] list = Entries(dev.Get("aps", ""));
            byte[] r = Reply(8 + list.Length * 35, 0x00, 0x18, 0x52, (byte)list.Length);
            for (int i = 0; i < list.Length; i++)
            {
                string[] f = list[i].Split(',');
                byte[] ssid = Encoding.UTF8.GetBytes(f[0].Trim());
                Array.Copy(ssid, 0, r, 8 + i * 35, Math.Min(ssid.Length, 32));
                r[8 + i * 35 + 33] = byte.Parse(f[1].Trim());
                r[8 + i * 35 + 34] = byte.Parse(f[2].Trim());
            }
            return r;
        }

        static string[] Entries(string value)
        {
            return value.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
