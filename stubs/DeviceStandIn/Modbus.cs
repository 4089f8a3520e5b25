// Stand-in for the modules' Modbus TCP server (the communication test of the tool reads holding registers from it).
// Each device listens on its address and Modbus port (bytes 38-39 of its basic block, high byte first; 502 when 0),
// keeps 1000 holding registers (register i holds the address's last byte * 1000 + i) and answers function 3 (read holding registers);
// other functions get exception 1 (illegal function), a range outside the registers exception 2 (illegal data address).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceStandIn
{
    public partial class Device
    {
        public ushort[] Registers = new ushort[1000];
    }

    public static partial class Program
    {
        static partial void StartServices(Device dev)
        {
            for (int i = 0; i < dev.Registers.Length; i++) dev.Registers[i] = (ushort)(dev.IP.GetAddressBytes()[3] * 1000 + i);
            int port = (dev.Basic[38] << 8) | dev.Basic[39];
            if (port == 0) port = 502;
            TcpListener listener = new TcpListener(dev.IP, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);   //替身重启时端口可立即再用
            try
            {
                listener.Start();
            }
            catch (SocketException e)
            {
                Console.WriteLine("device {0}: Modbus TCP {1}:{2} {3}", dev.Id, dev.IP, port, e.Message);
                return;
            }
            Console.WriteLine("device {0}: Modbus TCP {1}:{2}", dev.Id, dev.IP, port);
            Thread accept = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Thread serve = new Thread(() => ServeModbus(dev, client));
                    serve.IsBackground = true;
                    serve.Start();
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        //每个请求：MBAP头7字节（事务号、协议0、后续长度、站号）+ PDU
        static void ServeModbus(Device dev, TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                try
                {
                    while (true)
                    {
                        byte[] head = ReadFull(stream, 7);
                        int length = (head[4] << 8) | head[5];
                        if (head[2] != 0 || head[3] != 0 || length < 2) return;
                        byte[] pdu = ReadFull(stream, length - 1);
                        byte[] answer;
                        lock (Lock)
                        {
                            answer = ModbusAnswer(dev, pdu);
                        }
                        byte[] reply = new byte[7 + answer.Length];
                        Array.Copy(head, reply, 4);
                        reply[4] = (byte)((answer.Length + 1) >> 8);
                        reply[5] = (byte)(answer.Length + 1);
                        reply[6] = head[6];
                        Array.Copy(answer, 0, reply, 7, answer.Length);
                        stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException) { }
            }
        }

        static byte[] ModbusAnswer(Device dev, byte[] pdu)
        {
            if (pdu[0] != 0x03) return new byte[] { (byte)(pdu[0] | 0x80), 0x01 };
            if (pdu.Length != 5) return new byte[] { 0x83, 0x03 };
            int start = (pdu[1] << 8) | pdu[2];
            int count = (pdu[3] << 8) | pdu[4];
            if (count < 1 || count > 125) return new byte[] { 0x83, 0x03 };
            if (start + count > dev.Registers.Length) return new byte[] { 0x83, 0x02 };
            byte[] answer = new byte[2 + count * 2];
            answer[0] = 0x03;
            answer[1] = (byte)(count * 2);
            for (int i = 0; i < count; i++)
            {
                answer[2 + i * 2] = (byte)(dev.Registers[start + i] >> 8);
                answer[3 + i * 2] = (byte)dev.Registers[start + i];
            }
            return answer;
        }

        static byte[] ReadFull(NetworkStream stream, int length)
        {
            byte[] buffer = new byte[length];
            for (int got = 0; got < length; )
            {
                int n = stream.Read(buffer, got, length - got);
                if (n == 0) throw new IOException("closed");
                got += n;
            }
            return buffer;
        }
    }
}
