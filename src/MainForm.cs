using System;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Drawing;
using System.Timers;
using System.Net.NetworkInformation;

namespace TorneNia
{
    public partial class MainForm : Form
    {
        private enum SearchTypeEnum
        {
            Fast,
            Global,
            Appoint,
        }

        private ListViewColumnSorter lvwColumnSorter;

        static private byte[] received = new byte[200];
        //搜索
        private UdpClient udp;
        static private uint DeviceCounter = 0;
        static private uint Netif_Count = 0;
        private GetAvailablePort GetPort = new GetAvailablePort();
        //获得可用的端口
        private byte[] UdpSearchCommand = { 0x00, 0xff, 0x00, 0x08, 0x00, 0x00, 0x67, 0x00, 0xff };

        private SearchTypeEnum SearchType;

        private Form_SearchWait formSearchWait;
        private uint GlobalResearchCnt;

        public MainForm()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;	//关闭线程安全
            lvwColumnSorter = new ListViewColumnSorter();
            this.listView_Main.ListViewItemSorter = lvwColumnSorter;
        }
        //界面初始化
        private string[] Netif_IP = new string[32];
        private void MainForm_Load(object sender, EventArgs e)
        {
            Netif_Count = 0;
            foreach (NetworkInterface netif in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation ipAdd in netif.GetIPProperties().UnicastAddresses)
                {
                    if (ipAdd.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        Byte[] IPAddress = ipAdd.Address.GetAddressBytes();
                        if (IPAddress[0] != 169 || IPAddress[1] != 254)//没有获得有效IP的话将169.254.X.X略过
                        {
                            toolStripComboBox_Netif.Items.Add(netif.Name + "|" + ipAdd.Address.ToString());
                            Netif_IP[Netif_Count] = ipAdd.Address.ToString();
                            Netif_Count++;
                        }
                    }
                }
            }
            toolStripComboBox_Netif.SelectedIndex = 0;
            //自动搜索一次
            try
            {
                listView_Main.Items.Clear();
                //获得NETIF的IP
                IPEndPoint iplocal = new IPEndPoint(IPAddress.Parse(Netif_IP[toolStripComboBox_Netif.SelectedIndex]), GetPort.GetFirstAvailablePort());
                IPEndPoint iptarget = new IPEndPoint(IPAddress.Broadcast, 0x6254);
                //绑定端口
                udp = new UdpClient(iplocal);

                //发送
                udp.Send(UdpSearchCommand, UdpSearchCommand.Length, iptarget);
                udp.BeginReceive(ReceiveCallback, null);

                //产生超时事件
                System.Timers.Timer time = new System.Timers.Timer(500);
                time.Elapsed += new System.Timers.ElapsedEventHandler(TheTimeOut);
                time.AutoReset = false;
                time.Enabled = true;
            }
            catch { }
        }
        //刷新网卡列表
        private void toolStripComboBox_Netif_Click(object sender, EventArgs e)
        {
            Netif_Count = 0;
            toolStripComboBox_Netif.Items.Clear();
            foreach (NetworkInterface netif in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation ipAdd in netif.GetIPProperties().UnicastAddresses)
                {
                    if (ipAdd.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        Byte[] IPAddress = ipAdd.Address.GetAddressBytes();
                        if (IPAddress[0] != 169 || IPAddress[1] != 254)//没有获得有效IP的话将169.254.X.X略过
                        {
                            toolStripComboBox_Netif.Items.Add(netif.Name + "|" + ipAdd.Address.ToString());
                            Netif_IP[Netif_Count] = ipAdd.Address.ToString();
                            Netif_Count++;
                        }
                    }
                }
            }
            toolStripComboBox_Netif.SelectedIndex = 0;
        }
        //判断IP是否在同一网段
        public bool IsSameLanNet(IPAddress ipA, IPAddress ipB, IPAddress Mask)
        {
            UInt32 mask_32 = System.BitConverter.ToUInt32(Mask.GetAddressBytes(), 0);
            UInt32 ipA_32 = System.BitConverter.ToUInt32(ipA.GetAddressBytes(), 0);
            UInt32 ipB_32 = System.BitConverter.ToUInt32(ipB.GetAddressBytes(), 0);
            if ((ipA_32 & mask_32) == (ipB_32 & mask_32))
            {
                return true;
            }
            return false;
        }
        //搜索超时事件
        private void TheTimeOut(object source, ElapsedEventArgs e)
        {
            try
            {
                udp.Close();

                for (int i = 0; i < listView_Main.Items.Count; i++)
                {
                    for (int j = i + 1; j < listView_Main.Items.Count; j++)
                    {
                        if (listView_Main.Items[i].SubItems[7].Text == listView_Main.Items[j].SubItems[7].Text && listView_Main.Items[i].SubItems[1].Text != listView_Main.Items[j].SubItems[1].Text)
                        {
                            MessageBox.Show("存在相同IP地址的设备！请更改IP地址为不同！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    string local_string = Netif_IP[toolStripComboBox_Netif.SelectedIndex];
                    IPAddress device = IPAddress.Parse(listView_Main.Items[i].SubItems[7].Text);
                    IPAddress local = IPAddress.Parse(local_string);
                    IPAddress mask = IPAddress.Parse(listView_Main.Items[i].SubItems[8].Text);
                    if (!IsSameLanNet(device, local, mask))
                    {
                        listView_Main.Items[i].BackColor = Color.Orange;
                    }
                }

                //IP地址排序
                lvwColumnSorter.SortColumn = 0;
                lvwColumnSorter.Order = SortOrder.Ascending;
                listView_Main.Sort();

                //如果搜到
                if (listView_Main.Items.Count > 0)
                {
                    //选中第一个，防止第一个无法操作
                    listView_Main.Items[0].Selected = true;
                    listView_Main.Select();
                    //激活按钮
                    toolStripButton_SetIP.Enabled = true;
                    toolStripButton_ParaConfig.Enabled = true;
                    toolStripButton_Diagnose.Enabled = true;
                    toolStripButton_WebPage.Enabled = true;
                }
                //全局搜索超时时间到，重新创建一个UDP socket发送1个UDP广播
                if (SearchType == SearchTypeEnum.Global && GlobalResearchCnt > 0)
                {
                    GlobalResearchCnt--;

                    IPEndPoint iplocal = new IPEndPoint(IPAddress.Parse(Netif_IP[toolStripComboBox_Netif.SelectedIndex]), GetPort.GetFirstAvailablePort());
                    IPEndPoint iptarget = new IPEndPoint(IPAddress.Broadcast, 0x6254);
                    //绑定端口
                    udp = new UdpClient(iplocal);

                    //发送
                    udp.Send(UdpSearchCommand, UdpSearchCommand.Length, iptarget);
                    udp.BeginReceive(ReceiveCallback, null);

                    //产生超时事件
                    System.Timers.Timer time = new System.Timers.Timer(2000);//此超时时间以允许大型局域网下设备都能反馈回来，基本上不影响效率
                    time.Elapsed += new System.Timers.ElapsedEventHandler(TheTimeOut);
                    time.AutoReset = false;
                    time.Enabled = true;
                }
                else if (SearchType == SearchTypeEnum.Global)
                {
                    formSearchWait.Close();
                }
            }
            catch { }
        }
        //回调函数
        private void ReceiveCallback(IAsyncResult res)
        {
            try
            {
                IPEndPoint ReceivePoint = new IPEndPoint(IPAddress.Any, 0x6254);
                received = udp.EndReceive(res, ref ReceivePoint);
                if (received[0x00] == 0xff && received[0x01] == 0x00 && received[0x02] == 0x00 && received[0x03] == 0x36 && received[0x04] == 0x00 && received[0x05] == 0x00 && received[0x06] == 0x67)
                {
                    try
                    {
                        //判断是否有唯一ID
                        int Id_Addr;
                        if (received.Length == 69)
                        {
                            Id_Addr = 5;
                        }
                        else
                        {
                            Id_Addr = 0;
                        }
                        //获得设备名称
                        byte[] DevName = new byte[11 + Id_Addr];
                        //经过解析可以获得DevName、Id、Sn、FirVer、Msid、Mode、Mac、Ip、Sub、Gateway
                        Array.Copy(received, 8, DevName, 0, 11 + Id_Addr);

                        //获得设备唯一ID
                        int Id = received[0x13 + Id_Addr];
                        Id = Id << 16;
                        Id = Id | (received[0x14 + Id_Addr] << 8) | received[0x15 + Id_Addr];

                        //去掉已经搜索到的设备
                        for (int index = 0; index < listView_Main.Items.Count; index++)
                        {
                            if (listView_Main.Items[index].SubItems[1].Text == Id.ToString() && listView_Main.Items[index].SubItems[7].Text == String.Format("{0:D}.{1:D}.{2:D}.{3:D}", received[0x29 + Id_Addr], received[0x2a + Id_Addr], received[0x2b + Id_Addr], received[0x2c + Id_Addr]))
                            {
                                udp.BeginReceive(ReceiveCallback, null);
                                return;
                            }
                        }
                        DeviceCounter++;
                        toolStripStatusLabel_Message.Text = "搜索到" + DeviceCounter.ToString() + "设备！";
                        //OEM标识
                        byte[] OEM = new byte[4];
                        Array.Copy(received, 30 + Id_Addr, OEM, 0, 4);
                        //MSID
                        byte MSID = received[0x22 + Id_Addr];
                        string strMode;
                        switch (MSID)
                        {
                            case 0: strMode = "松下FP系列"; break;
                            case 1: strMode = "三菱FX系列"; break;
                            case 2: strMode = "台达DVP系列"; break;
                            case 3: strMode = "欧姆龙CP系列"; break;
                            case 4: strMode = "欧姆龙CJ系列"; break;
                            case 5: strMode = "三菱Q系列"; break;
                            case 6: strMode = "ModBus网关"; break;
                            case 7: strMode = "施耐德PLC系列"; break;
                            case 136: strMode = "西门子S7系列P"; break;
                            case 8: strMode = "西门子S7系列"; break;
                            case 152: strMode = "西门子S7系列M"; break;
                            case 9: strMode = "信捷XC系列"; break;
                            case 10: strMode = "基恩士KV系列"; break;
                            case 12: strMode = "丰炜VB系列"; break;
                            case 13: strMode = "光洋PLC系列"; break;
                            case 64: strMode = "欧姆龙CPM/CQM"; break;
                            case 65: strMode = "永宏FBs系列"; break;
                            case 66: strMode = "三菱A系列"; break;
                            case 67: strMode = "欧姆龙NT"; break;
                            case 68: strMode = "罗克韦尔AB"; break;
                            case 69: strMode = "LG产电LS"; break;
                            case 70: strMode = "通用电气GE"; break;
                            case 71: strMode = "富士电机FJ"; break;
                            case 73: strMode = "艾默生PLC"; break;
                            case 80: strMode = "安川PLC"; break;
                            case 81: strMode = "倍福PLC"; break;
                            case 127: strMode = "以太网协议网关"; break;
                            case 126: strMode = "三菱协议网关"; break;
                            case 125: strMode = "欧姆龙协议网关"; break;
                            case 255: strMode = "远程网关R20"; break;
                            case 254: strMode = "远程网关R40"; break;
                            case 253: strMode = "工业物联网关R60"; break;
                            default: strMode = "未知"; break;
                        }
                        //如果参数大于9！
                        byte[] FirVer = new byte[8];
                        FirVer[1] = 0x2e;
                        FirVer[3] = 0x2e;
                        FirVer[5] = 0x2e;
                        if (received[0x1a + Id_Addr] > 9)
                        {
                            FirVer[0] = received[0x1a + Id_Addr];
                        }
                        else
                        {
                            FirVer[0] = (byte)(received[0x1a + Id_Addr] + 0x30);
                        }

                        if (received[0x1b + Id_Addr] > 9)
                        {
                            FirVer[2] = received[0x1b + Id_Addr];
                        }
                        else
                        {
                            FirVer[2] = (byte)(received[0x1b + Id_Addr] + 0x30);
                        }

                        if (received[0x1c + Id_Addr] > 9)
                        {
                            FirVer[4] = received[0x1c + Id_Addr];
                        }
                        else
                        {
                            FirVer[4] = (byte)(received[0x1c + Id_Addr] + 0x30);
                        }

                        if (received[0x1d + Id_Addr] > 9)
                        {
                            FirVer[6] = received[0x1d + Id_Addr];
                        }
                        else
                        {
                            FirVer[6] = (byte)(received[0x1d + Id_Addr] + 0x30);
                        }
                        FirVer[7] = 0;

                        //显示结果
                        ListViewItem lvItem = new ListViewItem();
                        lvItem.Text = System.Text.Encoding.Default.GetString(DevName);//设备名称
                        lvItem.SubItems.Add(Id.ToString());		//唯一ID
                        lvItem.SubItems.Add(String.Format("{0:D2}{1:D2}.{2:D2}.{3:D2}", received[0x16 + Id_Addr], received[0x17 + Id_Addr], received[0x18 + Id_Addr], received[0x19 + Id_Addr]));	//出厂年月
                        lvItem.SubItems.Add(System.Text.Encoding.Default.GetString(FirVer));	//固件版本
                        lvItem.SubItems.Add(System.Text.Encoding.Default.GetString(OEM));	//OEM标识
                        lvItem.SubItems.Add(strMode);	//协议
                        lvItem.SubItems.Add(String.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", received[0x23 + Id_Addr], received[0x24 + Id_Addr], received[0x25 + Id_Addr], received[0x26 + Id_Addr], received[0x27 + Id_Addr], received[0x28 + Id_Addr]));	//MAC地址
                        lvItem.SubItems.Add(String.Format("{0:D}.{1:D}.{2:D}.{3:D}", received[0x29 + Id_Addr], received[0x2a + Id_Addr], received[0x2b + Id_Addr], received[0x2c + Id_Addr]));	//IP地址
                        lvItem.SubItems.Add(String.Format("{0:D}.{1:D}.{2:D}.{3:D}", received[0x2d + Id_Addr], received[0x2e + Id_Addr], received[0x2f + Id_Addr], received[0x30 + Id_Addr]));	//子网掩码
                        lvItem.SubItems.Add(String.Format("{0:D}.{1:D}.{2:D}.{3:D}", received[0x31 + Id_Addr], received[0x32 + Id_Addr], received[0x33 + Id_Addr], received[0x34 + Id_Addr]));	//网关
                        //隐藏用于判断设备类型的MSID
                        lvItem.SubItems.Add(received[0x22 + Id_Addr].ToString());	//MSID

                        listView_Main.Columns[10].Width = 0;
                        listView_Main.BeginUpdate();
                        listView_Main.Items.Add(lvItem);
                        listView_Main.Items[listView_Main.Items.Count - 1].EnsureVisible();
                        listView_Main.EndUpdate();
                    }
                    catch
                    {
                        DeviceCounter--;
                        toolStripStatusLabel_Message.Text = "搜索到" + DeviceCounter.ToString() + "设备！";
                    }
                }
                else if (DeviceCounter == 0)
                {
                    toolStripStatusLabel_Message.Text = "没有搜索到设备！";
                }
                udp.BeginReceive(ReceiveCallback, null);
            }
            catch { }
        }
        //快速搜索
        private void Fast_Search_Click()
        {
            try
            {
                DeviceCounter = 0;
                //清空文本框
                listView_Main.Items.Clear();
                //获得NETIF的IP
                IPEndPoint iplocal = new IPEndPoint(IPAddress.Parse(Netif_IP[toolStripComboBox_Netif.SelectedIndex]), GetPort.GetFirstAvailablePort());
                IPEndPoint iptarget = new IPEndPoint(IPAddress.Broadcast, 0x6254);
                //绑定端口
                udp = new UdpClient(iplocal);

                //发送
                udp.Send(UdpSearchCommand, UdpSearchCommand.Length, iptarget);
                udp.BeginReceive(ReceiveCallback, null);

                //产生超时事件
                System.Timers.Timer time = new System.Timers.Timer(500);
                time.Elapsed += new System.Timers.ElapsedEventHandler(TheTimeOut);
                time.AutoReset = false;
                time.Enabled = true;
            }
            catch { }
        }
        //全局搜索
        private void Global_Search_Click()
        {
            try
            {
                DeviceCounter = 0;
                //清空文本框
                listView_Main.Items.Clear();
                //获得NETIF的IP
                IPEndPoint iplocal = new IPEndPoint(IPAddress.Parse(Netif_IP[toolStripComboBox_Netif.SelectedIndex]), GetPort.GetFirstAvailablePort());
                IPEndPoint iptarget = new IPEndPoint(IPAddress.Broadcast, 0x6254);
                //绑定端口
                udp = new UdpClient(iplocal);

                //发送
                udp.Send(UdpSearchCommand, UdpSearchCommand.Length, iptarget);
                udp.BeginReceive(ReceiveCallback, null);

                //产生超时事件
                System.Timers.Timer time = new System.Timers.Timer(2000);//此超时时间以允许大型局域网下设备都能反馈回来，基本上不影响效率
                time.Elapsed += new System.Timers.ElapsedEventHandler(TheTimeOut);
                time.AutoReset = false;
                time.Enabled = true;

                //重发一次，以兼容老旧固件
                GlobalResearchCnt = 1;

                formSearchWait = new Form_SearchWait();
                formSearchWait.ShowDialog();
            }
            catch { }
        }
        //指定设备
        public void SetAppointDevice(string DeviceType, string IpAddr)
        {
            //清空文本框
            listView_Main.Items.Clear();
            //显示结果
            ListViewItem lvItem = new ListViewItem();
            lvItem.Text = DeviceType;		//设备名称
            lvItem.SubItems.Add("****");	//唯一ID
            lvItem.SubItems.Add("****");	//出厂年月
            lvItem.SubItems.Add("****");	//固件版本
            lvItem.SubItems.Add("****");	//OEM标识
            lvItem.SubItems.Add(DeviceType);	//协议
            lvItem.SubItems.Add("******");	//MAC地址
            lvItem.SubItems.Add(IpAddr);	//IP地址
            lvItem.SubItems.Add("****");	//子网掩码
            lvItem.SubItems.Add("****");	//网关
            //隐藏用于判断设备类型的MSID
            if (DeviceType == "工业远程网关")
            {
                lvItem.SubItems.Add(254.ToString());	//MSID
            }
            else
            {
                lvItem.SubItems.Add(16.ToString());	//MSID
            }
            listView_Main.Columns[10].Width = 0;
            listView_Main.BeginUpdate();
            listView_Main.Items.Add(lvItem);
            listView_Main.Items[listView_Main.Items.Count - 1].EnsureVisible();
            listView_Main.EndUpdate();
        }
        //一次搜索，根据搜索的方式来
        private void OnceSearch()
        {
            try
            {
                switch (SearchType)
                {
                    case SearchTypeEnum.Fast: Fast_Search_Click(); break;
                    case SearchTypeEnum.Global: Global_Search_Click(); break;
                    case SearchTypeEnum.Appoint:
                        if (MessageBox.Show("该方式将指定设备类型和IP地址，进行参数配置和诊断。确定使用？", "提示", MessageBoxButtons.OKCancel,MessageBoxIcon.Question ) == DialogResult.OK)
                        {
                            Form_Appoint formAppoint = new Form_Appoint();
                            formAppoint.SetAppointEvent += new SetAppoint(SetAppointDevice);
                            formAppoint.ShowDialog();
                        }
                        break;
                }
            }
            catch { }
        }
        //列表选择功能
        private void listView_Main_MouseUp(object sender, MouseEventArgs e)
        {
            if (listView_Main.SelectedItems.Count > 0)
            {
                toolStripButton_SetIP.Enabled = true;
                toolStripButton_ParaConfig.Enabled = true;
                toolStripButton_Diagnose.Enabled = true;
                toolStripButton_WebPage.Enabled = true;
                try
                {
                    int MSID = Convert.ToInt32(listView_Main.SelectedItems[0].SubItems[10].Text);
                    if (MSID == 0xff || MSID == 0xfe || MSID == 0xfd)
                    {
                        toolStripButton_Test.Enabled = false;
                    }
                    else
                    {
                        toolStripButton_Test.Enabled = true;
                    }
                }
                catch { }
            }
            else if (listView_Main.SelectedItems.Count <= 0)
            {
                toolStripButton_SetIP.Enabled = false;
                toolStripButton_ParaConfig.Enabled = false;
                toolStripButton_Diagnose.Enabled = false;
                toolStripButton_WebPage.Enabled = false;
                toolStripButton_Test.Enabled = true;
            }
        }
        //按列排序
        private void listView_Main_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }
            // Perform the sort with these new sort options.
            listView_Main.Sort();
        }
        //菜单处理
        private void ToolStripMenuItem_Fast_Click(object sender, EventArgs e)
        {
            this.toolStripSplitButton_Search.Text = this.ToolStripMenuItem_Fast.Text;
            SearchType = SearchTypeEnum.Fast;
            OnceSearch();
        }

        private void ToolStripMenuItem_Global_Click(object sender, EventArgs e)
        {
            this.toolStripSplitButton_Search.Text = this.ToolStripMenuItem_Global.Text;
            SearchType = SearchTypeEnum.Global;
            OnceSearch();
        }

        private void ToolStripMenuItem_Appoint_Click(object sender, EventArgs e)
        {
            this.toolStripSplitButton_Search.Text = this.ToolStripMenuItem_Appoint.Text;
            SearchType = SearchTypeEnum.Appoint;
            OnceSearch();
        }
        //禁止改变列宽
        private void listView_Main_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            e.Cancel = true;
            e.NewWidth = listView_Main.Columns[e.ColumnIndex].Width;
        }

        private void toolStripSplitButton_Search_ButtonClick(object sender, EventArgs e)
        {
            OnceSearch();
        }
        //设备页面
        private void toolStripButton_WebPage_Click(object sender, EventArgs e)
        {
            if (listView_Main.SelectedItems.Count > 0)
            {
                System.Diagnostics.Process.Start("iexplore.exe", listView_Main.SelectedItems[0].SubItems[7].Text);
            }
        }

        private void toolStripButton_SetIP_Click(object sender, EventArgs e)
        {
            if (listView_Main.SelectedItems.Count > 0)
            {
                string ipAddress = Netif_IP[toolStripComboBox_Netif.SelectedIndex];

                Form_SetIP formSetIP = new Form_SetIP(listView_Main.SelectedItems[0].SubItems[1].Text, listView_Main.SelectedItems[0].SubItems[7].Text, listView_Main.SelectedItems[0].SubItems[8].Text, listView_Main.SelectedItems[0].SubItems[9].Text, ipAddress);
                formSetIP.ShowDialog();
            }
        }

        private void toolStripButton_ParaConfig_Click(object sender, EventArgs e)
        {
            if (listView_Main.SelectedItems.Count > 0)
            {
                string ipAddress = Netif_IP[toolStripComboBox_Netif.SelectedIndex];
                int MSID = Convert.ToInt32(listView_Main.SelectedItems[0].SubItems[10].Text);
                if (MSID == 0xff || MSID == 0xfe || MSID == 0xfd)
                {
                    FormR_ParaConfig formRConfig = new FormR_ParaConfig(MSID, listView_Main.SelectedItems[0].SubItems[7].Text, ipAddress);
                    formRConfig.ShowDialog();
                }
                else if (listView_Main.SelectedItems[0].SubItems[5].Text == "西门子S7系列")
                {
                    FormS_ParaConfig formS7Config = new FormS_ParaConfig(0, listView_Main.SelectedItems[0].SubItems[5].Text, listView_Main.SelectedItems[0].SubItems[7].Text, ipAddress);
                    formS7Config.ShowDialog();
                }
                else if (listView_Main.SelectedItems[0].SubItems[5].Text == "西门子S7系列P")
                {
                    FormS_ParaConfig formS7Config = new FormS_ParaConfig(1, listView_Main.SelectedItems[0].SubItems[5].Text, listView_Main.SelectedItems[0].SubItems[7].Text, ipAddress);
                    formS7Config.ShowDialog();
                }
                else if (listView_Main.SelectedItems[0].SubItems[5].Text == "西门子S7系列M")
                {
                    FormS_ParaConfig formS7Config = new FormS_ParaConfig(2, listView_Main.SelectedItems[0].SubItems[5].Text, listView_Main.SelectedItems[0].SubItems[7].Text, ipAddress);
                    formS7Config.ShowDialog();
                }
                else if (listView_Main.SelectedItems[0].SubItems[5].Text == "以太网协议网关")
                {
                    FormGW_ParaConfig formGWConfig = new FormGW_ParaConfig(listView_Main.SelectedItems[0].SubItems[7].Text, ipAddress);
                    formGWConfig.ShowDialog();
                }
                else if (listView_Main.SelectedItems[0].SubItems[5].Text == "三菱协议网关")
                {
                    FormGW_ParaConfig_Second formGWConfig = new FormGW_ParaConfig_Second(listView_Main.SelectedItems[0].SubItems[7].Text, ipAddress);
                    formGWConfig.ShowDialog();
                }
                else
                {
                    Form_ParaConfig formConfig = new Form_ParaConfig(
                            listView_Main.SelectedItems[0].SubItems[0].Text,
                            listView_Main.SelectedItems[0].SubItems[1].Text,
                            listView_Main.SelectedItems[0].SubItems[2].Text,
                            listView_Main.SelectedItems[0].SubItems[3].Text,
                            listView_Main.SelectedItems[0].SubItems[4].Text,
                            listView_Main.SelectedItems[0].SubItems[5].Text,
                            listView_Main.SelectedItems[0].SubItems[6].Text,
                            listView_Main.SelectedItems[0].SubItems[7].Text,
                            listView_Main.SelectedItems[0].SubItems[8].Text,
                            listView_Main.SelectedItems[0].SubItems[9].Text,
                            ipAddress);

                    formConfig.ShowDialog();
                }
            }
        }

        private void toolStripButton_Diagnose_Click(object sender, EventArgs e)
        {
            if (listView_Main.SelectedItems.Count > 0)
            {
                string ipAddress = Netif_IP[toolStripComboBox_Netif.SelectedIndex];
                int MSID = Convert.ToInt32(listView_Main.SelectedItems[0].SubItems[10].Text);
                if (MSID == 0xff || MSID == 0xfe || MSID == 0xfd)
                {
                    FormR_Diagnose formRDiagnose = new FormR_Diagnose(MSID, listView_Main.SelectedItems[0].SubItems[7].Text, ipAddress);
                    formRDiagnose.ShowDialog();
                }
                else if (listView_Main.SelectedItems[0].SubItems[5].Text == "西门子S7系列" || listView_Main.SelectedItems[0].SubItems[5].Text == "西门子S7系列P" || listView_Main.SelectedItems[0].SubItems[5].Text == "西门子S7系列M")
                {
                    FormS7_Diagnose formS7Diagnose = new FormS7_Diagnose(listView_Main.SelectedItems[0].SubItems[5].Text, listView_Main.SelectedItems[0].SubItems[7].Text, ipAddress);
                    formS7Diagnose.ShowDialog();
                }
                else if (listView_Main.SelectedItems[0].SubItems[5].Text == "以太网协议网关" || listView_Main.SelectedItems[0].SubItems[5].Text == "三菱协议网关")
                {
                    FormGW_Diagnose formGWDiagnose = new FormGW_Diagnose(listView_Main.SelectedItems[0].SubItems[7].Text, ipAddress, listView_Main.SelectedItems[0].SubItems[5].Text);
                    formGWDiagnose.ShowDialog();
                }
                else
                {
                    Form_Diagnose formDiagnose = new Form_Diagnose(listView_Main.SelectedItems[0].SubItems[5].Text, listView_Main.SelectedItems[0].SubItems[7].Text, ipAddress);
                    formDiagnose.ShowDialog();
                }
            }
        }

        private void toolStripButton_Help_Click(object sender, EventArgs e)
        {
            Form_Help formHelp = new Form_Help();
            formHelp.ShowDialog();
        }

        private void toolStripButton_Test_Click(object sender, EventArgs e)
        {
            int open_flag = 0;
            try
            {
                //选中了设备
                if (listView_Main.SelectedItems.Count > 0)
                {
                    string ipAddress = Netif_IP[toolStripComboBox_Netif.SelectedIndex];
                    //西门子协议打开测试框
                    if (listView_Main.SelectedItems[0].SubItems[5].Text == "西门子S7系列" || listView_Main.SelectedItems[0].SubItems[5].Text == "西门子S7系列P" || listView_Main.SelectedItems[0].SubItems[5].Text == "西门子S7系列M" || listView_Main.SelectedItems[0].SubItems[5].Text == "以太网协议网关")
                    {
                        FormS7_Test formS7Test = new FormS7_Test(listView_Main.SelectedItems[0].SubItems[7].Text, listView_Main.SelectedItems[0].SubItems[5].Text);
                        formS7Test.Show();
                    }
                    //其他协议则将设备名及IP传送到测试框
                    else
                    {
                        Form_Test formTest = new Form_Test(listView_Main.SelectedItems[0].SubItems[5].Text, listView_Main.SelectedItems[0].SubItems[7].Text, ipAddress);
                        formTest.Show();
                    }
                    open_flag = 1;
                }
            }
            catch
            {
            }
            if (open_flag == 0)
            {
                Form_Test formTest = new Form_Test();
                formTest.Show();
            }
        }

        private void toolStripMenuItem_FirmUp_Click(object sender, EventArgs e)
        {
            try
            {
                int MSID = Convert.ToInt32(listView_Main.SelectedItems[0].SubItems[10].Text);
                if (MSID == 0xff || MSID == 0xfe || MSID == 0xfd || listView_Main.SelectedItems[0].SubItems[5].Text == "西门子S7系列" || listView_Main.SelectedItems[0].SubItems[5].Text == "西门子S7系列P" || listView_Main.SelectedItems[0].SubItems[5].Text == "西门子S7系列M" || listView_Main.SelectedItems[0].SubItems[5].Text == "以太网协议网关" || listView_Main.SelectedItems[0].SubItems[5].Text == "三菱协议网关")
                {
                    Form_FirmUpAuth formFirmUpAuth = new Form_FirmUpAuth(listView_Main.SelectedItems[0].SubItems[7].Text, 0);
                    formFirmUpAuth.ShowDialog();
                    if (formFirmUpAuth.DialogResult == DialogResult.OK)
                    {
                        Form_FirmUp formFirmUp = new Form_FirmUp(listView_Main.SelectedItems[0].SubItems[7].Text, 0);
                        formFirmUp.ShowDialog();
                    }
                }
                else
                {
                    Form_FirmUpAuth formFirmUpAuth = new Form_FirmUpAuth(listView_Main.SelectedItems[0].SubItems[7].Text, 1);
                    formFirmUpAuth.ShowDialog();
                    if (formFirmUpAuth.DialogResult == DialogResult.OK)
                    {
                        Form_FirmUp formFirmUp = new Form_FirmUp(listView_Main.SelectedItems[0].SubItems[7].Text, 1);
                        formFirmUp.ShowDialog();
                    }
                }
            }
            catch
            {
            }
        }
    }
}
