// Stand-in (the device is a host this machine lacks): answers the set-address broadcast on port 25172
// (only the device with the packet's unique ID takes the new address, mask and gateway, then moves its
// port 25385 there) and the running-status request `00 ff 00 08 00 14 52 00` on port 25385.
// Link state, error code and response time come from the device's settings (link, error, response keys).
using System;
using System.Net;

namespace DeviceStandIn
{
    public static partial class Program
    {
        //设置IP：00 ff 00 17 00 00 69 00 + 唯一ID(3，高字节在前) + IP + 掩码 + 网关
        static partial void HandleBroadcast(Device dev, byte[] req, ref byte[] reply)
        {
            if (req.Length != 23 || req[0] != 0x00 || req[1] != 0xff || req[2] != 0x00 || req[3] != 0x17
                || req[4] != 0x00 || req[5] != 0x00 || req[6] != 0x69 || req[7] != 0x00)
            {
                return;
            }
            int id = (req[8] << 16) | (req[9] << 8) | req[10];
            if (id != dev.Id)
            {
                return;
            }
            byte[] b = new byte[4];
            Array.Copy(req, 11, b, 0, 4); dev.IP = new IPAddress(b);
            Array.Copy(req, 15, b, 0, 4); dev.Mask = new IPAddress(b);
            Array.Copy(req, 19, b, 0, 4); dev.Gateway = new IPAddress(b);
            //基本设置块的24-35字节同为IP、掩码、网关
            Array.Copy(req, 11, dev.Basic, 24, 12);
            Rebind(dev);
            Console.WriteLine("device {0}: address {1} mask {2} gateway {3}", dev.Id, dev.IP, dev.Mask, dev.Gateway);
            reply = Reply(8, 0x00, 0x00, 0x69, 0x00);
        }

        //运行状态：17字节，[8] 与PLC连接，[9] 错误代码，[10] 响应时间（10mS），[11-14] 请求次数，[15-16] 错误次数（低字节在前）
        static partial void HandleStatus(Device dev, byte[] req, ref byte[] reply)
        {
            if (req.Length != 8 || req[2] != 0x00 || req[3] != 0x08 || req[4] != 0x00 || req[5] != 0x14 || req[6] != 0x52 || req[7] != 0x00)
            {
                return;
            }
            byte error = byte.Parse(dev.Get("error", "0"));
            //本次查询也是一次应答的请求
            dev.Requests++;
            if (error != 0)
            {
                dev.Errors++;
            }
            reply = Reply(17, 0x00, 0x14, 0x52, 0x00);
            reply[8] = (byte)(dev.Get("link", "1") == "1" ? 0xFF : 0x00);
            reply[9] = error;
            reply[10] = byte.Parse(dev.Get("response", "5"));
            reply[11] = (byte)dev.Requests; reply[12] = (byte)(dev.Requests >> 8); reply[13] = (byte)(dev.Requests >> 16); reply[14] = (byte)(dev.Requests >> 24);
            reply[15] = (byte)dev.Errors; reply[16] = (byte)(dev.Errors >> 8);
        }
    }
}
