using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TorneNia.Tests
{
    //主窗口的通讯测试、设备配置主页、联系我们、固件更新
    public class TestFirmwareTests
    {
        static void Select(MainForm main, params string[] ips)
        {
            ListView list = Ui.Field<ListView>(main, "listView_Main");
            Ui.Run(() => { foreach (ListViewItem item in list.Items) item.Selected = ips.Contains(item.SubItems[7].Text); });
        }

        static void Click(object owner, string name)
        {
            object item = Ui.Field(owner, name);
            Ui.Post(() => { if (item is Button) ((Button)item).PerformClick(); else ((ToolStripItem)item).PerformClick(); });
        }

        static string Text(Form form, string control)
        {
            return Ui.Run(() => Ui.Field<Control>(form, control).Text);
        }

        //按“通讯测试”，返回新打开的测试窗体
        static Form_Test OpenTest(MainForm main)
        {
            List<Form> before = Ui.OpenForms().ToList();
            Click(main, "toolStripButton_Test");
            Form_Test form = null;
            Ui.Until(() => (form = Ui.OpenForms().OfType<Form_Test>().FirstOrDefault(f => !before.Contains(f) && f.Visible)) != null, 5000, "test form");
            return form;
        }

        static string Read(Form_Test form, int start, int count)
        {
            Ui.Run(() =>
            {
                Ui.Field<NumericUpDown>(form, "numericUpDown_StartAddr").Value = start;
                Ui.Field<NumericUpDown>(form, "numericUpDown_Count").Value = count;
                Ui.Field<Button>(form, "button_Read").PerformClick();
            });
            return Text(form, "textBox_Result");
        }

        static string Md5(byte[] data)
        {
            return BitConverter.ToString(MD5.Create().ComputeHash(data)).Replace("-", "");
        }

        [Fact]
        public void TestReadsRegistersShowsExceptionAndConnectionError()
        {
            using (StandIn device = new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                Select(main, "127.0.0.11");
                Form_Test s7 = OpenTest(main);
                Assert.IsType<FormS7_Test>(s7);
                Assert.Equal("127.0.0.11", Text(s7, "textBox_IP"));
                Assert.Equal("502", Text(s7, "numericUpDown_Port"));
                Assert.Equal("寄存器 10: 11010 (0x2B02)\r\n寄存器 11: 11011 (0x2B03)\r\n", Read(s7, 10, 2));
                //超出寄存器范围：异常应答
                Assert.Equal("Modbus异常应答：功能码 0x83，异常码 2（非法数据地址）", Read(s7, 995, 10));
                //通用设备：另开一个窗体
                Select(main, "127.0.0.17");
                Form_Test generic = OpenTest(main);
                Assert.IsType<Form_Test>(generic);
                Assert.Equal("通讯测试 - 三菱FX系列", Ui.Run(() => generic.Text));
                Assert.Equal("寄存器 999: 17999 (0x464F)\r\n", Read(generic, 999, 1));
                Assert.Equal(2, Ui.OpenForms().OfType<Form_Test>().Count());
                //未选中设备：输入地址，格式错误的被拒绝
                Select(main);
                Form_Test typed = OpenTest(main);
                Assert.Equal("", Text(typed, "textBox_IP"));
                Click(typed, "button_Read");
                Assert.Equal("IP地址格式错误！", Ui.Answer());
                Ui.Run(() => Ui.Field<TextBox>(typed, "textBox_IP").Text = "127.0.0.11");
                Assert.StartsWith("寄存器 0: 11000 (0x2AF8)\r\n", Read(typed, 0, 10));
                //设备停止：连接错误
                device.Stop();
                Assert.StartsWith("通讯失败：", Read(typed, 0, 10));
                foreach (Form form in new Form[] { s7, generic, typed, main }) Ui.Close(form);
            }
        }

        [Fact]
        public void WebPageAsksTheBrowserStandInForTheAddress()
        {
            //桌面浏览器的替身：记下被要求打开的网址
            string dir = Path.Combine(Path.GetTempPath(), "tn-xdg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string asked = Path.Combine(dir, "asked");
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$@\" > " + asked + "\n");
            Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + Path.Combine(StandIn.Root, "stubs") + ":" + path);
            try
            {
                using (new StandIn())
                {
                    MainForm main = SearchTests.StartMain(8);
                    Select(main, "127.0.0.17");
                    Click(main, "toolStripButton_WebPage");
                    Ui.Until(() => File.Exists(asked) && File.ReadAllText(asked).Length > 0, 5000, "browser");
                    Assert.Equal("http://127.0.0.17/\n", File.ReadAllText(asked));
                    Ui.Close(main);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void ContactPageShowsTheNamesOfTheMainWindow()
        {
            MainForm main = Ui.Show(() => new MainForm());
            Click(main, "toolStripButton_Help");
            Form_Help help = Ui.WaitForm<Form_Help>();
            Assert.Equal("联系我们", Ui.Run(() => help.Text));
            Assert.Equal("示例网络科技", Text(help, "label_Company"));
            Assert.Equal(Ui.Run(() => main.Text), Text(help, "label_Program"));
            Click(help, "button_OK");
            Ui.Until(() => !Ui.OpenForms().Contains(help), 5000, "contact page stays");
            Ui.Close(main);
        }

        [Fact]
        public void FirmwareUpdateFromTheContextMenu()
        {
            using (StandIn device = new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                byte[] image = new byte[3000];
                new Random(6).NextBytes(image);
                string file = Path.GetTempFileName();
                File.WriteAllBytes(file, image);
                //S7设备类型0，通用设备类型1
                foreach (var target in new[] { Tuple.Create("127.0.0.11", "100001", 0), Tuple.Create("127.0.0.17", "100007", 1) })
                {
                    Select(main, target.Item1);
                    Click(main, "toolStripMenuItem_FirmUp");
                    Form_FirmUpAuth auth = Ui.WaitForm<Form_FirmUpAuth>();
                    Assert.Contains(target.Item1, Text(auth, "label_Message"));
                    Assert.Contains("电源", Text(auth, "label_Message"));
                    Click(auth, "button_OK");
                    Form_FirmUp up = Ui.WaitForm<Form_FirmUp>();
                    Ui.Run(() => Ui.Field<TextBox>(up, "textBox_File").Text = file);
                    Click(up, "button_Start");
                    Ui.Until(() => Text(up, "label_Status") == "固件更新完成：设备已接收全部 3000 字节。", 5000, "update");
                    ProgressBar bar = Ui.Field<ProgressBar>(up, "progressBar_FirmUp");
                    Assert.Equal(4, Ui.Run(() => bar.Value));
                    Assert.Equal(4, Ui.Run(() => bar.Maximum));
                    string line = "device " + target.Item2 + ": firmware type " + target.Item3 + ": 3 packets, 3000 bytes, MD5 " + Md5(image) + "; end says 3000 bytes";
                    Ui.Until(() => { lock (device.Output) return device.Output.Contains(line); }, 2000, line);
                    Ui.Close(up);
                }
                //取消授权：不发送
                int lines;
                lock (device.Output) lines = device.Output.Count;
                Click(main, "toolStripMenuItem_FirmUp");
                Click(Ui.WaitForm<Form_FirmUpAuth>(), "button_Cancel");
                Ui.Until(() => !Ui.OpenForms().OfType<Form_FirmUpAuth>().Any(), 5000, "auth stays");
                Thread.Sleep(500);
                Assert.False(Ui.OpenForms().OfType<Form_FirmUp>().Any());
                lock (device.Output) Assert.Equal(lines, device.Output.Count);
                Ui.Close(main);
            }
        }

        //Modbus TCP帧：MBAP头与功能码3的请求；应答分段到达；异常应答；事务号不符；连接断开
        [Fact]
        public void ModbusRequestAndReplyFraming()
        {
            TcpListener server = new TcpListener(IPAddress.Parse("127.0.0.31"), 1502);
            server.Start();
            byte[] request = new byte[12];
            Action<Func<byte[], byte[][]>> serveOnce = answer => new Thread(() =>
            {
                using (TcpClient client = server.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    for (int got = 0; got < 12; ) got += stream.Read(request, got, 12 - got);
                    foreach (byte[] part in answer(request)) { stream.Write(part, 0, part.Length); Thread.Sleep(50); }
                }
            }) { IsBackground = true }.Start();
            Form_Test form = Ui.Show(() => new Form_Test());
            Ui.Run(() =>
            {
                Ui.Field<TextBox>(form, "textBox_IP").Text = "127.0.0.31";
                Ui.Field<NumericUpDown>(form, "numericUpDown_Port").Value = 1502;
                Ui.Field<NumericUpDown>(form, "numericUpDown_Station").Value = 7;
            });
            //两段到达的应答
            serveOnce(r => new[] { new byte[] { r[0], r[1], 0, 0, 0, 7, 7, 3, 4, 0x12 }, new byte[] { 0x34, 0xff, 0xfe } });
            Assert.Equal("寄存器 258: 4660 (0x1234)\r\n寄存器 259: 65534 (0xFFFE)\r\n", Read(form, 0x0102, 2));
            Assert.Equal(new byte[] { 0, 6, 7, 3, 0x01, 0x02, 0, 2 }, request.Skip(4).ToArray());
            ushort transaction = (ushort)(request[0] << 8 | request[1]);
            serveOnce(r => new[] { new byte[] { r[0], r[1], 0, 0, 0, 3, 7, 0x83, 4 } });
            Assert.Equal("Modbus异常应答：功能码 0x83，异常码 4（从站设备故障）", Read(form, 0, 1));
            Assert.Equal(transaction + 1, request[0] << 8 | request[1]);
            serveOnce(r => new[] { new byte[] { r[0], (byte)(r[1] + 1), 0, 0, 0, 5, 7, 3, 2, 0, 1 } });
            Assert.Equal("应答格式错误！", Read(form, 0, 1));
            serveOnce(r => new[] { new byte[] { r[0], r[1], 0, 0, 0, 5, 7, 3, 2 } });
            Assert.Equal("通讯失败：连接已断开", Read(form, 0, 1));
            server.Stop();
            Ui.Close(form);
        }

        //固件包：序号、长度、每包1024字节；错类型的应答不算；无应答重发；结束包只在设备确认总长度后完成
        [Fact]
        public void FirmwarePacketsAndEndCheck()
        {
            byte[] image = new byte[2500];
            new Random(7).NextBytes(image);
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, image);
            List<byte[]> packets = new List<byte[]>();
            bool answerEnd = false;
            UdpClient fake = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.32"), 25385));
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        IPEndPoint from = null;
                        byte[] p = fake.Receive(ref from);
                        lock (packets) packets.Add(p);
                        //序号1的第一次不应答；序号0先回一个错类型的应答
                        if (p[6] == 0 && p[7] == 1 && packets.Count(q => q[7] == 1) == 1) continue;
                        if (p[6] == 0xff && !answerEnd) continue;
                        if (p[7] == 0) fake.Send(new byte[] { 0xff, 0, 0, 8, 0x46, 0, p[6], p[7] }, 8, from);
                        fake.Send(new byte[] { 0xff, 0, 0, 8, 0x46, p[5], p[6], p[7] }, 8, from);
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
            Form_FirmUp form = Ui.Show(() => new Form_FirmUp("127.0.0.32", 1));
            Ui.Run(() => Ui.Field<TextBox>(form, "textBox_File").Text = file);
            Click(form, "button_Start");
            Ui.Until(() => Text(form, "label_Status") == "设备未确认接收完整固件（三次无应答），更新失败！", 8000, "end timeout");
            lock (packets)
            {
                Assert.Equal(new[] { 0, 1, 1, 2, 0xffff, 0xffff, 0xffff }, packets.Select(p => p[6] << 8 | p[7]).ToArray());
                Assert.Equal(new byte[] { 0x00, 0xff, 0x04, 0x08, 0x46, 0x01, 0x00, 0x00 }, packets[0].Take(8).ToArray());
                Assert.Equal(image, packets[0].Skip(8).Concat(packets[2].Skip(8)).Concat(packets[3].Skip(8)).ToArray());
                Assert.Equal(new byte[] { 0x00, 0xff, 0x01, 0xcc, 0x46, 0x01, 0x00, 0x02 }, packets[3].Take(8).ToArray());
                Assert.Equal(new byte[] { 0x00, 0xff, 0x00, 0x0c, 0x46, 0x01, 0xff, 0xff, 0, 0, 0x09, 0xc4 }, packets[4]);
                packets.Clear();
            }
            //重试：设备确认结束包
            answerEnd = true;
            Assert.True(Ui.Run(() => Ui.Field<Button>(form, "button_Start").Enabled));
            Click(form, "button_Start");
            Ui.Until(() => Text(form, "label_Status") == "固件更新完成：设备已接收全部 2500 字节。", 5000, "update");
            fake.Close();
            Ui.Close(form);
            //无设备：第一包三次无应答
            form = Ui.Show(() => new Form_FirmUp("127.0.0.33", 0));
            Ui.Run(() => Ui.Field<TextBox>(form, "textBox_File").Text = file);
            Click(form, "button_Start");
            Ui.Until(() => Text(form, "label_Status") == "第1包发送超时（三次无应答），更新失败！", 5000, "data timeout");
            Ui.Close(form);
        }
    }
}
