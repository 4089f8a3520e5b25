using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TorneNia.Tests
{
    //S7设置窗口的WiFi站点列表、热点扫描、客户机监控和Modbus主站监控；及应答的长度和报头检查
    public class WiFiMonitorTests
    {
        const string WiFi = "127.0.0.13", Fake = "127.0.0.31";

        static FormS_ParaConfig Open(MainForm main) { return S7ParaConfigTests.Open(main, WiFi); }

        //模态对话框：在界面线程上调用打开它的处理函数
        static T Dialog<T>(Form f, string handler) where T : Form
        {
            Ui.Post(() => Ui.Call(f, handler, null, null));
            return Ui.WaitForm<T>();
        }

        static void Ok(Form d, Action fill)
        {
            Ui.Run(() => { fill(); Ui.Field<Button>(d, "button_OK").PerformClick(); });
            Ui.Until(() => !Ui.OpenForms().Contains(d), 3000, "dialog stays");
        }

        static void Select(Form f, string node)
        {
            TreeView tree = Ui.Field<TreeView>(f, "treeView1");
            Ui.Run(() => tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).First(n => n.Text == node));
        }

        static void Download(Form f)
        {
            Ui.Post(() => Ui.Call(f, "button_DownPara_Click", null, null));
            Assert.Equal("配置参数下载成功！模块将重启，请等待模块重启后上载参数！", Ui.Answer(DialogResult.OK, 8000));
            Ui.Until(() => !Ui.OpenForms().Contains(f), 3000, "window stays");
        }

        static string[][] Items(ListView l)
        {
            return Ui.Run(() => l.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());
        }

        //监控列 5–8：响应时间、状态、通讯次数、错误次数
        static string[] Row(DataGridView g, int row)
        {
            return Ui.Run(() => Enumerable.Range(5, 4).Select(c => "" + g.Rows[row].Cells[c].Value).ToArray());
        }

        //监控一直到第二次应答填入，停止后不再变化
        static void MonitorTwoPolls(Form f, string toggle, DataGridView g, string[] row0, string[] row1)
        {
            int[] threads = Ui.Threads(f, h => g.CellValueChanged += (s, e) => h(s, e));
            Ui.Run(() => Ui.Call(f, toggle, null, null));
            Ui.Until(() => Row(g, 1)[2] == "2", 4000, "second poll");
            Assert.Equal(row0, Row(g, 0));
            Assert.Equal(row1, Row(g, 1));
            //应答在界面线程上填入表格
            Assert.NotEqual(0, threads[0]);
            Assert.Equal(0, threads[1]);
            Ui.Run(() => Ui.Call(f, toggle, null, null));
            Thread.Sleep(1500);
            Assert.Equal(row1, Row(g, 1));
        }

        [Fact]
        public void StationListShowsTheStationsOnTheAccessPoint()
        {
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                FormS_ParaConfig f = Open(main);
                Form_WiFiStaList sta = Dialog<Form_WiFiStaList>(f, "button_ShowClient_Click");
                ListView l = Ui.Field<ListView>(sta, "listView_Sta");
                Ui.Until(() => Items(l).Length == 2, 3000, "stations");
                Assert.Equal(new[] { new[] { "1", "3C:71:BF:0A:11:21", "10.10.100.100" }, new[] { "2", "A4:CF:12:5E:90:07", "10.10.100.101" } }, Items(l));
                Ui.Close(sta);
                Ui.Close(f);
                Ui.Close(main);
            }
        }

        [Fact]
        public void ScanChoiceFillsStationNamePasswordAndEncryption()
        {
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                FormS_ParaConfig f = Open(main);
                Ui.Run(() => Ui.Field<CheckBox>(f, "checkBox_StaEn").Checked = true);
                Form_WiFiAPList ap = Dialog<Form_WiFiAPList>(f, "button_SearchAPs_Click");
                ListView l = Ui.Field<ListView>(ap, "listView_AP");
                Ui.Until(() => Items(l).Length == 3, 3000, "access points");
                Assert.Equal(new[] { "Office-2G", "55%", "WPA-PSK" }, Items(l)[1]);
                //未选热点、加密热点无密码：拒绝
                Ui.Post(() => Ui.Field<Button>(ap, "button_OK").PerformClick());
                Assert.Equal("请选择一个热点！", Ui.Answer());
                Ui.Run(() => l.Items[1].Selected = true);
                Ui.Post(() => Ui.Field<Button>(ap, "button_OK").PerformClick());
                Assert.Equal("请输入热点密码！", Ui.Answer());
                Ok(ap, () => Ui.Field<TextBox>(ap, "textBox_Password").Text = "office-pass");
                Assert.Equal(new[] { "Office-2G", "office-pass", "WPA-PSK" },
                    Ui.Run(() => new[] { "textBox_StaName", "textBox_StaPW", "comboBox_StaAES" }.Select(n => Ui.Field<Control>(f, n).Text).ToArray()));
                Ui.Close(f);
                Ui.Close(main);
            }
        }

        [Fact]
        public void ClientMonitorFillsColumnsEverySecondAndStops()
        {
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                FormS_ParaConfig f = Open(main);
                //客户机0 连到替身中的 S7 设备，两条命令：第二条超时只有10mS
                Select(f, "数据交换");
                FormS7_TCPClient c = Dialog<FormS7_TCPClient>(f, "toolStripMenuItem_ClientCreat_MouseDown");
                Ok(c, () => Ui.Field<TextBox>(c, "textBox_RemoteIP").Text = "127.0.0.11");
                Select(f, "客户机0");
                foreach (int timeout in new[] { 1000, 10 })
                {
                    FormS7_ClientCommand cc = Dialog<FormS7_ClientCommand>(f, "toolStripButton_CreateCommand_Click");
                    Ok(cc, () => { Ui.Field<NumericUpDown>(cc, "numericUpDown_TransferCnt").Value = 200; Ui.Field<NumericUpDown>(cc, "numericUpDown_TimeOut").Value = timeout; });
                }
                Download(f);
                f = Open(main);
                Select(f, "客户机0");
                MonitorTwoPolls(f, "toolStripButton_ClientMintor_Click", Ui.Field<DataGridView>(f, "dataGridView_TCPClient"),
                    new[] { "50mS", "无错误", "2", "0" }, new[] { "10mS", "远程设备响应超时", "2", "2" });
                Ui.Close(f);
                Ui.Close(main);
            }
        }

        [Fact]
        public void ModbusMasterMonitorFillsColumnsEverySecondAndStops()
        {
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                FormS_ParaConfig f = Open(main);
                //扩展总线作Modbus主站；站1应答，站5不应答（设置文件 mbslaves=1,2）
                Ui.Run(() => Ui.Field<ComboBox>(f, "comboBox_ExterBusFuncSelect").SelectedIndex = 1);
                Select(f, "Modbus主站");
                foreach (int station in new[] { 1, 5 })
                {
                    FormS7_MBCommand mc = Dialog<FormS7_MBCommand>(f, "toolStripButton_MBCommandCreate_Click");
                    Ok(mc, () => Ui.Field<NumericUpDown>(mc, "numericUpDown_MBStaAddr").Value = station);
                }
                Download(f);
                f = Open(main);
                Select(f, "Modbus主站");
                MonitorTwoPolls(f, "toolStripButton_MBCommandMonitor_Click", Ui.Field<DataGridView>(f, "dataGridView_MBMasterCommand"),
                    new[] { "10mS", "无错误", "2", "0" }, new[] { "1000mS", "Modbus设备响应超时", "2", "2" });
                Ui.Close(f);
                Ui.Close(main);
            }
        }

        //假设备：第 n 个请求以 replies[n] 回答（最后一条重复）
        sealed class FakeDevice : IDisposable
        {
            readonly UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Parse(Fake), 25385));
            public int Requests;

            public FakeDevice(params byte[][] replies)
            {
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            IPEndPoint from = null;
                            udp.Receive(ref from);
                            byte[] r = replies[Math.Min(Requests, replies.Length - 1)];
                            Interlocked.Increment(ref Requests);
                            udp.Send(r, r.Length, from);
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
            }

            public void Dispose() { udp.Close(); }
        }

        //应答：长度字段 lengthField，命令字节5，在 at 处写入 value
        static byte[] Reply(int length, int lengthField, byte b5, int at, byte value)
        {
            byte[] r = new byte[length];
            r[0] = 0xff; r[2] = (byte)(lengthField >> 8); r[3] = (byte)lengthField; r[5] = b5; r[6] = 0x52;
            r[8] = 0xff;
            r[at] = value;
            return r;
        }

        //监控时表格第0行第7列出现过的值
        static HashSet<string> Seen(Form f, string toggle, DataGridView g, string until)
        {
            HashSet<string> seen = new HashSet<string>();
            Ui.Run(() => Ui.Call(f, toggle, null, null));
            Ui.Until(() => { seen.Add(Row(g, 0)[2]); return seen.Contains(until); }, 5000, "good reply");
            Ui.Run(() => Ui.Call(f, toggle, null, null));
            return seen;
        }

        [Fact]
        public void MonitorRepliesNeedTheirLengthAndHeader()
        {
            //未显示的窗口，目标为假设备；客户机0和主站各一条命令
            FormS_ParaConfig f = Ui.Run(() => new FormS_ParaConfig(2, "西门子S7系列M", Fake, "127.0.0.1"));
            Array clients = (Array)Ui.Field(f, "TCPClientList");
            object client = clients.GetValue(0);
            client.GetType().GetField("Command_Counter").SetValue(client, 1u);
            clients.SetValue(client, 0);
            f.GetType().GetField("MBCommand_Counter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(f, 1u);
            Ui.Run(() => { Ui.Call(f, "ClientCommand_DisplayRefresh", 0u); Ui.Call(f, "MBMasterCommand_DisplayRefresh"); });

            //客户机监控201字节：长度字段不符、命令字节不符的应答不用
            using (new FakeDevice(Reply(201, 200, 0x15, 57, 1), Reply(201, 201, 0x16, 57, 2), Reply(201, 201, 0x15, 57, 3)))
            {
                Assert.Equal(new[] { "", "3" }, Seen(f, "toolStripButton_ClientMintor_Click", Ui.Field<DataGridView>(f, "dataGridView_TCPClient"), "3").OrderBy(s => s));
            }
            //主站监控584字节
            using (new FakeDevice(Reply(584, 583, 0x16, 152, 1), Reply(584, 584, 0x15, 152, 2), Reply(584, 584, 0x16, 152, 3)))
            {
                Assert.Equal(new[] { "", "3" }, Seen(f, "toolStripButton_MBCommandMonitor_Click", Ui.Field<DataGridView>(f, "dataGridView_MBMasterCommand"), "3").OrderBy(s => s));
            }
            Ui.Run(() => f.Dispose());

            //站点列表：长度或报头不符的应答不用，三次后报超时
            using (FakeDevice fake = new FakeDevice(Reply(18, 17, 0x17, 7, 1), Reply(18, 18, 0x18, 7, 1)))
            {
                Form_WiFiStaList sta = Ui.Show(() => new Form_WiFiStaList(Fake, "127.0.0.1"));
                Assert.Equal("读取站点列表超时！请重试", Ui.Answer(DialogResult.OK, 6000));
                Assert.Equal(3, fake.Requests);
                Assert.Empty(Items(Ui.Field<ListView>(sta, "listView_Sta")));
                Ui.Close(sta);
            }
        }
    }
}
