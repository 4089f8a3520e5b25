using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorneNia.Tests
{
    //主窗口：启动、搜索、指定设备、排序
    public class SearchTests
    {
        //启动并等待自动搜索结束（超时事件先关闭 udp，再整理列表）
        public static MainForm StartMain(int devices)
        {
            MainForm main = Ui.Show(() => new MainForm());
            ListView list = Ui.Field<ListView>(main, "listView_Main");
            Ui.Until(() => Ui.Run(() => list.Items.Count == devices) && Ui.Field<System.Net.Sockets.UdpClient>(main, "udp").Client == null, 5000, "search");
            System.Threading.Thread.Sleep(300);
            return main;
        }

        public static string[] Row(MainForm main, string ip)
        {
            ListView list = Ui.Field<ListView>(main, "listView_Main");
            return Ui.Run(() => list.Items.Cast<ListViewItem>().Where(i => i.SubItems[7].Text == ip)
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.TrimEnd('\0')).ToArray()).Single());
        }

        static int Count(MainForm main)
        {
            ListView list = Ui.Field<ListView>(main, "listView_Main");
            return Ui.Run(() => list.Items.Count);
        }

        [Fact]
        public void StartListsEveryDeviceWithItsColumns()
        {
            using (new StandIn())
            {
                MainForm main = StartMain(8);
                ToolStripComboBox netif = Ui.Field<ToolStripComboBox>(main, "toolStripComboBox_Netif");
                Assert.Contains("|127.0.0.1", Ui.Run(() => netif.Text));
                //54字节应答
                Assert.Equal(new[] { "PLCNET-S7", "100001", "2024.03.15", "8.0.2.1", "TNIA", "西门子S7系列", "00:1A:2B:3C:4D:01", "127.0.0.11", "255.255.255.0", "127.0.0.1", "8" },
                    Row(main, "127.0.0.11"));
                //69字节应答（16字节名称）
                Assert.Equal(new[] { "PLCNET-S7M-WIFI", "100003", "2024.05.20", "8.2.0.1", "TNIA", "西门子S7系列M", "00:1A:2B:3C:4D:03", "127.0.0.13", "255.255.255.0", "127.0.0.1", "152" },
                    Row(main, "127.0.0.13"));
                Assert.Equal("4.0.1.B", Row(main, "127.0.0.16")[3]);
                //不在同一网段的设备为橙色
                ListView list = Ui.Field<ListView>(main, "listView_Main");
                Assert.Equal(new[] { "127.0.1.18" }, Ui.Run(() => list.Items.Cast<ListViewItem>().Where(i => i.BackColor == Color.Orange).Select(i => i.SubItems[7].Text).ToArray()));
                Assert.True(Ui.NoMessageBox());
                Ui.Close(main);
            }
        }

        [Fact]
        public void SameAddressWithOtherIdsWarns()
        {
            string twin = "[device]\nname=A\nid=1\nmsid=8\nip=127.0.0.21\n[device]\nname=B\nid=2\nmsid=1\nip=127.0.0.21\n";
            using (StandIn.With(twin))
            {
                MainForm main = Ui.Show(() => new MainForm());
                Assert.Equal("存在相同IP地址的设备！请更改IP地址为不同！", Ui.Answer());
                Ui.Until(() => Count(main) == 2, 5000, "count " + Count(main));
                Ui.Close(main);
            }
            //同一设备的重复应答只列一次，不告警
            string once = "[device]\nname=A\nid=1\nmsid=8\nip=127.0.0.21\n[device]\nname=A\nid=1\nmsid=8\nip=127.0.0.21\n";
            using (StandIn.With(once))
            {
                MainForm main = StartMain(1);
                Assert.True(Ui.NoMessageBox());
                Ui.Close(main);
            }
        }

        [Fact]
        public void InterfaceListRefreshesOnClick()
        {
            using (new StandIn())
            {
                MainForm main = StartMain(8);
                ToolStripComboBox netif = Ui.Field<ToolStripComboBox>(main, "toolStripComboBox_Netif");
                Ui.Run(() => { netif.Items.Add("old|0.0.0.0"); netif.SelectedIndex = netif.Items.Count - 1; });
                //打开下拉列表即刷新（Mono 下点击不触发 ToolStripComboBox.Click）
                Ui.Run(() => netif.ComboBox.DroppedDown = true);
                Ui.Run(() => netif.ComboBox.DroppedDown = false);
                Assert.Equal(0, Ui.Run(() => netif.SelectedIndex));
                Assert.DoesNotContain("old|0.0.0.0", Ui.Run(() => netif.Items.Cast<string>().ToArray()));
                Ui.Close(main);
            }
        }

        [Fact]
        public void FastAndGlobalSearch()
        {
            using (StandIn device = new StandIn())
            {
                MainForm main = StartMain(8);
                ListView list = Ui.Field<ListView>(main, "listView_Main");
                ToolStripSplitButton search = Ui.Field<ToolStripSplitButton>(main, "toolStripSplitButton_Search");
                //快速搜索：按钮与菜单
                Ui.Run(() => list.Items.Clear());
                Ui.Run(() => search.PerformButtonClick());
                Ui.Until(() => Count(main) == 8);
                Ui.Run(() => list.Items.Clear());
                Ui.Run(() => Ui.Field<ToolStripMenuItem>(main, "ToolStripMenuItem_Fast").PerformClick());
                Ui.Until(() => Count(main) == 8);
                //全局搜索：等待框在第二轮后关闭
                Ui.Post(() => Ui.Field<ToolStripMenuItem>(main, "ToolStripMenuItem_Global").PerformClick());
                Form_SearchWait wait = Ui.WaitForm<Form_SearchWait>();
                Assert.Equal("全局搜索", Ui.Run(() => search.Text));
                Ui.Until(() => !Ui.OpenForms().Contains(wait), 8000, "wait dialog stays");
                Assert.Equal(8, Count(main));
                //第二轮的重复应答不计数
                Assert.Equal("搜索到8设备！", Ui.Run(() => Ui.Field<ToolStripStatusLabel>(main, "toolStripStatusLabel_Message").Text));
                Ui.Close(main);
            }
        }

        [Fact]
        public void AppointListsTypedDevice()
        {
            using (new StandIn())
            {
                MainForm main = StartMain(8);
                Ui.Post(() => Ui.Field<ToolStripMenuItem>(main, "ToolStripMenuItem_Appoint").PerformClick());
                Assert.Equal("该方式将指定设备类型和IP地址，进行参数配置和诊断。确定使用？", Ui.Answer());
                Form_Appoint appoint = Ui.WaitForm<Form_Appoint>();
                ComboBox type = Ui.Field<ComboBox>(appoint, "comboBox_DeviceType");
                TextBox ip = Ui.Field<TextBox>(appoint, "textBox_IP");
                Button ok = Ui.Field<Button>(appoint, "button_OK");
                //空地址与格式错误的地址被拒绝
                foreach (string bad in new[] { "", "192.168.1", "192.168.1.300" })
                {
                    Ui.Run(() => ip.Text = bad);
                    Ui.Post(() => ok.PerformClick());
                    Assert.Equal("IP地址格式错误！", Ui.Answer());
                }
                Assert.Equal(8, Count(main));
                Ui.Run(() => { type.SelectedItem = "工业远程网关"; ip.Text = "127.0.0.16"; });
                Ui.Run(() => ok.PerformClick());
                Assert.Equal(new[] { "工业远程网关", "****", "****", "****", "****", "工业远程网关", "******", "127.0.0.16", "****", "****", "254" }, Row(main, "127.0.0.16"));
                Assert.Equal(1, Count(main));
                Ui.Close(main);
            }
        }

        [Fact]
        public void ColumnClickSortsAndReverses()
        {
            using (new StandIn())
            {
                MainForm main = StartMain(8);
                ListView list = Ui.Field<ListView>(main, "listView_Main");
                Func<string[]> ips = () => Ui.Run(() => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[7].Text).ToArray());
                Ui.Run(() => Ui.Call(list, "OnColumnClick", new ColumnClickEventArgs(7)));
                string[] up = ips();
                Assert.Equal(up.OrderBy(s => s, StringComparer.CurrentCulture).ToArray(), up);
                Ui.Run(() => Ui.Call(list, "OnColumnClick", new ColumnClickEventArgs(7)));
                Assert.Equal(up.Reverse().ToArray(), ips());
                Ui.Close(main);
            }
        }
    }
}
