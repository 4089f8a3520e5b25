// Stand-in for the S7 modules' settings (a device is a host this machine lacks). Each device keeps four blocks:
// basic 332 bytes, Modbus map 392, eight TCP clients 508 each, Modbus master 1232, first filled from devices.ini
// (address, mask, gateway; ports 102 and 502; 0x57 at byte 68 when wifi=1). On port 25385 it answers
// reads (00 ff 00 08 53 00 52 00 basic, 53 00 52 01 map, 53 12 52 <client>, 53 13 52 00 master) with the stored
// block (ff 00, length, byte 6 52) and stores writes (the tool's download packets, byte 6 53), answered by
// 8 bytes ff 00 00 08 <b4> <b5> 53 <b7>. A written address takes effect: the device moves there (it restarts).
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    public static partial class Program
    {
        static partial void InitBlocks(Device dev)
        {
            //基本设置
            byte[] b = dev.Basic;
            b[4] = 0x53; b[5] = 0x00; b[7] = 0x00;
            b[8] = 1;            //自动连接PLC
            b[9] = 0;            //自动连接HMI
            b[10] = 3;           //重试次数
            b[11] = 1;           //PLC类型 S7-300
            b[15] = 4;           //总线波特率 187.5K
            b[16] = 1;           //数据位 8
            b[17] = 2;           //偶校验
            b[18] = 0;           //停止位 1
            Array.Copy(dev.IP.GetAddressBytes(), 0, b, 24, 4);
            Array.Copy(dev.Mask.GetAddressBytes(), 0, b, 28, 4);
            Array.Copy(dev.Gateway.GetAddressBytes(), 0, b, 32, 4);
            b[36] = 0; b[37] = 102;                  //服务器端口，高字节在前
            b[38] = 502 >> 8; b[39] = 502 & 0xff;    //Modbus端口
            b[49] = 0;           //扩展总线波特率代码 9600
            b[50] = 0;           //扩展总线功能
            b[51] = 1;           //数据位 8
            b[52] = 0;           //无校验
            b[53] = 0;           //停止位 1
            b[54] = 30; b[55] = 0;                   //同步时间，低字节在前
            b[56] = 3000 & 0xff; b[57] = 3000 >> 8;  //超时时间，低字节在前
            if (dev.Get("wifi", "0") == "1")
            {
                b[68] = 0x57;
                b[70] = 0;       //站点关闭
                b[71] = 1;       //DHCP
                b[182] = 0;
                b[190] = 1;      //热点开启
                Array.Copy(new byte[] { 10, 10, 100, 254, 255, 255, 255, 0 }, 0, b, 192, 8);
                byte[] name = Encoding.ASCII.GetBytes("PLCNET-" + dev.Id);
                Array.Copy(name, 0, b, 200, name.Length);
                byte[] password = Encoding.ASCII.GetBytes("12345678");
                Array.Copy(password, 0, b, 233, password.Length);
                b[298] = 100; b[299] = 200;          //地址池
                b[300] = 3;      //WPA2-PSK
            }

            //Modbus映射表：每种Modbus类型一个全范围块（工具的默认映射）
            byte[] m = dev.Map;
            m[4] = 0x53; m[5] = 0x00; m[7] = 0x01;
            byte[] areas = { 0x82, 0x81, 0x83, 0x84 };
            for (int i = 0; i < 4; i++)
            {
                int k = 8 + i * 12;
                m[k] = (byte)i;          //ID
                m[k + 1] = (byte)i;      //Modbus类型
                m[k + 4] = 0xff; m[k + 5] = 0xff;    //结束地址
                m[k + 6] = areas[i];     //PLC数据区
                m[k + 8] = (byte)(i == 3 ? 1 : 0);   //DB号
            }

            //TCP客户机：都不存在（255）
            for (int i = 0; i < 8; i++)
            {
                byte[] c = dev.Clients[i];
                c[4] = 0x53; c[5] = 0x12; c[7] = (byte)i;
                c[8] = 255;
                c[9] = (byte)i;
                c[24] = 0xff;
            }

            //Modbus主站：0条命令
            dev.Master[4] = 0x53; dev.Master[5] = 0x13; dev.Master[7] = 0;
        }

        static partial void HandleSettings(Device dev, byte[] req, ref byte[] reply)
        {
            if (req[4] != 0x53) return;
            byte[] block = null;
            if (req[5] == 0x00 && req[7] == 0x00) block = dev.Basic;
            else if (req[5] == 0x00 && req[7] == 0x01) block = dev.Map;
            else if (req[5] == 0x12 && req[7] < 8) block = dev.Clients[req[7]];
            else if (req[5] == 0x13) block = dev.Master;
            if (block == null) return;

            if (req[6] == 0x52 && req.Length == 8)
            {
                //读：保存的块；主站块的[7]是命令条数
                reply = (byte[])block.Clone();
                reply[0] = 0xff; reply[1] = 0x00;
                reply[2] = (byte)(block.Length >> 8); reply[3] = (byte)block.Length;
                reply[6] = 0x52;
            }
            else if (req[6] == 0x53 && req.Length == block.Length)
            {
                //写：整块保存（映射表的长度字节写的是332，以收到的长度为准）
                Array.Copy(req, block, block.Length);
                if (block == dev.Basic) TakeAddress(dev);
                reply = Reply(8, req[4], req[5], 0x53, req[7]);
            }
        }

        //基本设置里的地址、掩码、网关生效；地址变了，设备重启后在新地址上应答
        static void TakeAddress(Device dev)
        {
            byte[] b = new byte[4];
            Array.Copy(dev.Basic, 28, b, 0, 4); dev.Mask = new IPAddress(b);
            Array.Copy(dev.Basic, 32, b, 0, 4); dev.Gateway = new IPAddress(b);
            Array.Copy(dev.Basic, 24, b, 0, 4);
            IPAddress ip = new IPAddress(b);
            if (ip.Equals(dev.IP)) return;
            dev.IP = ip;
            Console.WriteLine("device {0}: address {1} mask {2} gateway {3}", dev.Id, dev.IP, dev.Mask, dev.Gateway);
            //先回答这次写入，再换端口
            Thread restart = new Thread(() => { Thread.Sleep(200); lock (Lock) Rebind(dev); });
            restart.IsBackground = true;
            restart.Start();
        }
    }
}
