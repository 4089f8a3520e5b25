using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorneNia.Tests
{
    //S7设置窗口的对话框：映射块、地址查询、自动映射、客户机、客户机命令、Modbus主站命令；及映射的规则
    public class S7DialogTests
    {
        const string S7 = "127.0.0.11", S7P = "127.0.0.12", S7M = "127.0.0.13";
        static readonly MouseEventArgs Mouse = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        static readonly string[] MapFields = { "comboBox_MBType", "textBox_StartAddr", "textBox_EndAddr", "comboBox_Area", "numericUpDown_DBNo", "numericUpDown_Offset" };

        //主窗口选中设备，点“修改设备参数”，等读参数结束
        static FormS_ParaConfig Open(MainForm main, string ip)
        {
            ListView list = Ui.Field<ListView>(main, "listView_Main");
            Ui.Run(() => { foreach (ListViewItem i in list.Items) i.Selected = i.SubItems[7].Text == ip; });
            Ui.Post(() => Ui.Field<ToolStripButton>(main, "toolStripButton_ParaConfig").PerformClick());
            FormS_ParaConfig form = Ui.WaitForm<FormS_ParaConfig>();
            Ui.Until(() => Ui.Run(() => C<Button>(form, "button_ParaUp").Enabled), 5000, "read");
            return form;
        }

        static T C<T>(object o, string name) { return Ui.Field<T>(o, name); }

        //调用设置窗口的处理函数（不等待：它可能打开模态对话框或消息框）
        static void Do(Form f, string handler, EventArgs e = null) { Ui.Post(() => Ui.Call(f, handler, null, e ?? EventArgs.Empty)); }

        static T Dialog<T>(Form f, string handler, EventArgs e = null) where T : Form
        {
            Do(f, handler, e);
            return Ui.WaitForm<T>();
        }

        //填对话框：名字、值成对；int 选组合框项，decimal 设数值框，string 填文字
        static void Fill(Form d, params object[] pairs)
        {
            Ui.Run(() =>
            {
                for (int i = 0; i < pairs.Length; i += 2)
                {
                    object c = Ui.Field(d, (string)pairs[i]), v = pairs[i + 1];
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
                object c = Ui.Field(d, n);
                return c is ComboBox ? ((ComboBox)c).SelectedIndex : c is NumericUpDown ? (object)((NumericUpDown)c).Value : ((Control)c).Text;
            }).ToArray());
        }

        static void Ok(Form d, string button = "button_OK") { Ui.Post(() => C<Button>(d, button).PerformClick()); }
        static void Closed(Form d) { Ui.Until(() => !Ui.OpenForms().Contains(d), 5000, "dialog stays"); }

        static string[][] Rows(Form f, string grid)
        {
            return Ui.Run(() => C<DataGridView>(f, grid).Rows.Cast<DataGridViewRow>()
                .Select(r => Enumerable.Range(0, 5).Where(i => i < r.Cells.Count).Select(i => Convert.ToString(r.Cells[i].Value)).ToArray()).ToArray());
        }

        static string[] Ids(Form f, string grid) { return Rows(f, grid).Select(r => r[0]).ToArray(); }

        static void Current(Form f, string grid, int row)
        {
            Ui.Run(() => { DataGridView g = C<DataGridView>(f, grid); g.CurrentCell = g.Rows[row].Cells[0]; });
        }

        static void Node(Form f, string text)
        {
            Ui.Run(() => { TreeView t = C<TreeView>(f, "treeView1"); t.SelectedNode = t.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).First(n => n.Text == text); });
        }

        static string[] Clients(Form f) { return Ui.Run(() => C<TreeView>(f, "treeView1").Nodes[3].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()); }

        //结构数组的一项；其字段逗号相连
        static object Item(object o, string table, int i) { return Ui.Run(() => ((Array)Ui.Field(o, table)).GetValue(i)); }
        static string Dump(object item, string names) { return string.Join(",", names.Split(',').Select(n => Convert.ToString(item.GetType().GetField(n).GetValue(item)))); }

        //文件对话框（Mono 的对话框窗体）：填入文件名并确定
        static void FileAnswer(Form f, string dialog, string path)
        {
            FileDialog fd = C<FileDialog>(f, dialog);
            Form box = null;
            Ui.Until(() => (box = Ui.OpenForms().FirstOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible)) != null, 5000, "no file dialog");
            box.Invoke((Action)(() => { C<ComboBox>(fd, "fileNameComboBox").Text = path; C<Button>(fd, "openSaveButton").PerformClick(); }));
            Ui.Until(() => !Ui.OpenForms().Contains(box), 5000, "file dialog stays");
        }

        static string TempFile() { return Path.Combine(Path.GetTempPath(), "s7dlg-" + Guid.NewGuid().ToString("N") + ".bin"); }

        [Fact]
        public void MapBlocksNewEditDeleteDefaultAndLimit()
        {
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                FormS_ParaConfig f = Open(main, S7P);
                Node(f, "Modbus映射表");
                //新建：下一个ID，类型0、0~65535、I区；格式错误的地址被拒
                FormS7_MBConfig d = Dialog<FormS7_MBConfig>(f, "toolStripButton_CreatMBMap_Click");
                Assert.Equal(new object[] { 0, "0", "65535", 0, 0m, 0m }, Read(d, MapFields));
                Fill(d, "comboBox_MBType", 3, "textBox_StartAddr", "1O0", "textBox_EndAddr", "109", "comboBox_Area", 3, "numericUpDown_DBNo", 5m, "numericUpDown_Offset", 20m);
                Ok(d);
                Assert.Equal("地址格式错误，请输入0–65535的数字！", Ui.Answer());
                Fill(d, "textBox_StartAddr", "100");
                Ok(d);
                Closed(d);
                Assert.Equal(new[] { "4", "HoldingRegsiter:100~109", "S7:DB5.DBW20~38" }, Rows(f, "dataGridView_Modbus")[4]);
                //编辑按钮：显示所选块，改区
                Current(f, "dataGridView_Modbus", 4);
                d = Dialog<FormS7_MBConfig>(f, "toolStripButton_EditMBMap_Click");
                Assert.Equal(new object[] { 3, "100", "109", 3, 5m, 20m }, Read(d, MapFields));
                Fill(d, "comboBox_Area", 2);
                Ok(d);
                Closed(d);
                Assert.Equal("S7:MW20~38", Rows(f, "dataGridView_Modbus")[4][2]);
                //双击编辑
                Current(f, "dataGridView_Modbus", 1);
                d = Dialog<FormS7_MBConfig>(f, "dataGridView_Modbus_DoubleClick");
                Fill(d, "textBox_EndAddr", "15");
                Ok(d);
                Closed(d);
                Assert.Equal(new[] { "1", "InputCoil:0~15", "S7:I0.0~1.7" }, Rows(f, "dataGridView_Modbus")[1]);
                //删除中间一块：后面的前移，ID仍连续
                Current(f, "dataGridView_Modbus", 1);
                Do(f, "toolStripButton_DeletMBMap_Click");
                Assert.Equal("确定删除该Modbus映射块吗？", Ui.Answer());
                Ui.Until(() => Ids(f, "dataGridView_Modbus").Length == 4);
                string[][] rows = Rows(f, "dataGridView_Modbus");
                Assert.Equal(new[] { "0", "1", "2", "3" }, rows.Select(r => r[0]));
                Assert.Equal(new[] { "InputRegsiter:0~65535", "HoldingRegsiter:0~65535", "HoldingRegsiter:100~109" }, rows.Skip(1).Select(r => r[1]));
                //默认映射
                Do(f, "toolStripButton_DefaultMBMap_Click");
                Assert.Equal("确定使用默认的Modbus映射表吗？", Ui.Answer());
                Ui.Until(() => Rows(f, "dataGridView_Modbus")[3][1] == "HoldingRegsiter:0~65535");
                Assert.Equal(new[] { "3", "HoldingRegsiter:0~65535", "S7:DB1.DBW0~131070" }, Rows(f, "dataGridView_Modbus").Last());
                //32块满后新建被拒
                Ui.Run(() => { for (uint i = 4; i < 32; i++) Ui.Call(f, "SetOnceMBMap", i, 2u, i * 10, i * 10 + 9, 0x83u, 0u, i * 20); });
                Do(f, "toolStripButton_CreatMBMap_Click");
                Assert.Equal("最多只能建立32条映射关系！", Ui.Answer());
                Assert.Equal(32, Rows(f, "dataGridView_Modbus").Length);
                Ui.Close(f);
                Ui.Close(main);
            }
        }

        [Fact]
        public void MapQueryAutoAddExportImport()
        {
            string file = TempFile();
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                FormS_ParaConfig f = Open(main, S7P);
                Node(f, "Modbus映射表");
                Ui.Run(() => Ui.Call(f, "SetOnceMBMap", 3u, 3u, 100u, 109u, 0x84u, 5u, 20u));
                //查询：线圈按 字节.位，寄存器按字节；结果留在窗口里
                FormS7_MBMapQuery q = Dialog<FormS7_MBMapQuery>(f, "toolStripButton_Query_Click");
                Func<string> query = () => Ui.Run(() => { C<Button>(q, "button_Query").PerformClick(); return C<Label>(q, "label_Result").Text; });
                Fill(q, "comboBox_MBType", 0, "comboBox_Area", 1, "textBox_S7Addr", "3.5");
                Assert.Equal("Modbus地址：000030", query());
                Fill(q, "comboBox_MBType", 3, "comboBox_Area", 3, "numericUpDown_DBNo", 5m, "textBox_S7Addr", "24.1");
                Ok(q, "button_Query");
                Assert.Equal("S7地址格式错误，请输入字节地址，如10！", Ui.Answer());
                Fill(q, "textBox_S7Addr", "24");
                Assert.Equal("Modbus地址：400103", query());
                Fill(q, "comboBox_Area", 2);
                Assert.Equal("Modbus地址：未映射", query());
                Ui.Close(q);
                //自动映射：已映射的点报告，未映射的点新建块
                FormS7_AutoMBMap a = Dialog<FormS7_AutoMBMap>(f, "toolStripButton_AutoAddMBMap_Click");
                Fill(a, "comboBox_MBType", 3, "comboBox_Area", 3, "textBox_Byte", "26", "numericUpDown_DBNo", 5m);
                Ok(a);
                Assert.Equal("该项已经映射！", Ui.Answer());
                Closed(a);
                a = Dialog<FormS7_AutoMBMap>(f, "toolStripButton_AutoAddMBMap_Click");
                Fill(a, "comboBox_MBType", 3, "comboBox_Area", 2, "textBox_Byte", "");
                Ok(a);
                Assert.Equal("地址格式错误，请输入0–65535的数字！", Ui.Answer());
                Fill(a, "textBox_Byte", "40");
                Ok(a);
                Assert.Equal("映射成功！映射地址为400256!", Ui.Answer());
                Closed(a);
                Ui.Until(() => Ids(f, "dataGridView_Modbus").Length == 5);
                Assert.Equal(new[] { "4", "HoldingRegsiter:235~359", "S7:MW0~248" }, Rows(f, "dataGridView_Modbus")[4]);
                //导出，删去一块，导入：回到导出时
                Do(f, "toolStripButton_MBExport_Click");
                FileAnswer(f, "saveFileDialog_MBExport", file);
                Assert.Equal("导出Modbus映射表成功！请妥善保存配置文件。", Ui.Answer());
                Current(f, "dataGridView_Modbus", 3);
                Do(f, "toolStripButton_DeletMBMap_Click");
                Ui.Answer();
                Ui.Until(() => Ids(f, "dataGridView_Modbus").Length == 4);
                Do(f, "toolStripButton_MBImport_Click");
                Assert.Equal("确定要导入外部Modbus映射表？请确保当前配置已经妥善保存。", Ui.Answer());
                FileAnswer(f, "openFileDialog_MBImport", file);
                Assert.Equal("导入的Modbus映射表配置文件成功，请点击“下载参数”，下载到模块中！", Ui.Answer());
                Ui.Until(() => Ids(f, "dataGridView_Modbus").Length == 5);
                Assert.Equal(new[] { "HoldingRegsiter:100~109", "S7:DB5.DBW20~38" }, Rows(f, "dataGridView_Modbus")[3].Skip(1));
                Ui.Close(f);
                Ui.Close(main);
            }
            File.Delete(file);
        }

        [Fact]
        public void ClientsAndTheirCommandsThroughTheDialogs()
        {
            string file = TempFile();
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
                Assert.Equal("新建客户机0", Ui.Run(() => c.Text));
                Assert.True(Ui.Run(() => C<ComboBox>(c, "comboBox_LocalNetif").Visible));
                Fill(c, "textBox_RemoteIP", "127.0.0.300");
                Ok(c);
                Assert.Equal("IP地址格式错误！", Ui.Answer());
                Fill(c, "textBox_RemoteIP", "127.0.0.11", "numericUpDown_RemotePort", 502m, "comboBox_ProtoType", 1, "comboBox_LocalNetif", 1);
                Ok(c);
                Closed(c);
                Assert.Equal(new[] { "客户机0" }, Clients(f));
                Assert.Equal("-->ModbusTCP--127.0.0.11:502", Ui.Run(() => C<ToolStripLabel>(f, "toolStripLabel_ClientMsg").Text));
                //配置：右键菜单显示其值
                c = Dialog<FormS7_TCPClient>(f, "toolStripMenuItem_ClientConfig_MouseDown", Mouse);
                Assert.Equal(new object[] { "127.0.0.11", 502m, 1000m, 256m, 258m, 1, 1 }, Read(c, "textBox_RemoteIP", "numericUpDown_RemotePort",
                    "numericUpDown_LinkTimeOut", "numericUpDown_LocalTSAP", "numericUpDown_RemoteTSAP", "comboBox_ProtoType", "comboBox_LocalNetif"));
                Fill(c, "numericUpDown_RemotePort", 503m);
                Ok(c);
                Closed(c);
                Assert.Equal(new[] { "客户机0" }, Clients(f));
                Assert.Equal("127.0.0.11,503,1", Dump(Item(f, "TCPClientList", 0), "Remote_IP,Remote_Port,ProtoType"));
                //命令：ModbusTCP 客户机的远程区是读功能码
                FormS7_ClientCommand m = Dialog<FormS7_ClientCommand>(f, "toolStripButton_CreateCommand_Click");
                Assert.Equal(new[] { "01 读线圈", "02 读离散输入", "03 读保持寄存器", "04 读输入寄存器" }, Ui.Run(() => C<ComboBox>(m, "comboBox_RemoteArea").Items.Cast<string>().ToArray()));
                Fill(m, "numericUpDown_TransferCnt", 4m, "textBox_LocalByte", "10", "numericUpDown_RemotePLCAddr", 1m, "comboBox_RemoteArea", 2, "textBox_RemoteByte", "100");
                Ok(m);
                Closed(m);
                Assert.Equal(new[] { "0", "S7:2:DB1.DBW10~16", "<==", "Modbus:1:HoldingRegsiter:100~106", "1000mS" }, Rows(f, "dataGridView_TCPClient")[0]);
                m = Dialog<FormS7_ClientCommand>(f, "toolStripButton_CreateCommand_Click");
                Fill(m, "comboBox_TransferType", 0, "comboBox_LocalArea", 2, "textBox_LocalByte", "3", "numericUpDown_LocalBit", 5m, "comboBox_RemoteArea", 3, "textBox_RemoteByte", "7");
                Ok(m);
                Closed(m);
                m = Dialog<FormS7_ClientCommand>(f, "toolStripButton_CreateCommand_Click");
                Fill(m, "comboBox_TransferType", 1, "textBox_RemoteByte", "x");
                Ok(m);
                Assert.Equal("地址格式错误，请输入0–65535的数字！", Ui.Answer());
                Fill(m, "textBox_RemoteByte", "9");
                Ok(m);
                Closed(m);
                //编辑：按钮与双击打开所选命令，显示其值；编辑不加条数
                Current(f, "dataGridView_TCPClient", 1);
                m = Dialog<FormS7_ClientCommand>(f, "toolStripButton_EditCommand_Click");
                Assert.Equal(new object[] { 0, 2, "3", 5m, 3, "7" }, Read(m, "comboBox_TransferType", "comboBox_LocalArea", "textBox_LocalByte", "numericUpDown_LocalBit", "comboBox_RemoteArea", "textBox_RemoteByte"));
                Fill(m, "numericUpDown_TimeOut", 500m);
                Ok(m);
                Closed(m);
                Current(f, "dataGridView_TCPClient", 2);
                m = Dialog<FormS7_ClientCommand>(f, "dataGridView_TCPClient_DoubleClick");
                Fill(m, "comboBox_Direction", 1);
                Ok(m);
                Closed(m);
                string[][] rows = Rows(f, "dataGridView_TCPClient");
                Assert.Equal(new[] { "S7:2:M3.5", "500mS" }, new[] { rows[1][1], rows[1][4] });
                Assert.Equal("==>", rows[2][2]);
                //导出，删去中间一条（后面的前移，ID连续），导入：回到导出时
                Do(f, "toolStripButton_CExport_Click");
                FileAnswer(f, "saveFileDialog_CExport", file);
                Ui.Answer();
                Current(f, "dataGridView_TCPClient", 1);
                Do(f, "toolStripButton_DeletCommand_Click");
                Assert.Equal("确定删除该项配置命令吗？", Ui.Answer());
                Ui.Until(() => Ids(f, "dataGridView_TCPClient").Length == 2, 3000, "command delete");
                rows = Rows(f, "dataGridView_TCPClient");
                Assert.Equal(new[] { "0", "1" }, rows.Select(r => r[0]));
                Assert.Equal("==>", rows[1][2]);
                Do(f, "toolStripButton_CImport_Click");
                Ui.Answer();
                FileAnswer(f, "openFileDialog_CImport", file);
                Assert.Equal("导入的TCP客户端配置文件成功，请点击“下载参数”，下载到模块中！", Ui.Answer());
                Ui.Until(() => Ids(f, "dataGridView_TCPClient").Length == 3);
                Assert.Equal("S7:2:M3.5", Rows(f, "dataGridView_TCPClient")[1][1]);
                //删除客户机
                Do(f, "toolStripMenuItem_ClientDelet_MouseDown", Mouse);
                Assert.Equal("确定删除这个客户机吗？", Ui.Answer());
                Ui.Until(() => Clients(f).Length == 0);
                Ui.Close(f);
                Ui.Close(main);
            }
            File.Delete(file);
        }
            [Fact]
        public void MasterCommandsThroughTheDialog()
        {
            string file = TempFile();
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                FormS_ParaConfig f = Open(main, S7M);
                Node(f, "Modbus主站");
                FormS7_MBCommand m = Dialog<FormS7_MBCommand>(f, "toolStripButton_MBCommandCreate_Click");
                Fill(m, "numericUpDown_TransferCnt", 2m, "numericUpDown_MBStaAddr", 2m, "textBox_S7Byte", "30", "textBox_MBOffset", "1x");
                Ok(m);
                Assert.Equal("地址格式错误，请输入0–65535的数字！", Ui.Answer());
                Fill(m, "textBox_MBOffset", "10");
                Ok(m);
                Closed(m);
                Assert.Equal(new[] { "0", "S7:2:DB1.DBW30~32", "<==", "Modbus:2:HoldingRegsiter:10~11", "1000mS" }, Rows(f, "dataGridView_MBMasterCommand")[0]);
                m = Dialog<FormS7_MBCommand>(f, "toolStripButton_MBCommandCreate_Click");
                Fill(m, "comboBox_TransferType", 1, "comboBox_S7Area", 1, "textBox_S7Byte", "4", "comboBox_MBArea", 0, "textBox_MBOffset", "16");
                Ok(m);
                Closed(m);
                Assert.Equal(new[] { "S7:2:QB4", "Modbus:1:Coil:16~23" }, new[] { Rows(f, "dataGridView_MBMasterCommand")[1][1], Rows(f, "dataGridView_MBMasterCommand")[1][3] });
                //编辑：按钮与双击显示所选命令
                Current(f, "dataGridView_MBMasterCommand", 1);
                m = Dialog<FormS7_MBCommand>(f, "toolStripButton_MBCommandEdit_Click");
                Assert.Equal(new object[] { 1, 1, "4", 0, "16" }, Read(m, "comboBox_TransferType", "comboBox_S7Area", "textBox_S7Byte", "comboBox_MBArea", "textBox_MBOffset"));
                Fill(m, "comboBox_Direction", 1);
                Ok(m);
                Closed(m);
                Current(f, "dataGridView_MBMasterCommand", 0);
                m = Dialog<FormS7_MBCommand>(f, "dataGridView_MBMasterCommand_DoubleClick");
                Fill(m, "numericUpDown_TimeOut", 300m);
                Ok(m);
                Closed(m);
                Assert.Equal(new[] { "300mS", "==>" }, new[] { Rows(f, "dataGridView_MBMasterCommand")[0][4], Rows(f, "dataGridView_MBMasterCommand")[1][2] });
                Assert.Equal(2u, Ui.Field(f, "MBCommand_Counter"));
                //导出，删去第一条（后一条前移为ID 0），导入：回到导出时
                Do(f, "toolStripButton_MBMExport_Click");
                FileAnswer(f, "saveFileDialog_MBMExport", file);
                Ui.Answer();
                Do(f, "toolStripButton_MBCommandDelet_Click");
                Assert.Equal("确定删除该项配置命令吗？", Ui.Answer());
                Ui.Until(() => Ids(f, "dataGridView_MBMasterCommand").Length == 1);
                Assert.Equal(new[] { "0", "S7:2:QB4" }, Rows(f, "dataGridView_MBMasterCommand").Single().Take(2));
                Do(f, "toolStripButton_MBMImport_Click");
                Ui.Answer();
                FileAnswer(f, "openFileDialog_MBMImport", file);
                Assert.Equal("导入的Modbus主站命令表配置文件成功，请点击“下载参数”，下载到模块中！", Ui.Answer());
                Ui.Until(() => Ids(f, "dataGridView_MBMasterCommand").Length == 2);
                Assert.Equal("S7:2:DB1.DBW30~32", Rows(f, "dataGridView_MBMasterCommand")[0][1]);
                Ui.Close(f);
                Ui.Close(main);
            }
            File.Delete(file);
        }

        [Fact]
        public void WhatTheDialogsSetIsDownloadedAndReadBack()
        {
            using (new StandIn())
            {
                MainForm main = SearchTests.StartMain(8);
                FormS_ParaConfig f = Open(main, S7M);
                Node(f, "Modbus映射表");
                Current(f, "dataGridView_Modbus", 3);
                Form d = Dialog<FormS7_MBConfig>(f, "toolStripButton_EditMBMap_Click");
                Fill(d, "textBox_StartAddr", "100", "textBox_EndAddr", "109", "numericUpDown_DBNo", 5m, "numericUpDown_Offset", 70000m);
                Ok(d);
                Closed(d);
                d = Dialog<FormS7_TCPClient>(f, "toolStripMenuItem_ClientCreat_MouseDown", Mouse);
                Fill(d, "textBox_RemoteIP", "127.0.0.11", "numericUpDown_RemotePort", 502m, "numericUpDown_LinkTimeOut", 3000m, "numericUpDown_LocalTSAP", 513m,
                    "numericUpDown_RemoteTSAP", 770m, "comboBox_ProtoType", 1, "comboBox_LocalNetif", 1);
                Ok(d);
                Closed(d);
                d = Dialog<FormS7_ClientCommand>(f, "toolStripButton_CreateCommand_Click");
                Fill(d, "comboBox_Direction", 1, "numericUpDown_TransferCnt", 3m, "comboBox_TransferType", 1, "numericUpDown_TimeOut", 700m, "numericUpDown_LocalPLCAddr", 3m,
                    "comboBox_LocalArea", 2, "textBox_LocalByte", "8", "numericUpDown_RemotePLCAddr", 4m, "comboBox_RemoteArea", 3, "textBox_RemoteByte", "200");
                Ok(d);
                Closed(d);
                Node(f, "Modbus主站");
                d = Dialog<FormS7_MBCommand>(f, "toolStripButton_MBCommandCreate_Click");
                Fill(d, "comboBox_Direction", 1, "numericUpDown_TransferCnt", 2m, "comboBox_TransferType", 0, "numericUpDown_TimeOut", 400m, "comboBox_S7Area", 8,
                    "textBox_S7Byte", "6", "numericUpDown_S7Bit", 7m, "numericUpDown_MBStaAddr", 2m, "comboBox_MBArea", 2, "textBox_MBOffset", "33");
                Ok(d);
                Closed(d);
                Do(f, "button_DownPara_Click");
                Assert.Equal("配置参数下载成功！模块将重启，请等待模块重启后上载参数！", Ui.Answer());
                Closed(f);
                f = Open(main, S7M);
                Assert.Equal("3,3,100,109,132,5,70000", Dump(Item(f, "MBMap_Table", 3), "ID,MBType,StartAddr,EndAddr,PLCDataArea,DBNo,Offset"));
                object client = Item(f, "TCPClientList", 0);
                Assert.Equal("0,127.0.0.11,502,3000,513,770,1,1,1", Dump(client, "TCPClient_Existence,Remote_IP,Remote_Port,Link_TimeOut,Local_TSAP,Remote_TSAP,ProtoType,LocalNetif,Command_Counter"));
                Assert.Equal("0,1,3,1,700,3,131,1,8,0,4,4,200", Dump(Item(client, "CommandList", 0), "Command_ID,Direction,Transfer_Cnt,Transfer_Type,Transfer_TimeOut,Local_PLCAddr,Local_DataArea,Local_DBNo,Local_ByteOffset,Local_BitOffset,Remote_PLCAddr,Remote_DataArea,Remote_ByteOffset"));
                Assert.Equal("0,1,2,0,400,2,128,6,7,2,2,33", Dump(Item(f, "MBMasterCommandList", 0), "Command_ID,Direction,Transfer_Cnt,Transfer_Type,Transfer_TimeOut,S7_PLCAddr,S7_DataArea,S7_ByteOffset,S7_BitOffset,MB_StaAddr,MB_DataArea,MB_Offset"));
                Ui.Close(f);
                Ui.Close(main);
            }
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
        public void QueryMapsBitAddressesForBitTypesAndByteAddressesForWordTypes()
        {
            //块：类型、起始、结束、区、DB、偏移
            FormS_ParaConfig f = Bare(new uint[] { 0, 100, 199, 0x82, 0, 2 }, new uint[] { 3, 0, 9, 0x84, 3, 10 }, new uint[] { 2, 50, 60, 0x83, 0, 0 }, new uint[] { 2, 70, 80, 0x83, 0, 0 });
            //位类型：Q2.3 是位地址19，块从Q2.0起
            Assert.Equal(104u, Query(f, 0, 2 * 8 + 3, 0x82, 0));
            Assert.Equal(0u, Query(f, 0, 15, 0x82, 0));
            Assert.Equal(0u, Query(f, 0, 16 + 100, 0x82, 0));
            Assert.Equal(0u, Query(f, 1, 19, 0x82, 0));
            //字类型：每个寄存器两个字节；DB区还要DB号相同，其他区不看DB号
            Assert.Equal(400003u, Query(f, 3, 14, 0x84, 3));
            Assert.Equal(0u, Query(f, 3, 14, 0x84, 4));
            Assert.Equal(0u, Query(f, 3, 8, 0x84, 3));
            //两块都覆盖时取表中后一块
            Assert.Equal(300071u, Query(f, 2, 0, 0x83, 9));
            Ui.Run(() => f.Dispose());
        }

        [Fact]
        public void AutoJoinReportsAMappedPointOrAddsABlockBesideTheOthers()
        {
            FormS_ParaConfig f = Bare(new uint[] { 0, 0, 1999, 0x82, 0, 4 });
            //位类型已映射：Q6.3 在从Q4.0起的块里
            Assert.Equal(Tuple.Create(20u, "该项已经映射！"), Join(f, 0, 0x82, 6, 3, 0));
            //位类型新块：在已有块之后 2001~4000，偏移对齐到250字节
            Assert.Equal(Tuple.Create(4027u, "映射成功！映射地址为004027!"), Join(f, 0, 0x83, 1003, 2, 0));
            Assert.Equal("1,0,4000,5999,131,0,1000", Dump(Item(f, "MBMap_Table", 1), "ID,MBType,StartAddr,EndAddr,PLCDataArea,DBNo,Offset"));
            //字类型新块：没有同类型的块时为 0~124
            Assert.Equal(Tuple.Create(400006u, "映射成功！映射地址为400006!"), Join(f, 3, 0x84, 10, 0, 7));
            Assert.Equal("2,3,0,124,132,7,0", Dump(Item(f, "MBMap_Table", 2), "ID,MBType,StartAddr,EndAddr,PLCDataArea,DBNo,Offset"));
            Assert.Equal(Tuple.Create(400007u, "该项已经映射！"), Join(f, 3, 0x84, 12, 0, 7));
            Assert.Equal(3u, Ui.Field(f, "ID_Counter"));
            Ui.Run(() => f.Dispose());
        }
    }
}
