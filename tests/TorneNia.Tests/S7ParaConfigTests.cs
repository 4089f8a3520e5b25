using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;
using static TorneNia.Tests.S7ParaConfigTests;

namespace TorneNia.Tests
{
    //替身与主窗口，供不改变设备的用例共用
    public sealed class S7Devices : IDisposable
    {
        public readonly StandIn Device = new StandIn();
        public readonly MainForm Main;

        public S7Devices()
        {
            try { Main = SearchTests.StartMain(8); }
            catch (Exception) { Device.Dispose(); throw; }
        }

        public void Dispose()
        {
            Ui.Close(Main);
            Device.Dispose();
        }
    }

    //S7设置窗口：读、写、导出导入、树节点；及其所依的规则
    public class S7ParaConfigTests : IClassFixture<S7Devices>
    {
        public const string S7 = "127.0.0.11", S7P = "127.0.0.12", S7M = "127.0.0.13";
        readonly MainForm main;

        public S7ParaConfigTests(S7Devices devices)
        {
            main = devices.Main;
        }

        //主窗口选中设备，点“修改设备参数”；read 时等读参数结束
        internal static FormS_ParaConfig Open(MainForm main, string ip, bool read = true)
        {
            ListView list = Ui.Field<ListView>(main, "listView_Main");
            Ui.Run(() => { foreach (ListViewItem i in list.Items) i.Selected = i.SubItems[7].Text == ip; });
            Form[] before = Ui.OpenForms().ToArray();
            Ui.Post(() => Ui.Field<ToolStripButton>(main, "toolStripButton_ParaConfig").PerformClick());
            FormS_ParaConfig form = null;
            Ui.Until(() => (form = Ui.OpenForms().OfType<FormS_ParaConfig>().FirstOrDefault(x => x.Visible && !before.Contains(x))) != null, 5000, "no window");
            //读参数开始时 RetryCnt 置3、按钮禁用，读完按钮恢复（窗口可见时 Shown 可能还没运行）
            if (read) Ui.Until(() => (int)Ui.Field(form, "RetryCnt") > 0 && Ui.Run(() => C<Button>(form, "button_ParaUp").Enabled), 5000, "read");
            return form;
        }

        internal static T C<T>(object form, string name) { return Ui.Field<T>(form, name); }
        internal static string Text(Form f, string name) { return Ui.Run(() => C<Control>(f, name).Text.TrimEnd('\0')); }
        static int Index(Form f, string name) { return Ui.Run(() => C<ComboBox>(f, name).SelectedIndex); }
        internal static void Set(Form f, string name, string text) { Ui.Run(() => C<Control>(f, name).Text = text); }
        internal static void Pick(Form f, string name, int index) { Ui.Run(() => C<ComboBox>(f, name).SelectedIndex = index); }
        internal static object Item(Form f, string table, int i) { return ((Array)Ui.Field(f, table)).GetValue(i); }
        static bool WiFiShown(Form f) { return Ui.Run(() => C<TabPage>(f, "tabPage_WiFi").Parent != null); }
        static string[] Nodes(Form f) { return Ui.Run(() => C<TreeView>(f, "treeView1").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()); }
        internal static void Click(Form f, string name) { Ui.Post(() => Ui.Call(Ui.Field(f, name), "PerformClick")); }
        static void SetField(object o, string name, object value) { o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(o, value); }

        //结构数组的一项：按名字改字段后放回
        static void SetItem(Form f, string table, int i, string names, params object[] values)
        {
            Array a = (Array)Ui.Field(f, table);
            object box = a.GetValue(i);
            string[] n = names.Split(',');
            for (int k = 0; k < n.Length; k++) box.GetType().GetField(n[k]).SetValue(box, values[k]);
            a.SetValue(box, i);
        }

        //文件对话框（Mono 的对话框窗体）：填入文件名并确定
        static void FileAnswer(Form f, string dialog, string path)
        {
            FileDialog fd = C<FileDialog>(f, dialog);
            Form box = null;
            Ui.Until(() => (box = Ui.OpenForms().FirstOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible)) != null, 5000, "no file dialog");
            box.Invoke((Action)(() => { C<ComboBox>(fd, "fileNameComboBox").Text = path; C<Button>(fd, "openSaveButton").PerformClick(); }));
            Ui.Until(() => !Ui.OpenForms().Contains(box), 5000, "file dialog stays");
        }

        //未显示的窗口（不读参数），用于规则
        static FormS_ParaConfig Bare(int plus)
        {
            return Ui.Run(() => new FormS_ParaConfig(plus, "西门子S7系列", "127.0.0.99", "127.0.0.1"));
        }

        [Fact]
        public void OpenReadsTheChainOfEachKind()
        {
            //PLUS_Flag 0：只读基本设置，留两个接口节点
            FormS_ParaConfig f = Open(main, S7);
            Assert.Equal(new[] { "串行接口参数配置", "网络接口参数配置" }, Nodes(f));
            Assert.Equal(new[] { S7, "255.255.255.0", "127.0.0.1", "102", "502" },
                new[] { "ipTextBox_IP", "ipTextBox_MK", "ipTextBox_GW", "textBox_ServerPort", "textBox_MBPort" }.Select(n => Text(f, n)));
            Assert.Equal("187.5K", Text(f, "comboBox_BusBaud"));
            Assert.Equal(0u, Ui.Field(f, "ID_Counter"));
            Assert.False(WiFiShown(f));
            Ui.Close(f);
            //1：再读映射表，不读客户机
            f = Open(main, S7P);
            Assert.Equal(5, Nodes(f).Length);
            Assert.Equal(4u, Ui.Field(f, "ID_Counter"));
            Assert.Equal(0u, Ui.Field(Item(f, "TCPClientList", 7), "Client_ID"));
            Assert.False(WiFiShown(f));
            Ui.Close(f);
            //2：映射表、Modbus主站、八个客户机；WiFi设备显示WiFi页
            f = Open(main, S7M);
            Assert.Equal(4u, Ui.Field(f, "ID_Counter"));
            Assert.Equal(7u, Ui.Field(Item(f, "TCPClientList", 7), "Client_ID"));
            Assert.True(WiFiShown(f));
            Assert.Equal("PLCNET-100003", Text(f, "textBox_APName"));
            Assert.Equal("WPA2-PSK", Text(f, "comboBox_APAES"));
            //上载参数：应答在界面线程上填入窗口
            int[] threads = Ui.Threads(f, h => { C<TextBox>(f, "textBox_MBPort").TextChanged += h; C<Button>(f, "button_ParaUp").EnabledChanged += h; });
            Set(f, "textBox_MBPort", "");
            Click(f, "button_ParaUp");
            Ui.Until(() => Text(f, "textBox_MBPort") == "502" && Ui.Run(() => C<Button>(f, "button_ParaUp").Enabled), 5000, "read again");
            Assert.Equal(0, threads[1]);
            //已被下一步换下的定时器（其请求已有应答）超时：不重新读
            Ui.Run(() => Ui.Call(f, "TheTimeOut_Up", new System.Timers.Timer(), null));
            Assert.Equal(3, Ui.Field(f, "RetryCnt"));
            Ui.Close(f);
        }

        [Fact]
        public void DownloadRefusesPortClashShortAPPasswordAndOverlappingMap()
        {
            FormS_ParaConfig f = Open(main, S7M);
            Set(f, "textBox_MBPort", "102");
            Click(f, "button_DownPara");
            Assert.Equal("本地端口号和Modbus服务器端口号存在冲突，请仔细检查！", Ui.Answer());
            Set(f, "textBox_MBPort", "502");
            Set(f, "textBox_APPW", "1234567");
            Click(f, "button_DownPara");
            Assert.Equal("模块作为AP热点的密码长度必须8个字符以上！", Ui.Answer());
            Set(f, "textBox_APPW", "12345678");
            Ui.Run(() => Ui.Call(f, "MBMapTable_Add", 4u, 3u, 100u, 200u, 0x84u, 2u, 0u));
            Click(f, "button_DownPara");
            Assert.Equal("Modbus映射表配置错误！Modbus配置项中存在地址映射重复的部分，请仔细检查！", Ui.Answer());
            Assert.True(Ui.Run(() => C<Button>(f, "button_DownPara").Enabled && f.Visible));
            Ui.Close(f);
        }

        [Fact]
        public void ExportAllThenImportAllBringsTheValuesBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "s7all-" + Guid.NewGuid().ToString("N") + ".bin");
            FormS_ParaConfig f = Open(main, S7M);
            Pick(f, "comboBox_StaAES", 2);
            Pick(f, "comboBox_ExterBusStop", 3);
            Ui.Run(() => { byte[] r = (byte[])Ui.Field(Item(f, "TCPClientList", 1), "Reserved"); r[0] = 7; r[1] = 9; });
            Click(f, "toolStripButton_AllExport");
            FileAnswer(f, "saveFileDialog_AllExport", file);
            Assert.Equal("导出配置成功！请妥善保存配置文件。", Ui.Answer());
            Assert.Equal(6020, new FileInfo(file).Length);
            Set(f, "textBox_MBPort", "1234");
            Pick(f, "comboBox_PLCType", 3);
            Pick(f, "comboBox_StaAES", 0);
            Pick(f, "comboBox_APAES", 0);
            Pick(f, "comboBox_ExterBusStop", 0);
            Ui.Run(() => { byte[] r = (byte[])Ui.Field(Item(f, "TCPClientList", 1), "Reserved"); r[0] = 0; r[1] = 0; });
            Click(f, "toolStripButton_AllImport");
            Assert.Equal("确定要导入外部配置参数？请确保当前配置已经妥善保存。", Ui.Answer());
            FileAnswer(f, "openFileDialog_AllImport", file);
            Assert.Equal("导入的配置文件成功，请点击“下载参数”，下载到模块中！", Ui.Answer());
            Assert.Equal(new[] { "502", "S7-300" }, new[] { Text(f, "textBox_MBPort"), Text(f, "comboBox_PLCType") });
            Assert.Equal(2, Index(f, "comboBox_StaAES"));
            Assert.Equal(3, Index(f, "comboBox_APAES"));
            Assert.Equal(3, Index(f, "comboBox_ExterBusStop"));
            Assert.Equal(new byte[] { 7, 9 }, (byte[])Ui.Field(Item(f, "TCPClientList", 1), "Reserved"));
            Ui.Close(f);
            File.Delete(file);
        }

        [Fact]
        public void TreeNodesShowTheirPagesAndBusFunctionNeedsPlus2()
        {
            FormS_ParaConfig f = Open(main, S7P);
            TreeView tree = C<TreeView>(f, "treeView1");
            Func<int, string, bool> shows = (node, page) => Ui.Run(() => { tree.SelectedNode = tree.Nodes[node]; return C<Control>(f, page).Visible; });
            Assert.True(shows(1, "tabControl_EthParaConfig"));
            Assert.True(shows(2, "panel1"));
            Assert.Equal(4, Ui.Run(() => C<DataGridView>(f, "dataGridView_Modbus").Rows.Count));
            Assert.True(shows(0, "tabControl_BusParaConfig"));
            Ui.Post(() => tree.SelectedNode = tree.Nodes[4]);
            Assert.Equal("非S7300PLUS版本无法进行Modbus主站命令配置", Ui.Answer());
            Ui.Until(() => Ui.Run(() => tree.SelectedNode == tree.Nodes[0]));
            Ui.Post(() => C<ComboBox>(f, "comboBox_ExterBusFuncSelect").SelectedIndex = 1);
            Assert.Equal("非S7300PLUS版本无法使用Modbus主从站功能", Ui.Answer());
            Ui.Until(() => Index(f, "comboBox_ExterBusFuncSelect") == 0);
            Assert.False(Ui.Run(() => C<NumericUpDown>(f, "numericUpDown_ExtBusSynTime").Enabled));
            Ui.Close(f);
            f = Open(main, S7M);
            tree = C<TreeView>(f, "treeView1");
            Pick(f, "comboBox_ExterBusFuncSelect", 2);
            Assert.True(Ui.Run(() => C<NumericUpDown>(f, "numericUpDown_ExtBusSynTime").Enabled));
            Assert.True(shows(4, "panel_MBMasterCommand"));
            Assert.True(Ui.NoMessageBox());
            Ui.Close(f);
        }

        [Fact]
        public void ExternalBusBaudCodesMapBothWays()
        {
            byte[] codes = { 10, 11, 12, 0, 1, 2, 3, 4, 13, 14, 15, 5, 16 };
            using (UdpClient device = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.1"), 0)))
            {
                FormS_ParaConfig f = Open(main, S7P);
                UdpClient udp = C<UdpClient>(f, "udp");
                //设备的应答：窗口自己的下载包改成读应答
                Func<byte, int> answer = code =>
                {
                    byte[] r = (byte[])C<byte[]>(f, "DownParaConfig_Basic_Command").Clone();
                    r[0] = 0xff; r[1] = 0x00; r[6] = 0x52; r[49] = code;
                    Pick(f, "comboBox_ExterBusBaud", -1);
                    udp.BeginReceive(res => Ui.Call(f, "ReceiveCallback_Up", res), null);
                    device.Send(r, r.Length, (IPEndPoint)udp.Client.LocalEndPoint);
                    Ui.Until(() => Index(f, "comboBox_ExterBusBaud") != -1);
                    return Index(f, "comboBox_ExterBusBaud");
                };
                for (int i = 0; i < 13; i++)
                {
                    Pick(f, "comboBox_ExterBusBaud", i);
                    Ui.Run(() => Ui.Call(f, "Para_Load_Basic"));
                    Assert.Equal(codes[i], C<byte[]>(f, "DownParaConfig_Basic_Command")[49]);
                    Assert.Equal(i, answer(codes[i]));
                }
                //未知代码：索引3（代码0）
                Assert.Equal(3, answer(7));
                Ui.Close(f);
            }
        }

        [Fact]
        public void MapCheckRefusesOverlapWithinOneType()
        {
            FormS_ParaConfig f = Bare(1);
            Func<uint[][], uint> check = blocks =>
            {
                Ui.Run(() =>
                {
                    SetField(f, "ID_Counter", 0u);
                    for (int i = 0; i < blocks.Length; i++) Ui.Call(f, "MBMapTable_Add", (uint)i, blocks[i][0], blocks[i][1], blocks[i][2], 0x83u, 0u, 0u);
                });
                return (uint)Ui.Call(f, "MBMapTable_Check");
            };
            Assert.Equal(1u, check(new[] { new uint[] { 3, 0, 99 }, new uint[] { 3, 100, 200 } }));
            Assert.Equal(0u, check(new[] { new uint[] { 3, 0, 99 }, new uint[] { 3, 99, 200 } }));
            Assert.Equal(1u, check(new[] { new uint[] { 0, 0, 99 }, new uint[] { 3, 0, 99 } }));
            Assert.Equal(0u, check(new[] { new uint[] { 2, 0, 99 }, new uint[] { 2, 200, 300 }, new uint[] { 2, 150, 250 } }));
            Ui.Run(() => { C<UdpClient>(f, "udp").Close(); f.Dispose(); });
        }

        [Fact]
        public void ClientAndMasterPacketsAreLaidOutByteForByte()
        {
            FormS_ParaConfig f = Bare(2);
            SetItem(f, "TCPClientList", 5, "TCPClient_Existence,Client_ID,Link_Type,Remote_IP,Remote_Port,Link_TimeOut,Local_TSAP,Remote_TSAP,Command_Counter,ProtoType,LocalNetif",
                (byte)0, 5u, 1u, "10.1.2.3", 502u, 3000u, 0x102u, 0x201u, 2u, 1u, 1u);
            Array commands = (Array)Ui.Field(Item(f, "TCPClientList", 5), "CommandList");
            object cmd = commands.GetValue(1);
            uint[] v = { 1, 1, 4, 2, 0x1234, 2, 0x84, 300, 0x5678, 7, 3, 3, 0x9a, 0xbcde, 6 };
            string[] n = "Command_ID,Direction,Transfer_Cnt,Transfer_Type,Transfer_TimeOut,Local_PLCAddr,Local_DataArea,Local_DBNo,Local_ByteOffset,Local_BitOffset,Remote_PLCAddr,Remote_DataArea,Remote_DBNo,Remote_ByteOffset,Remote_BitOffset".Split(',');
            for (int k = 0; k < n.Length; k++) cmd.GetType().GetField(n[k]).SetValue(cmd, v[k]);
            commands.SetValue(cmd, 1);
            Ui.Call(f, "Para_Load_TCPClient", 5u);
            byte[] c = C<byte[]>(f, "DownParaConfig_TCPClient_Command");
            Assert.Equal(new byte[] { 0x00, 0xff, 0x01, 0xfc, 0x53, 0x12, 0x53, 5, 0, 5, 1, 10, 1, 2, 3, 0x01, 0xf6, 0x0b, 0xb8, 0x01, 0x02, 0x02, 0x01, 2, 0x4d, 1, 0, 0 }, c.Take(28));
            Assert.Equal(new byte[] { 1, 1, 4, 2, 0x12, 0x34, 2, 0x84, 0x01, 0x2c, 0x56, 0x78, 7, 3, 3, 0x00, 0x9a, 0xbc, 0xde, 6 }, c.Skip(48).Take(20));
            //S7协议：0xff
            SetItem(f, "TCPClientList", 5, "ProtoType", 0u);
            Ui.Call(f, "Para_Load_TCPClient", 5u);
            Assert.Equal(0xff, c[24]);

            SetItem(f, "MBMasterCommandList", 71, "Command_ID,Direction,Transfer_Cnt,Transfer_Type,Transfer_TimeOut,S7_PLCAddr,S7_DataArea,S7_DBNo,S7_ByteOffset,S7_BitOffset,MB_StaAddr,MB_DataArea,MB_Offset",
                71u, 1u, 8u, 1u, 0x0203u, 2u, 0x84u, 0x0405u, 0x0607u, 3u, 17u, 3u, 0x0809u);
            SetField(f, "MBCommand_Counter", 72u);
            Ui.Call(f, "Para_Load_MBCommand");
            byte[] m = C<byte[]>(f, "DownParaConfig_MBMaster_Command");
            Assert.Equal(1232, m.Length);
            Assert.Equal(new byte[] { 0x00, 0xff, 0x04, 0xd0, 0x53, 0x13, 0x53, 72 }, m.Take(8));
            Assert.Equal(new byte[] { 71, 1, 8, 1, 0x02, 0x03, 2, 0x84, 0x04, 0x05, 0x06, 0x07, 3, 17, 3, 0x08, 0x09 }, m.Skip(8 + 71 * 17));
            Ui.Run(() => { C<UdpClient>(f, "udp").Close(); f.Dispose(); });
        }

        [Fact]
        public void ImportsApplyOnlyBlocksWithTheirHeader()
        {
            string file = Path.GetTempFileName();
            FormS_ParaConfig f = Open(main, S7P);
            //映射表文件：长度字节不是 01 4c
            byte[] map = new byte[392];
            Array.Copy(new byte[] { 0x00, 0xff, 0x01, 0x88, 0x53, 0x00, 0x53, 0x01, 0, 3, 0, 0, 0, 9, 0x83 }, map, 15);
            File.WriteAllBytes(file, map);
            Click(f, "toolStripButton_MBImport");
            Assert.Equal("确定要导入外部Modbus映射表？请确保当前配置已经妥善保存。", Ui.Answer());
            FileAnswer(f, "openFileDialog_MBImport", file);
            Assert.Equal("导入的Modbus映射表配置文件不能识别！", Ui.Answer());
            Assert.Equal(4u, Ui.Field(f, "ID_Counter"));
            //Modbus主站文件：命令字节不是 13
            File.WriteAllBytes(file, new byte[] { 0x00, 0xff, 0x04, 0xd0, 0x53, 0x12, 0x53, 0x01 }.Concat(new byte[1224]).ToArray());
            Click(f, "toolStripButton_MBMImport");
            Assert.Equal("确定要导入外部Modbus主站命令表？请确保当前配置已经妥善保存。", Ui.Answer());
            FileAnswer(f, "openFileDialog_MBMImport", file);
            Assert.Equal("导入的Modbus主站命令表配置文件不能识别！", Ui.Answer());
            //全部配置：只有映射表块的头对，只导入映射表
            byte[] all = new byte[6020];
            map[3] = 0x4c;
            Array.Copy(map, 0, all, 332, 392);
            all[36] = 0x04; all[37] = 0xd2;
            File.WriteAllBytes(file, all);
            Click(f, "toolStripButton_AllImport");
            Ui.Answer();
            FileAnswer(f, "openFileDialog_AllImport", file);
            Assert.Equal("导入的配置文件成功，请点击“下载参数”，下载到模块中！", Ui.Answer());
            Assert.Equal(1u, Ui.Field(f, "ID_Counter"));
            Assert.Equal("102", Text(f, "textBox_ServerPort"));
            Ui.Close(f);
            File.Delete(file);
        }
    }

    //改变设备的用例：各自启动替身
    public class S7ParaConfigDeviceTests
    {
        [Fact]
        public void DownloadIsKeptAndReadBack()
        {
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                FormS_ParaConfig f = Open(main, S7M);
                Set(f, "ipTextBox_IP", "127.0.0.23");
                Set(f, "textBox_ServerPort", "1102");
                Set(f, "textBox_MBPort", "1502");
                Pick(f, "comboBox_BusBaud", 2);
                Pick(f, "comboBox_ExterBusFuncSelect", 1);
                Pick(f, "comboBox_ExterBusBaud", 12);
                Pick(f, "comboBox_ExterBusStop", 3);
                Ui.Run(() => Ui.Call(f, "MBMasterCommandConfig", 0u, 0u, 1u, 4u, 2u, 500u, 2u, 0x84u, 5u, 10u, 0u, 1u, 3u, 100u));
                Ui.Run(() => Ui.Call(f, "ConfigNode", 2u, "127.0.0.50", 502u, 3000u, 0x102u, 0x201u, 1u, 0u));
                Ui.Run(() => Ui.Call(f, "ClientCommandConfig", 0u, 0u, 0u, 2u, 2u, 800u, 2u, 0x84u, 1u, 4u, 0u, 1u, 3u, 0u, 20u, 0u));
                int[] threads = Ui.Threads(f, h => C<Button>(f, "button_DownPara").EnabledChanged += h);
                Click(f, "button_DownPara");
                Assert.Equal("配置参数下载成功！模块将重启，请等待模块重启后上载参数！", Ui.Answer());
                Assert.Equal(0, threads[1]);
                Ui.Until(() => !Ui.OpenForms().Contains(f), 5000, "window stays");
                //设备换到新地址：重新搜索后打开
                ListView list = Ui.Field<ListView>(main, "listView_Main");
                Ui.Run(() => list.Items.Clear());
                Ui.Run(() => Ui.Field<ToolStripSplitButton>(main, "toolStripSplitButton_Search").PerformButtonClick());
                Ui.Until(() => Ui.Run(() => list.Items.Cast<ListViewItem>().Any(i => i.SubItems[7].Text == "127.0.0.23")));
                f = Open(main, "127.0.0.23");
                Assert.Equal(new[] { "127.0.0.23", "1102", "1502", "45.45K", "Modbus主站", "230400", "0.5" },
                    new[] { "ipTextBox_IP", "textBox_ServerPort", "textBox_MBPort", "comboBox_BusBaud", "comboBox_ExterBusFuncSelect", "comboBox_ExterBusBaud", "comboBox_ExterBusStop" }.Select(n => Text(f, n)));
                Assert.Equal(1u, Ui.Field(f, "MBCommand_Counter"));
                Assert.Equal(100u, Ui.Field(Item(f, "MBMasterCommandList", 0), "MB_Offset"));
                object client = Item(f, "TCPClientList", 2);
                Assert.Equal((byte)0, Ui.Field(client, "TCPClient_Existence"));
                Assert.Equal("127.0.0.50", Ui.Field(client, "Remote_IP"));
                Assert.Equal(1u, Ui.Field(client, "Command_Counter"));
                Assert.Equal(20u, Ui.Field(((Array)Ui.Field(client, "CommandList")).GetValue(0), "Remote_ByteOffset"));
                Ui.Close(f);
                Ui.Close(main);
            }
        }

        [Fact]
        public void StoppedDeviceFailsReadAndWrite()
        {
            using (StandIn device = new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                device.Stop();
                FormS_ParaConfig f = Open(main, S7, false);
                int[] threads = Ui.Threads(f, h => { C<Button>(f, "button_ParaUp").EnabledChanged += h; C<Button>(f, "button_DownPara").EnabledChanged += h; });
                Assert.Equal("读取设备配置参数失败！", Ui.Answer(DialogResult.OK, 6000));
                Click(f, "button_DownPara");
                Assert.Equal("写入设备参数超时！请重试", Ui.Answer(DialogResult.OK, 6000));
                //超时在界面线程上处理
                Assert.Equal(0, threads[1]);
                Ui.Close(f);
                Ui.Close(main);
            }
        }
    }
}
