// Stand-in for the modules' firmware update on port 25385: data packets `00 ff <len> 46 <type> <seq>` + data are kept
// by sequence and each is answered `ff 00 00 08 46 <type> <seq>`; the end packet (seq ff ff + total length, high first)
// is answered only when the device holds that many bytes. It prints the received length and the MD5 of the bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace DeviceStandIn
{
    public partial class Device
    {
        public SortedDictionary<int, byte[]> Firmware = new SortedDictionary<int, byte[]>();
    }

    public static partial class Program
    {
        static partial void HandleFirmware(Device dev, byte[] req, ref byte[] reply)
        {
            if (req[4] != 0x46 || ((req[2] << 8) | req[3]) != req.Length) return;
            int seq = (req[6] << 8) | req[7];
            if (seq != 0xffff)
            {
                if (seq == 0) dev.Firmware.Clear();     //新的一次更新
                byte[] data = new byte[req.Length - 8];
                Array.Copy(req, 8, data, 0, data.Length);
                dev.Firmware[seq] = data;
                reply = Reply(8, 0x46, req[5], req[6], req[7]);
                return;
            }
            if (req.Length != 12) return;
            long total = ((long)req[8] << 24) | ((long)req[9] << 16) | ((long)req[10] << 8) | req[11];
            MemoryStream image = new MemoryStream();
            foreach (byte[] data in dev.Firmware.Values) image.Write(data, 0, data.Length);
            string md5 = BitConverter.ToString(MD5.Create().ComputeHash(image.ToArray())).Replace("-", "");
            Console.WriteLine("device {0}: firmware type {1}: {2} packets, {3} bytes, MD5 {4}; end says {5} bytes",
                dev.Id, req[5], dev.Firmware.Count, image.Length, md5, total);
            if (image.Length == total)
            {
                reply = Reply(8, 0x46, req[5], 0xff, 0xff);
            }
        }
    }
}
