// Stand-in for the PLC-to-Ethernet modules (a device is a host this machine lacks).
// It reads the devices of a plain settings file (devices.ini) and answers, for each of them, the search
// broadcast on UDP port 25172 and the commands sent to port 25385 of its address (127.0.0.x).
// Each kind of command is answered by one partial method, in a file of its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    public partial class Device
    {
        public string Name;
        public int Id;
        public byte[] Date = new byte[4];
        public byte[] Version = new byte[4];
        public byte[] Oem = new byte[4];
        public byte Msid;
        public byte[] Mac = new byte[6];
        public IPAddress IP, Mask, Gateway;
        public Dictionary<string, string> Settings = new Dictionary<string, string>();
        //设备保存的参数块
        public byte[] Basic = new byte[332];
        public byte[] Map = new byte[392];
        public byte[][] Clients = new byte[8][];
        public byte[] Master = new byte[1232];
        //运行计数：真正应答的请求
        public int Requests, Errors;
        public UdpClient Udp;

        public Device()
        {
            for (int i = 0; i < 8; i++) Clients[i] = new byte[508];
        }

        public string Get(string key, string otherwise)
        {
            string value;
            return Settings.TryGetValue(key, out value) ? value : otherwise;
        }
    }

    public static partial class Program
    {
        public const int SearchPort = 25172;
        public const int CommandPort = 25385;
        public static List<Device> Devices = new List<Device>();
        public static readonly object Lock = new object();

        static partial void InitBlocks(Device dev);
        static partial void StartServices(Device dev);
        static partial void HandleBroadcast(Device dev, byte[] req, ref byte[] reply);
        static partial void HandleSettings(Device dev, byte[] req, ref byte[] reply);
        static partial void HandleMonitor(Device dev, byte[] req, ref byte[] reply);
        static partial void HandleStatus(Device dev, byte[] req, ref byte[] reply);
        static partial void HandleFirmware(Device dev, byte[] req, ref byte[] reply);

        public static int Main(string[] args)
        {
            string file = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.ini");
            Devices = Load(file);
            foreach (Device dev in Devices)
            {
                InitBlocks(dev);
                Open(dev);
                StartServices(dev);
                Console.WriteLine("device {0} {1} MSID {2} at {3}", dev.Id, dev.Name, dev.Msid, dev.IP);
            }
            UdpClient search = new UdpClient();
            search.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            search.Client.Bind(new IPEndPoint(IPAddress.Any, SearchPort));
            search.EnableBroadcast = true;
            Console.WriteLine("ready");
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] req = search.Receive(ref from);
                //网络上的设备稍后才应答
                Thread.Sleep(100);
                lock (Lock)
                {
                    foreach (Device dev in Devices.ToArray())
                    {
                        byte[] reply = null;
                        if (req.Length >= 7 && req[0] == 0x00 && req[1] == 0xff && req[6] == 0x67)
                        {
                            reply = SearchReply(dev);
                        }
                        else
                        {
                            HandleBroadcast(dev, req, ref reply);
                        }
                        if (reply != null)
                        {
                            search.Send(reply, reply.Length, from);
                        }
                    }
                }
            }
        }

        //搜索应答：名称11字节（超过11字节时16字节，共69字节）
        public static byte[] SearchReply(Device dev)
        {
            byte[] name = Encoding.UTF8.GetBytes(dev.Name);
            int idAddr = name.Length > 11 ? 5 : 0;
            byte[] r = new byte[idAddr == 0 ? 54 : 69];
            r[0] = 0xff; r[1] = 0x00; r[2] = 0x00; r[3] = 0x36; r[4] = 0x00; r[5] = 0x00; r[6] = 0x67;
            Array.Copy(name, 0, r, 8, Math.Min(name.Length, 11 + idAddr));
            r[0x13 + idAddr] = (byte)(dev.Id >> 16);
            r[0x14 + idAddr] = (byte)(dev.Id >> 8);
            r[0x15 + idAddr] = (byte)dev.Id;
            Array.Copy(dev.Date, 0, r, 0x16 + idAddr, 4);
            Array.Copy(dev.Version, 0, r, 0x1a + idAddr, 4);
            Array.Copy(dev.Oem, 0, r, 0x1e + idAddr, 4);
            r[0x22 + idAddr] = dev.Msid;
            Array.Copy(dev.Mac, 0, r, 0x23 + idAddr, 6);
            Array.Copy(dev.IP.GetAddressBytes(), 0, r, 0x29 + idAddr, 4);
            Array.Copy(dev.Mask.GetAddressBytes(), 0, r, 0x2d + idAddr, 4);
            Array.Copy(dev.Gateway.GetAddressBytes(), 0, r, 0x31 + idAddr, 4);
            return r;
        }

        //在设备地址的25385端口上应答命令
        public static void Open(Device dev)
        {
            UdpClient udp;
            try
            {
                udp = new UdpClient(new IPEndPoint(dev.IP, CommandPort));
            }
            catch (SocketException e)
            {
                Console.WriteLine("device {0}: {1}:{2} {3}", dev.Id, dev.IP, CommandPort, e.Message);
                return;
            }
            dev.Udp = udp;
            Thread thread = new Thread(() => Serve(dev, udp));
            thread.IsBackground = true;
            thread.Start();
        }

        //地址改变后重新绑定
        public static void Rebind(Device dev)
        {
            if (dev.Udp != null)
            {
                dev.Udp.Close();
                dev.Udp = null;
            }
            Open(dev);
        }

        static void Serve(Device dev, UdpClient udp)
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] req;
                try
                {
                    req = udp.Receive(ref from);
                }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { if (udp.Client == null) return; continue; }
                byte[] reply = null;
                lock (Lock)
                {
                    if (req.Length >= 8 && req[0] == 0x00 && req[1] == 0xff)
                    {
                        HandleSettings(dev, req, ref reply);
                        if (reply == null) HandleMonitor(dev, req, ref reply);
                        if (reply == null) HandleStatus(dev, req, ref reply);
                        if (reply == null) HandleFirmware(dev, req, ref reply);
                    }
                }
                if (reply != null)
                {
                    udp.Send(reply, reply.Length, from);
                }
            }
        }

        //应答头：ff 00，长度（高字节在前），命令
        public static byte[] Reply(int length, byte b4, byte b5, byte b6, byte b7)
        {
            byte[] r = new byte[length];
            r[0] = 0xff; r[1] = 0x00; r[2] = (byte)(length >> 8); r[3] = (byte)length;
            r[4] = b4; r[5] = b5; r[6] = b6; r[7] = b7;
            return r;
        }

        //设置文件：每台设备一节 [device]，其后 key=value
        public static List<Device> Load(string file)
        {
            List<Device> list = new List<Device>();
            Device dev = null;
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                if (line == "[device]")
                {
                    dev = new Device();
                    list.Add(dev);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (dev == null || eq < 0) continue;
                dev.Settings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            foreach (Device d in list)
            {
                d.Name = d.Get("name", "PLCNET");
                d.Id = int.Parse(d.Get("id", "0"));
                string digits = d.Get("date", "2024.01.01").Replace(".", "");
                for (int i = 0; i < 4; i++) d.Date[i] = byte.Parse(digits.Substring(i * 2, 2));
                string[] version = d.Get("version", "1.0.0.0").Split('.');
                for (int i = 0; i < 4; i++) d.Version[i] = char.IsDigit(version[i][0]) ? byte.Parse(version[i]) : (byte)version[i][0];
                Array.Copy(Encoding.ASCII.GetBytes(d.Get("oem", "TNIA").PadRight(4)), d.Oem, 4);
                d.Msid = byte.Parse(d.Get("msid", "1"));
                string[] mac = d.Get("mac", "00:00:00:00:00:00").Split(':');
                for (int i = 0; i < 6; i++) d.Mac[i] = Convert.ToByte(mac[i], 16);
                d.IP = IPAddress.Parse(d.Get("ip", "127.0.0.2"));
                d.Mask = IPAddress.Parse(d.Get("mask", "255.255.255.0"));
                d.Gateway = IPAddress.Parse(d.Get("gateway", "127.0.0.1"));
            }
            return list;
        }
    }
}
