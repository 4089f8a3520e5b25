using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TorneNia.Tests
{
    //主窗口的设置IP、参数配置、运行诊断
    public class DeviceFormsTests
    {
        static void Select(MainForm main, string ip)
        {
            ListView list = Ui.Field<ListView>(main, "listView_Main");
            Ui.Run(() => { foreach (ListViewItem item in list.Items) item.Selected = item.SubItems[7].Text == ip; });
        }

        //选中设备，按工具栏按钮，等待打开的窗体
        static T Open<T>(MainForm main, string ip, string button) where T : Form
        {
            Select(main, ip);
            Ui.Post(() => Ui.Field<ToolStripButton>(main, button).PerformClick());
            return Ui.WaitForm<T>();
        }

        static void Click(Form form, string button)
        {
            Ui.Post(() => Ui.Field<Button>(form, button).PerformClick());
        }

        static string Text(Form form, string control)
        {
            return Ui.Run(() => Ui.Field<Control>(form, control).Text);
        }

        static void SetText(Form form, string control, string text)
        {
            Ui.Run(() => Ui.Field<Control>(form, control).Text = text);
        }

        static void Closed(Form form)
        {
            Ui.Until(() => !Ui.OpenForms().Contains(form), 5000, "form stays open");
        }

        //设备的基本设置块，直接读取
        static byte[] ReadBasic(string ip)
        {
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                udp.Client.ReceiveTimeout = 1000;
                udp.Send(new byte[] { 0x00, 0xff, 0x00, 0x08, 0x53, 0x00, 0x52, 0x00 }, 8, new IPEndPoint(IPAddress.Parse(ip), 25385));
                IPEndPoint from = null;
                return udp.Receive(ref from);
            }
        }

        [Fact]
        public void SetAddressThenSearchListsIt()
        {
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                //格式错误的地址被拒绝
                Form_SetIP form = Open<Form_SetIP>(main, "127.0.0.17", "toolStripButton_SetIP");
                Assert.Equal("100007", Text(form, "textBox_ID"));
                Assert.Equal("127.0.0.1", Text(form, "textBox_Gateway"));
                SetText(form, "textBox_IP", "127.0.0.300");
                Click(form, "button_OK");
                Assert.Equal("IP地址格式错误！", Ui.Answer());
                //本网段与另一网段的设备
                foreach (string[] move in new[] { new[] { "127.0.0.17", "127.0.0.27" }, new[] { "127.0.1.18", "127.0.1.28" } })
                {
                    if (move[0] != "127.0.0.17") form = Open<Form_SetIP>(main, move[0], "toolStripButton_SetIP");
                    SetText(form, "textBox_IP", move[1]);
                    Click(form, "button_OK");
                    Assert.Equal("IP地址修改成功！请重新搜索设备。", Ui.Answer());
                    Closed(form);
                }
                ListView list = Ui.Field<ListView>(main, "listView_Main");
                Ui.Run(() => list.Items.Clear());
                Ui.Run(() => Ui.Field<ToolStripSplitButton>(main, "toolStripSplitButton_Search").PerformButtonClick());
                Ui.Until(() => Ui.Run(() => list.Items.Count) == 8);
                Assert.Equal("100007", SearchTests.Row(main, "127.0.0.27")[1]);
                Assert.Equal("100008", SearchTests.Row(main, "127.0.1.28")[1]);
                //指定的设备没有唯一ID：先按地址搜索得到ID
                Ui.Run(() => main.SetAppointDevice("三菱FX系列", "127.0.0.27"));
                form = Open<Form_SetIP>(main, "127.0.0.27", "toolStripButton_SetIP");
                SetText(form, "textBox_IP", "127.0.0.37");
                SetText(form, "textBox_Mask", "255.255.255.0");
                SetText(form, "textBox_Gateway", "127.0.0.1");
                Click(form, "button_OK");
                Assert.Equal("IP地址修改成功！请重新搜索设备。", Ui.Answer());
                Closed(form);
                Ui.Run(() => Ui.Field<ToolStripSplitButton>(main, "toolStripSplitButton_Search").PerformButtonClick());
                Ui.Until(() => Ui.Run(() => list.Items.Count) == 8);
                Assert.Equal("100007", SearchTests.Row(main, "127.0.0.37")[1]);
                Ui.Close(main);
            }
        }

        [Fact]
        public void SettingsShowWriteAndComeBack()
        {
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                var families = new[] { Tuple.Create("127.0.0.16", typeof(FormR_ParaConfig)), Tuple.Create("127.0.0.14", typeof(FormGW_ParaConfig)),
                                       Tuple.Create("127.0.0.15", typeof(FormGW_ParaConfig_Second)), Tuple.Create("127.0.0.17", typeof(Form_ParaConfig)) };
                int port = 1500;
                foreach (var family in families)
                {
                    Form_ParaConfig form = Open<Form_ParaConfig>(main, family.Item1, "toolStripButton_ParaConfig");
                    Assert.Equal(family.Item2, form.GetType());
                    Ui.Until(() => Text(form, "textBox_ServerPort") == "102", 3000, "read");
                    Assert.Equal("502", Text(form, "textBox_MBPort"));
                    Assert.Equal(family.Item1, Text(form, "textBox_IP"));
                    Assert.Equal(3m, Ui.Run(() => Ui.Field<NumericUpDown>(form, "numericUpDown_RetryCnt").Value));
                    port++;
                    SetText(form, "textBox_MBPort", port.ToString());
                    Click(form, "button_DownPara");
                    Assert.Equal("配置参数下载成功！模块将重启，请等待模块重启后上载参数！", Ui.Answer());
                    Closed(form);
                    form = Open<Form_ParaConfig>(main, family.Item1, "toolStripButton_ParaConfig");
                    Ui.Until(() => Text(form, "textBox_MBPort") == port.ToString(), 3000, "written value");
                    Ui.Close(form);
                }
                //通用设备显示搜索结果
                Form_ParaConfig generic = Open<Form_ParaConfig>(main, "127.0.0.17", "toolStripButton_ParaConfig");
                Assert.Contains("唯一ID：100007", Text(generic, "textBox_DeviceInfo"));
                Assert.Contains("固件版本：6.3.0.2\r\nOEM标识：TNIA", Text(generic, "textBox_DeviceInfo"));
                Ui.Close(generic);
                Ui.Close(main);
            }
        }

        [Fact]
        public void SettingsTimeOutWhenTheDeviceStops()
        {
            using (StandIn device = new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                Form_ParaConfig form = Open<Form_ParaConfig>(main, "127.0.0.14", "toolStripButton_ParaConfig");
                Ui.Until(() => Text(form, "textBox_ServerPort") == "102", 3000, "read");
                device.Stop();
                SetText(form, "textBox_MBPort", "503");
                Click(form, "button_DownPara");
                Assert.Equal("写入设备参数超时！请重试", Ui.Answer(DialogResult.OK, 6000));
                Click(form, "button_ParaUp");
                Assert.Equal("读取设备配置参数失败！", Ui.Answer(DialogResult.OK, 6000));
                Ui.Close(form);
                Ui.Close(main);
            }
        }

        [Fact]
        public void DiagnosisUpdatesEachSecondThenReportsSilence()
        {
            using (StandIn device = new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                var families = new[] { Tuple.Create("127.0.0.16", typeof(FormR_Diagnose)), Tuple.Create("127.0.0.11", typeof(FormS7_Diagnose)),
                                       Tuple.Create("127.0.0.15", typeof(FormGW_Diagnose)), Tuple.Create("127.0.0.17", typeof(Form_Diagnose)) };
                foreach (var family in families)
                {
                    Form_Diagnose form = Open<Form_Diagnose>(main, family.Item1, "toolStripButton_Diagnose");
                    Assert.Equal(family.Item2, form.GetType());
                    Click(form, "button_Monitor");
                    Ui.Until(() => Text(form, "textBox_Requests") == "1", 1500, "first poll");
                    Assert.Equal("已连接", Text(form, "textBox_Link"));
                    Assert.Equal("无错误", Text(form, "textBox_Error"));
                    Assert.Equal("50mS", Text(form, "textBox_ResponseTime"));
                    Ui.Until(() => Text(form, "textBox_Requests") == "2", 1800, "second poll");
                    if (family.Item2 == typeof(Form_Diagnose))
                    {
                        device.Stop();
                        Ui.Until(() => Text(form, "label_Message") == "设备无响应", 3000, "silence");
                    }
                    Ui.Close(form);
                }
                Ui.Close(main);
            }
        }

        //设置IP的命令带有唯一ID，只有该设备应答
        [Fact]
        public void SetAddressPacketCarriesTheId()
        {
            using (new StandIn())
            {
                Form_SetIP form = Ui.Show(() => new Form_SetIP("100007", "127.0.0.37", "255.255.0.0", "127.0.0.9", "127.0.0.1"));
                Click(form, "button_OK");
                Assert.Equal("IP地址修改成功！请重新搜索设备。", Ui.Answer());
                Assert.Equal(new byte[] { 0x00, 0xff, 0x00, 0x17, 0x00, 0x00, 0x69, 0x00, 0x01, 0x86, 0xa7, 127, 0, 0, 37, 255, 255, 0, 0, 127, 0, 0, 9 },
                    Ui.Field<byte[]>(form, "SetIP_Command"));
                Assert.Equal(new byte[] { 127, 0, 0, 37, 255, 255, 0, 0, 127, 0, 0, 9 }, ReadBasic("127.0.0.37").Skip(24).Take(12).ToArray());
                //无此ID的设备：三次无应答
                form = Ui.Show(() => new Form_SetIP("999999", "127.0.0.38", "255.255.255.0", "127.0.0.1", "127.0.0.1"));
                Click(form, "button_OK");
                Assert.Equal("修改IP地址失败！设备无响应，请重试", Ui.Answer(DialogResult.OK, 6000));
                Assert.Equal(332, ReadBasic("127.0.0.16").Length);
                Assert.Equal(332, ReadBasic("127.0.0.37").Length);
                Ui.Close(form);
            }
        }

        //写入的各字段在基本设置块中的位置；其余字节原样写回；端口冲突不写
        [Fact]
        public void WriteKeepsFieldOffsets()
        {
            using (new StandIn())
            {
                Form_ParaConfig form = Ui.Show(() => new Form_ParaConfig("PLCNET-FX", "100007", "", "", "", "三菱FX系列", "", "127.0.0.17", "255.255.255.0", "127.0.0.1", "127.0.0.1"));
                Ui.Until(() => Text(form, "textBox_ServerPort") == "102", 3000, "read");
                SetText(form, "textBox_MBPort", "102");
                Click(form, "button_DownPara");
                Assert.Equal("本地端口号和Modbus服务器端口号存在冲突，请仔细检查！", Ui.Answer());
                Assert.Equal(502 & 0xff, ReadBasic("127.0.0.17")[39]);
                Ui.Run(() =>
                {
                    Ui.Field<NumericUpDown>(form, "numericUpDown_RetryCnt").Value = 5;
                    Ui.Field<NumericUpDown>(form, "numericUpDown_PLCType").Value = 7;
                    Ui.Field<CheckBox>(form, "checkBox_WebpageDisable").Checked = true;
                    Ui.Field<ComboBox>(form, "comboBox_BusBaud").SelectedIndex = 6;
                    Ui.Field<ComboBox>(form, "comboBox_BusDataBit").SelectedIndex = 0;
                    Ui.Field<ComboBox>(form, "comboBox_BusVerify").SelectedIndex = 1;
                    Ui.Field<ComboBox>(form, "comboBox_BusStopBit").SelectedIndex = 1;
                });
                SetText(form, "textBox_Mask", "255.255.0.0");
                SetText(form, "textBox_Gateway", "127.0.0.9");
                SetText(form, "textBox_ServerPort", "4660");
                SetText(form, "textBox_MBPort", "2571");
                Click(form, "button_DownPara");
                Assert.Equal("配置参数下载成功！模块将重启，请等待模块重启后上载参数！", Ui.Answer());
                byte[] b = ReadBasic("127.0.0.17");
                Assert.Equal(new byte[] { 5, 7, 1, 6, 0, 1, 1 }, new[] { b[10], b[11], b[13], b[15], b[16], b[17], b[18] });
                Assert.Equal(new byte[] { 127, 0, 0, 17, 255, 255, 0, 0, 127, 0, 0, 9, 0x12, 0x34, 0x0a, 0x0b }, b.Skip(24).Take(16).ToArray());
                //设备自己的其余参数未变
                Assert.Equal(new byte[] { 1, 30 }, new[] { b[8], b[54] });
            }
        }

        //运行状态应答：长度与头不对的被丢弃；字段解码
        [Fact]
        public void StatusReplyNeedsLengthAndHeader()
        {
            byte[] good = { 0xff, 0x00, 0x00, 0x11, 0x00, 0x14, 0x52, 0x00, 0x00, 2, 7, 0x04, 0x03, 0x02, 0x01, 0x06, 0x05 };
            byte[] answer = null;
            using (UdpClient device = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.31"), 25385)))
            {
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            IPEndPoint from = null;
                            device.Receive(ref from);
                            byte[] a = answer;
                            device.Send(a, a.Length, from);
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                Form_Diagnose form = Ui.Show(() => new Form_Diagnose("三菱FX系列", "127.0.0.31", "127.0.0.1"));
                byte[] longer = good.Concat(new byte[] { 0 }).ToArray();
                longer[3] = 0x12;
                byte[] wrongLength = (byte[])good.Clone();
                wrongLength[3] = 0x10;
                byte[] wrongHeader = (byte[])good.Clone();
                wrongHeader[5] = 0x15;
                answer = wrongLength;
                Click(form, "button_Monitor");
                foreach (byte[] bad in new[] { wrongLength, wrongHeader, longer })
                {
                    answer = bad;
                    Ui.Run(() => Ui.Field<Label>(form, "label_Message").Text = "");
                    Ui.Until(() => Text(form, "label_Message") == "设备无响应", 3000, "silence");
                    Assert.Equal("", Text(form, "textBox_Requests"));
                }
                answer = good;
                Ui.Until(() => Text(form, "textBox_Requests") == "16909060", 3000, "good reply");
                Assert.Equal("未连接", Text(form, "textBox_Link"));
                Assert.Equal("远程设备响应超时", Text(form, "textBox_Error"));
                Assert.Equal("70mS", Text(form, "textBox_ResponseTime"));
                Assert.Equal("1286", Text(form, "textBox_Errors"));
                Ui.Close(form);
            }
        }
    }
}
