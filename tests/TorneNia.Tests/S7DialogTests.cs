using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TorneNia.Tests
{
    //S7设置窗口的对话框：映射块、地址查询、自动映射、客户机、客户机命令、Modbus主站命令；及映射的规则
    public class S7DialogTests
    {
        const string S7 = "127.0.0.11", S7P = "127.0.0.12", S7M = "127.0.0.13";
        static readonly MouseEventArgs Mouse = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        const string Grid = "dataGridView_Modbus";
        static readonly string[] MapFields = { "MBType", "StartAddr", "EndAddr", "Area", "DBNo", "Offset" };

        static FormS_ParaConfig Open(MainForm main, string ip) { return S7ParaConfigTests.Open(main, ip); }

        static T C<T>(object o, string name) { return Ui.Field<T>(o, name); }

        //调用处理函数，不等待（它可能打开模态窗口）
        static void Do(Form f, string handler, EventArgs e = null) { Ui.Post(() => Ui.Call(f, handler, null, e ?? EventArgs.Empty)); }

        static T Dialog<T>(Form f, string handler, EventArgs e = null) where T : Form
        {
            Do(f, handler, e);
            return Ui.WaitForm<T>();
        }

        //对话框的输入控件，按名字的后半找（"MBType" 即 comboBox_MBType）
        static object Ctl(Form d, string key)
        {
            return d.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).First(x => x.Name.EndsWith("_" + key) && !x.Name.StartsWith("label")).GetValue(d);
        }

        //填对话框：名字、值成对；int 选组合框项，decimal 设数值框，string 填文字
        static void Fill(Form d, params object[] pairs)
        {
            Ui.Run(() =>
            {
                for (int i = 0; i < pairs.Length; i += 2)
                {
                    object c = Ctl(d, (string)pairs[i]), v = pairs[i + 1];
                    if (v is int) ((ComboBox)c).SelectedIndex = (int)v;
                    else if (v is decimal) ((NumericUpDown)c).Value = (decimal)v;
                    else ((Control)c).Text = (string)v;
                }
            });
        }

        static object[] Read(Form d, params string[] names)
        {
            return Ui.Run(() => names.Select(n =>
            {
                object c = Ctl(d, n);
                return c is ComboBox ? ((ComboBox)c).SelectedIndex : c is NumericUpDown ? (object)((NumericUpDown)c).Value : ((Control)c).Text;
            }).ToArray());
        }

        static void Ok(Form d, string button = "button_OK") { Ui.Post(() => C<Button>(d, button).PerformClick()); }
        static void Closed(Form d) { Ui.Until(() => !Ui.OpenForms().Contains(d), 5000, "dialog stays"); }
        static void Done(Form d) { Ok(d); Closed(d); }

        static string[][] Rows(Form f, string grid)
        {
            return Ui.Run(() => C<DataGridView>(f, grid).Rows.Cast<DataGridViewRow>()
                .Select(r => Enumerable.Range(0, 5).Where(i => i < r.Cells.Count).Select(i => Convert.ToString(r.Cells[i].Value)).ToArray()).ToArray());
        }

        static void Current(Form f, string grid, int row)
        {
            Ui.Run(() => { DataGridView g = C<DataGridView>(f, grid); g.CurrentCell = g.Rows[row].Cells[0]; });
        }

        static void Node(Form f, string text)
        {
            Ui.Run(() => { TreeView t = C<TreeView>(f, "treeView1"); t.SelectedNode = t.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).First(n => n.Text == text); });
        }

        static string[] Clients(Form f) { return Ui.Run(() => C<TreeView>(f, "treeView1").Nodes[3].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()); }

        //按路径读字段，如 "TCPClientList[0].Command_Counter"；不经界面线程
        static object Get(object o, string path)
        {
            foreach (string part in path.Split('.'))
            {
                int b = part.IndexOf('[');
                o = Ui.Field(o, b < 0 ? part : part.Substring(0, b));
                if (b >= 0) o = ((Array)o).GetValue(int.Parse(part.Substring(b + 1, part.Length - b - 2)));
            }
            return o;
        }

        //消息框回答后等处理函数做完：看它改的字段（这时调用界面线程会扰乱消息框刚结束的消息循环）
        static void Wait(object f, string path, object value) { Ui.Until(() => value.Equals(Get(f, path)), 3000, path); }

        //一项的字段（默认全部），逗号相连
        static string Dump(object item, string names = null)
        {
            return string.Join(",", (names == null ? item.GetType().GetFields() : names.Split(',').Select(n => item.GetType().GetField(n))).Select(x => Convert.ToString(x.GetValue(item))));
        }

        [Fact]
        public void MapBlocksThroughTheirDialogs()
        {
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                FormS_ParaConfig f = Open(main, S7P);
                Node(f, "Modbus映射表");
                //新建：下一个ID，类型0、0~65535、I区；格式错误的地址被拒
                FormS7_MBConfig d = Dialog<FormS7_MBConfig>(f, "toolStripButton_CreatMBMap_Click");
                Assert.Equal(new object[] { 0, "0", "65535", 0, 0m, 0m }, Read(d, MapFields));
                Fill(d, "MBType", 3, "StartAddr", "1O0", "EndAddr", "109", "Area", 3, "DBNo", 5m, "Offset", 20m);
                Ok(d);
                Assert.Equal("地址格式错误，请输入0–65535的数字！", Ui.Answer());
                Fill(d, "StartAddr", "100");
                Done(d);
                Assert.Equal(new[] { "4", "HoldingRegsiter:100~109", "S7:DB5.DBW20~38" }, Rows(f, Grid)[4]);
                //编辑按钮：显示所选块，改区
                Current(f, Grid, 4);
                d = Dialog<FormS7_MBConfig>(f, "toolStripButton_EditMBMap_Click");
                Assert.Equal(new object[] { 3, "100", "109", 3, 5m, 20m }, Read(d, MapFields));
                Fill(d, "Area", 2);
                Done(d);
                Assert.Equal("S7:MW20~38", Rows(f, Grid)[4][2]);
                //双击编辑
                Current(f, Grid, 1);
                d = Dialog<FormS7_MBConfig>(f, "dataGridView_Modbus_DoubleClick");
                Fill(d, "EndAddr", "15");
                Done(d);
                Assert.Equal(new[] { "1", "InputCoil:0~15", "S7:I0.0~1.7" }, Rows(f, Grid)[1]);
                //删除中间一块（全范围的保持寄存器块）：后面的前移，ID仍连续
                Current(f, Grid, 3);
                Do(f, "toolStripButton_DeletMBMap_Click");
                Assert.Equal("确定删除该Modbus映射块吗？", Ui.Answer());
                Wait(f, "ID_Counter", 4u);
                Assert.Equal(new[] { "3", "HoldingRegsiter:100~109" }, Rows(f, Grid)[3].Take(2));
                //查询：寄存器按字节地址；结果留在窗口里
                FormS7_MBMapQuery q = Dialog<FormS7_MBMapQuery>(f, "toolStripButton_Query_Click");
                Fill(q, "MBType", 3, "Area", 2, "S7Addr", "24.1");
                Ok(q, "button_Query");
                Assert.Equal("S7地址格式错误，请输入字节地址，如10！", Ui.Answer());
                Fill(q, "S7Addr", "24");
                Assert.Equal("Modbus地址：400103", Ui.Run(() => { C<Button>(q, "button_Query").PerformClick(); return C<Label>(q, "label_Result").Text; }));
                Ui.Close(q);
                //自动映射：已映射的点报告，未映射的点在已有块之后新建块
                FormS7_AutoMBMap a = Dialog<FormS7_AutoMBMap>(f, "toolStripButton_AutoAddMBMap_Click");
                Fill(a, "MBType", 3, "Area", 2, "Byte", "26");
                Ok(a);
                Assert.Equal("该项已经映射！", Ui.Answer());
                Closed(a);
                a = Dialog<FormS7_AutoMBMap>(f, "toolStripButton_AutoAddMBMap_Click");
                Fill(a, "MBType", 3, "Area", 1, "Byte", "");
                Ok(a);
                Assert.Equal("地址格式错误，请输入0–65535的数字！", Ui.Answer());
                Fill(a, "Byte", "40");
                Ok(a);
                Assert.Equal("映射成功！映射地址为400256!", Ui.Answer());
                Closed(a);
                Wait(f, "ID_Counter", 5u);
                Assert.Equal(new[] { "4", "HoldingRegsiter:235~359", "S7:QW0~248" }, Rows(f, Grid)[4]);
                //默认映射
                Do(f, "toolStripButton_DefaultMBMap_Click");
                Assert.Equal("确定使用默认的Modbus映射表吗？", Ui.Answer());
                Wait(f, "ID_Counter", 4u);
                Assert.Equal(new[] { "3", "HoldingRegsiter:0~65535", "S7:DB1.DBW0~131070" }, Rows(f, Grid).Last());
                //32块满后新建被拒
                Ui.Run(() => { for (uint i = 4; i < 32; i++) Ui.Call(f, "SetOnceMBMap", i, 2u, i * 10, i * 10 + 9, 0x83u, 0u, i * 20); });
                Do(f, "toolStripButton_CreatMBMap_Click");
                Assert.Equal("最多只能建立32条映射关系！", Ui.Answer());
                Assert.Equal(32, Rows(f, Grid).Length);
                Ui.Close(f);
                Ui.Close(main);
            }
        }

        [Fact]
        public void ClientsAndTheirCommandsThroughTheDialogs()
        {
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                FormS_ParaConfig f = Open(main, S7);
                Do(f, "toolStripMenuItem_ClientCreat_MouseDown", Mouse);
                Assert.Equal("非PLUS版本无法建立客户机", Ui.Answer());
                Ui.Close(f);
                f = Open(main, S7M);
                //新建客户机：格式错误的地址被拒；WiFi设备可选本地接口
                FormS7_TCPClient c = Dialog<FormS7_TCPClient>(f, "toolStripMenuItem_ClientCreat_MouseDown", Mouse);
                Assert.True(Ui.Run(() => C<ComboBox>(c, "comboBox_LocalNetif").Visible));
                Fill(c, "RemoteIP", "127.0.0.300");
                Ok(c);
                Assert.Equal("IP地址格式错误！", Ui.Answer());
                Fill(c, "RemoteIP", "127.0.0.11", "RemotePort", 502m, "ProtoType", 1, "LocalNetif", 1);
                Done(c);
                Assert.Equal(new[] { "客户机0" }, Clients(f));
                //配置：右键菜单显示其值
                c = Dialog<FormS7_TCPClient>(f, "toolStripMenuItem_ClientConfig_MouseDown", Mouse);
                Assert.Equal(new object[] { "127.0.0.11", 502m, 258m, 1, 1 }, Read(c, "RemoteIP", "RemotePort", "RemoteTSAP", "ProtoType", "LocalNetif"));
                Fill(c, "RemotePort", 503m);
                Done(c);
                Assert.Equal("-->ModbusTCP--127.0.0.11:503", Ui.Run(() => C<ToolStripLabel>(f, "toolStripLabel_ClientMsg").Text));
                //命令：ModbusTCP 客户机的远程区是读功能码
                FormS7_ClientCommand m = Dialog<FormS7_ClientCommand>(f, "toolStripButton_CreateCommand_Click");
                Assert.Equal(new[] { "01 读线圈", "02 读离散输入", "03 读保持寄存器", "04 读输入寄存器" }, Ui.Run(() => C<ComboBox>(m, "comboBox_RemoteArea").Items.Cast<string>().ToArray()));
                Fill(m, "TransferCnt", 4m, "LocalByte", "10", "RemotePLCAddr", 1m, "RemoteArea", 2, "RemoteByte", "100");
                Done(m);
                Assert.Equal(new[] { "0", "S7:2:DB1.DBW10~16", "<==", "Modbus:1:HoldingRegsiter:100~106", "1000mS" }, Rows(f, "dataGridView_TCPClient")[0]);
                m = Dialog<FormS7_ClientCommand>(f, "toolStripButton_CreateCommand_Click");
                Fill(m, "TransferType", 0, "LocalArea", 2, "LocalByte", "3", "LocalBit", 5m, "RemoteArea", 3, "RemoteByte", "x");
                Ok(m);
                Assert.Equal("地址格式错误，请输入0–65535的数字！", Ui.Answer());
                Fill(m, "RemoteByte", "7");
                Done(m);
                //编辑：按钮与双击打开所选命令，显示其值；编辑不加条数
                Current(f, "dataGridView_TCPClient", 1);
                m = Dialog<FormS7_ClientCommand>(f, "toolStripButton_EditCommand_Click");
                Assert.Equal(new object[] { 0, 2, "3", 5m, 3, "7" }, Read(m, "TransferType", "LocalArea", "LocalByte", "LocalBit", "RemoteArea", "RemoteByte"));
                Fill(m, "TimeOut", 500m);
                Done(m);
                Current(f, "dataGridView_TCPClient", 0);
                m = Dialog<FormS7_ClientCommand>(f, "dataGridView_TCPClient_DoubleClick");
                Fill(m, "Direction", 1);
                Done(m);
                string[][] rows = Rows(f, "dataGridView_TCPClient");
                Assert.Equal(new[] { "==>", "S7:2:M3.5", "500mS" }, new[] { rows[0][2], rows[1][1], rows[1][4] });
                //删去第一条：后一条前移，ID为0
                Current(f, "dataGridView_TCPClient", 0);
                Do(f, "toolStripButton_DeletCommand_Click");
                Assert.Equal("确定删除该项配置命令吗？", Ui.Answer());
                Wait(f, "TCPClientList[0].Command_Counter", 1u);
                Assert.Equal(new[] { "0", "S7:2:M3.5" }, Rows(f, "dataGridView_TCPClient").Single().Take(2));
                //删除客户机（右键先选中其节点）
                Node(f, "客户机0");
                Do(f, "toolStripMenuItem_ClientDelet_MouseDown", Mouse);
                Assert.Equal("确定删除这个客户机吗？", Ui.Answer());
                Wait(f, "TCPClientList[0].TCPClient_Existence", (byte)255);
                Assert.Empty(Clients(f));
                Ui.Close(f);
                Ui.Close(main);
            }
        }

        [Fact]
        public void MasterCommandsThroughTheDialog()
        {
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                FormS_ParaConfig f = Open(main, S7M);
                Node(f, "Modbus主站");
                FormS7_MBCommand m = Dialog<FormS7_MBCommand>(f, "toolStripButton_MBCommandCreate_Click");
                Fill(m, "TransferCnt", 2m, "MBStaAddr", 2m, "S7Byte", "30", "MBOffset", "1x");
                Ok(m);
                Assert.Equal("地址格式错误，请输入0–65535的数字！", Ui.Answer());
                Fill(m, "MBOffset", "10");
                Done(m);
                Assert.Equal(new[] { "0", "S7:2:DB1.DBW30~32", "<==", "Modbus:2:HoldingRegsiter:10~11", "1000mS" }, Rows(f, "dataGridView_MBMasterCommand")[0]);
                m = Dialog<FormS7_MBCommand>(f, "toolStripButton_MBCommandCreate_Click");
                Fill(m, "TransferType", 1, "S7Area", 1, "S7Byte", "4", "MBArea", 0, "MBOffset", "16");
                Done(m);
                //编辑：按钮与双击显示所选命令
                Current(f, "dataGridView_MBMasterCommand", 1);
                m = Dialog<FormS7_MBCommand>(f, "toolStripButton_MBCommandEdit_Click");
                Assert.Equal(new object[] { 1, 1, "4", 0, "16" }, Read(m, "TransferType", "S7Area", "S7Byte", "MBArea", "MBOffset"));
                Fill(m, "Direction", 1);
                Done(m);
                Current(f, "dataGridView_MBMasterCommand", 0);
                m = Dialog<FormS7_MBCommand>(f, "dataGridView_MBMasterCommand_DoubleClick");
                Fill(m, "TimeOut", 300m);
                Done(m);
                string[][] rows = Rows(f, "dataGridView_MBMasterCommand");
                Assert.Equal(new[] { "300mS", "S7:2:QB4 ", "==>", "Modbus:1:Coil:16~23" }, new[] { rows[0][4], rows[1][1], rows[1][2], rows[1][3] });
                //删去第一条：后一条前移，ID为0
                Current(f, "dataGridView_MBMasterCommand", 0);
                Do(f, "toolStripButton_MBCommandDelet_Click");
                Assert.Equal("确定删除该项配置命令吗？", Ui.Answer());
                Wait(f, "MBCommand_Counter", 1u);
                Assert.Equal(new[] { "0", "S7:2:QB4 " }, Rows(f, "dataGridView_MBMasterCommand").Single().Take(2));
                Ui.Close(f);
                Ui.Close(main);
            }
        }

        [Fact]
        public void WhatTheDialogsSetIsDownloadedAndReadBack()
        {
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                FormS_ParaConfig f = Open(main, S7M);
                Node(f, "Modbus映射表");
                Current(f, Grid, 3);
                Form d = Dialog<FormS7_MBConfig>(f, "toolStripButton_EditMBMap_Click");
                Fill(d, "Offset", 70000m);
                Done(d);
                d = Dialog<FormS7_TCPClient>(f, "toolStripMenuItem_ClientCreat_MouseDown", Mouse);
                Fill(d, "RemoteIP", "127.0.0.11", "LocalTSAP", 513m, "ProtoType", 1, "LocalNetif", 1);
                Done(d);
                d = Dialog<FormS7_ClientCommand>(f, "toolStripButton_CreateCommand_Click");
                Fill(d, "Direction", 1, "TransferType", 1, "LocalArea", 2, "RemoteArea", 3);
                Done(d);
                Node(f, "Modbus主站");
                d = Dialog<FormS7_MBCommand>(f, "toolStripButton_MBCommandCreate_Click");
                Fill(d, "Direction", 1, "S7Area", 8, "S7Bit", 7m, "MBArea", 2);
                Done(d);
                Do(f, "button_DownPara_Click");
                Assert.Equal("配置参数下载成功！模块将重启，请等待模块重启后上载参数！", Ui.Answer());
                Closed(f);
                f = Open(main, S7M);
                Assert.Equal("3,3,0,65535,132,1,70000", Dump(Get(f, "MBMap_Table[3]")));
                Assert.Equal("127.0.0.11,102,1000,513,258,1,1,1", Dump(Get(f, "TCPClientList[0]"), "Remote_IP,Remote_Port,Link_TimeOut,Local_TSAP,Remote_TSAP,ProtoType,LocalNetif,Command_Counter"));
                Assert.Equal("0,1,1,1,1000,2,131,1,0,0,2,4,1,0,0", Dump(Get(f, "TCPClientList[0].CommandList[0]")));
                Assert.Equal("0,1,1,2,1000,2,128,1,0,7,1,2,0", Dump(Get(f, "MBMasterCommandList[0]")));
                Ui.Close(f);
                Ui.Close(main);
            }
        }

        //工具栏导出/导入：导入先确认；Mono 的文件对话框里填文件名并确定；返回结果消息
        static string Through(Form f, string button, string dialog, string path)
        {
            S7ParaConfigTests.Click(f, button);
            if (dialog.StartsWith("open")) Assert.StartsWith("确定要导入外部", Ui.Answer());
            FileDialog fd = C<FileDialog>(f, dialog);
            Form box = null;
            Ui.Until(() => (box = Ui.OpenForms().FirstOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible)) != null, 5000, "no file dialog");
            box.Invoke((Action)(() => { C<ComboBox>(fd, "fileNameComboBox").Text = path; C<Button>(fd, "openSaveButton").PerformClick(); }));
            Ui.Until(() => !Ui.OpenForms().Contains(box), 5000, "file dialog stays");
            return Ui.Answer();
        }

        [Fact]
        public void MapClientsAndMasterExportChangeImportBack()
        {
            string b = Path.Combine(Path.GetTempPath(), "s7-" + Guid.NewGuid().ToString("N")), map = b + "map.bin", cl = b + "c.bin", mm = b + "m.bin";
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                FormS_ParaConfig f = Open(main, S7M);
                //映射表：导出读到的4块，改块3的偏移，导入
                Node(f, "Modbus映射表");
                string[][] blocks = Rows(f, Grid);
                Assert.Equal("导出Modbus映射表成功！请妥善保存配置文件。", Through(f, "toolStripButton_MBExport", "saveFileDialog_MBExport", map));
                Assert.Equal(392, new FileInfo(map).Length);
                Current(f, Grid, 3);
                Form d = Dialog<FormS7_MBConfig>(f, "toolStripButton_EditMBMap_Click");
                Fill(d, "Offset", 70000m);
                Done(d);
                Assert.NotEqual(blocks, Rows(f, Grid));
                Assert.Equal("导入的Modbus映射表配置文件成功，请点击“下载参数”，下载到模块中！", Through(f, "toolStripButton_MBImport", "openFileDialog_MBImport", map));
                Assert.Equal(blocks, Rows(f, Grid));
                Assert.Equal(4u, Get(f, "ID_Counter"));
                //删掉一块再导出：文件里不再有它
                Current(f, Grid, 3);
                Do(f, "toolStripButton_DeletMBMap_Click");
                Assert.Equal("确定删除该Modbus映射块吗？", Ui.Answer());
                Wait(f, "ID_Counter", 3u);
                Through(f, "toolStripButton_MBExport", "saveFileDialog_MBExport", b + "map3.bin");
                Assert.Equal(new byte[12], File.ReadAllBytes(b + "map3.bin").Skip(8 + 3 * 12).Take(12));
                File.Delete(b + "map3.bin");
                //客户机：新建一个带一条命令，导出，改端口与命令超时，导入
                d = Dialog<FormS7_TCPClient>(f, "toolStripMenuItem_ClientCreat_MouseDown", Mouse);
                Fill(d, "RemoteIP", "127.0.0.11", "RemotePort", 503m);
                Done(d);
                d = Dialog<FormS7_ClientCommand>(f, "toolStripButton_CreateCommand_Click");
                Fill(d, "LocalByte", "10", "RemoteByte", "20");
                Done(d);
                const string Fields = "TCPClient_Existence,Remote_IP,Remote_Port,Link_TimeOut,Local_TSAP,Remote_TSAP,ProtoType,LocalNetif,Command_Counter";
                string client = Dump(Get(f, "TCPClientList[0]"), Fields), command = Dump(Get(f, "TCPClientList[0].CommandList[0]"));
                string[][] rows = Rows(f, "dataGridView_TCPClient");
                Assert.Equal("导出TCP客户端配置成功！请妥善保存配置文件。", Through(f, "toolStripButton_CExport", "saveFileDialog_CExport", cl));
                Assert.Equal(8 * 508, new FileInfo(cl).Length);
                d = Dialog<FormS7_TCPClient>(f, "toolStripMenuItem_ClientConfig_MouseDown", Mouse);
                Fill(d, "RemotePort", 600m);
                Done(d);
                Current(f, "dataGridView_TCPClient", 0);
                d = Dialog<FormS7_ClientCommand>(f, "toolStripButton_EditCommand_Click");
                Fill(d, "TimeOut", 500m);
                Done(d);
                Assert.NotEqual(client + command, Dump(Get(f, "TCPClientList[0]"), Fields) + Dump(Get(f, "TCPClientList[0].CommandList[0]")));
                Assert.Equal("导入的TCP客户端配置文件成功，请点击“下载参数”，下载到模块中！", Through(f, "toolStripButton_CImport", "openFileDialog_CImport", cl));
                Assert.Equal(new[] { client, command }, new[] { Dump(Get(f, "TCPClientList[0]"), Fields), Dump(Get(f, "TCPClientList[0].CommandList[0]")) });
                Assert.Equal(rows, Rows(f, "dataGridView_TCPClient"));
                Assert.Equal(new[] { "客户机0" }, Clients(f));
                //Modbus主站：新建一条命令，导出，改超时，导入
                Node(f, "Modbus主站");
                d = Dialog<FormS7_MBCommand>(f, "toolStripButton_MBCommandCreate_Click");
                Fill(d, "MBStaAddr", 2m, "S7Byte", "30", "MBOffset", "10");
                Done(d);
                string master = Dump(Get(f, "MBMasterCommandList[0]"));
                rows = Rows(f, "dataGridView_MBMasterCommand");
                Assert.Equal("导出Modbus主站命令表成功！请妥善保存配置文件。", Through(f, "toolStripButton_MBMExport", "saveFileDialog_MBMExport", mm));
                Assert.Equal(1232, new FileInfo(mm).Length);
                Current(f, "dataGridView_MBMasterCommand", 0);
                d = Dialog<FormS7_MBCommand>(f, "dataGridView_MBMasterCommand_DoubleClick");
                Fill(d, "TimeOut", 300m);
                Done(d);
                Assert.NotEqual(master, Dump(Get(f, "MBMasterCommandList[0]")));
                Assert.Equal("导入的Modbus主站命令表配置文件成功，请点击“下载参数”，下载到模块中！", Through(f, "toolStripButton_MBMImport", "openFileDialog_MBMImport", mm));
                Assert.Equal(master, Dump(Get(f, "MBMasterCommandList[0]")));
                Assert.Equal(rows, Rows(f, "dataGridView_MBMasterCommand"));
                Assert.Equal(1u, Get(f, "MBCommand_Counter"));
                Ui.Close(f);
                Ui.Close(main);
            }
            foreach (string file in new[] { map, cl, mm }) File.Delete(file);
        }

        //未显示的窗口（不读参数）上的映射规则；映射表由 MBMapTable_Add 直接填
        static FormS_ParaConfig Bare(params uint[][] blocks)
        {
            return Ui.Run(() =>
            {
                FormS_ParaConfig f = new FormS_ParaConfig(2, "西门子S7系列M", "127.0.0.99", "127.0.0.1");
                for (int i = 0; i < blocks.Length; i++) Ui.Call(f, "MBMapTable_Add", (uint)i, blocks[i][0], blocks[i][1], blocks[i][2], blocks[i][3], blocks[i][4], blocks[i][5]);
                return f;
            });
        }

        static uint Query(Form f, uint type, uint addr, uint area, uint db) { return Ui.Run(() => (uint)Ui.Call(f, "QueryOnceMBMap", type, addr, area, db)); }

        //AutoJoinPointMBMap 总要弹出一个消息框：返回其值与消息
        static Tuple<uint, string> Join(Form f, uint type, uint area, uint b, uint bit, uint db)
        {
            uint result = 0;
            Ui.Post(() => result = (uint)Ui.Call(f, "AutoJoinPointMBMap", type, area, b, bit, db));
            string text = Ui.Answer();
            Ui.Until(() => result != 0);
            return Tuple.Create(result, text);
        }

        [Fact]
        public void QueryAndAutoJoinCountBitsForBitTypesAndBytesForWordTypes()
        {
            //块：类型、起始、结束、区、DB、偏移
            FormS_ParaConfig f = Bare(new uint[] { 0, 100, 199, 0x82, 0, 2 }, new uint[] { 3, 0, 9, 0x84, 3, 10 }, new uint[] { 2, 50, 60, 0x83, 0, 0 }, new uint[] { 2, 70, 80, 0x83, 0, 0 });
            //位类型：Q2.3 是位地址19，块从Q2.0起
            Assert.Equal(104u, Query(f, 0, 2 * 8 + 3, 0x82, 0));
            Assert.Equal(0u, Query(f, 0, 15, 0x82, 0));
            Assert.Equal(0u, Query(f, 0, 16 + 100, 0x82, 0));
            //字类型：每个寄存器两个字节；DB区还要DB号相同，其他区不看DB号
            Assert.Equal(400003u, Query(f, 3, 14, 0x84, 3));
            Assert.Equal(0u, Query(f, 3, 14, 0x84, 4));
            Assert.Equal(0u, Query(f, 3, 8, 0x84, 3));
            //两块都覆盖时取表中后一块
            Assert.Equal(300071u, Query(f, 2, 0, 0x83, 9));
            //自动映射位类型：Q2.3 已在块0里；M1003.2 新建块，在同类型块的结束地址后 +2001~+4000，偏移对齐到250字节
            //（字类型的已映射与新块见 MapBlocksThroughTheirDialogs）
            Assert.Equal(Tuple.Create(104u, "该项已经映射！"), Join(f, 0, 0x82, 2, 3, 0));
            Assert.Equal(Tuple.Create(2227u, "映射成功！映射地址为002227!"), Join(f, 0, 0x83, 1003, 2, 0));
            Assert.Equal("4,0,2200,4199,131,0,1000", Dump(Get(f, "MBMap_Table[4]")));
            Ui.Run(() => f.Dispose());
        }
    }
}
