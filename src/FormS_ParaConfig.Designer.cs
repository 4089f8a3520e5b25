namespace TorneNia
{
    partial class FormS_ParaConfig
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("串行接口参数配置");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("网络接口参数配置");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Modbus映射表");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("数据交换");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Modbus主站");
            this.toolStripLabel_DestIP = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox_DestIP = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_AllExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_AllImport = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Main = new System.Windows.Forms.ToolStrip();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.button_ParaUp = new System.Windows.Forms.Button();
            this.button_DownPara = new System.Windows.Forms.Button();
            this.panel_Main = new System.Windows.Forms.Panel();
            this.tabControl_BusParaConfig = new System.Windows.Forms.TabControl();
            this.tabControl_EthParaConfig = new System.Windows.Forms.TabControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_TCPClient = new System.Windows.Forms.Panel();
            this.panel_MBMasterCommand = new System.Windows.Forms.Panel();
            this.label_Explain = new System.Windows.Forms.Label();
            this.tabPage_S7Bus = new System.Windows.Forms.TabPage();
            this.tabPage_ExterBus = new System.Windows.Forms.TabPage();
            this.label_AutoPLC = new System.Windows.Forms.Label();
            this.label_AutoHMI = new System.Windows.Forms.Label();
            this.label_RetryCnt = new System.Windows.Forms.Label();
            this.label_PLCType = new System.Windows.Forms.Label();
            this.label_BusBaud = new System.Windows.Forms.Label();
            this.label_BusDataBit = new System.Windows.Forms.Label();
            this.label_BusVerify = new System.Windows.Forms.Label();
            this.label_BusStopBit = new System.Windows.Forms.Label();
            this.comboBox_AutoPLC = new System.Windows.Forms.ComboBox();
            this.comboBox_AutoHMI = new System.Windows.Forms.ComboBox();
            this.numericUpDown_RetryCnt = new System.Windows.Forms.NumericUpDown();
            this.comboBox_PLCType = new System.Windows.Forms.ComboBox();
            this.comboBox_BusBaud = new System.Windows.Forms.ComboBox();
            this.comboBox_BusDataBit = new System.Windows.Forms.ComboBox();
            this.comboBox_BusVerify = new System.Windows.Forms.ComboBox();
            this.comboBox_BusStopBit = new System.Windows.Forms.ComboBox();
            this.label_ExterBusFuncSelect = new System.Windows.Forms.Label();
            this.label_ExterBusBaud = new System.Windows.Forms.Label();
            this.label_ExterBusData = new System.Windows.Forms.Label();
            this.label_ExterBusVerify = new System.Windows.Forms.Label();
            this.label_ExterBusStop = new System.Windows.Forms.Label();
            this.label_ExtBusSynTime = new System.Windows.Forms.Label();
            this.label_ExtBusTimeOut = new System.Windows.Forms.Label();
            this.comboBox_ExterBusFuncSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_ExterBusBaud = new System.Windows.Forms.ComboBox();
            this.comboBox_ExterBusData = new System.Windows.Forms.ComboBox();
            this.comboBox_ExterBusVerify = new System.Windows.Forms.ComboBox();
            this.comboBox_ExterBusStop = new System.Windows.Forms.ComboBox();
            this.numericUpDown_ExtBusSynTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ExtBusTimeOut = new System.Windows.Forms.NumericUpDown();
            this.tabPage_Eth = new System.Windows.Forms.TabPage();
            this.tabPage_S7TCP = new System.Windows.Forms.TabPage();
            this.tabPage_ModbusTCP = new System.Windows.Forms.TabPage();
            this.tabPage_WiFi = new System.Windows.Forms.TabPage();
            this.label_IP = new System.Windows.Forms.Label();
            this.ipTextBox_IP = new DeltaCat.Net.Controls.IPTextBox();
            this.label_MK = new System.Windows.Forms.Label();
            this.ipTextBox_MK = new DeltaCat.Net.Controls.IPTextBox();
            this.label_GW = new System.Windows.Forms.Label();
            this.ipTextBox_GW = new DeltaCat.Net.Controls.IPTextBox();
            this.checkBox_WebpageDisable = new System.Windows.Forms.CheckBox();
            this.label_ServerPort = new System.Windows.Forms.Label();
            this.textBox_ServerPort = new System.Windows.Forms.TextBox();
            this.label_MBPort = new System.Windows.Forms.Label();
            this.textBox_MBPort = new System.Windows.Forms.TextBox();
            this.groupBox_Sta = new System.Windows.Forms.GroupBox();
            this.groupBox_AP = new System.Windows.Forms.GroupBox();
            this.checkBox_StaEn = new System.Windows.Forms.CheckBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.textBox_StaName = new System.Windows.Forms.TextBox();
            this.textBox_StaPW = new System.Windows.Forms.TextBox();
            this.comboBox_StaAES = new System.Windows.Forms.ComboBox();
            this.comboBox_StaDHCP = new System.Windows.Forms.ComboBox();
            this.ipTextBox_StaIP = new DeltaCat.Net.Controls.IPTextBox();
            this.ipTextBox_StaMK = new DeltaCat.Net.Controls.IPTextBox();
            this.ipTextBox_StaGW = new DeltaCat.Net.Controls.IPTextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.button_SearchAPs = new System.Windows.Forms.Button();
            this.checkBox_APEn = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox_APName = new System.Windows.Forms.TextBox();
            this.textBox_APPW = new System.Windows.Forms.TextBox();
            this.comboBox_APAES = new System.Windows.Forms.ComboBox();
            this.ipTextBox_APIP = new DeltaCat.Net.Controls.IPTextBox();
            this.ipTextBox_APMK = new DeltaCat.Net.Controls.IPTextBox();
            this.textBox_APPool0 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox_APPool1 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.button_ShowClient = new System.Windows.Forms.Button();
            this.dataGridView_Modbus = new System.Windows.Forms.DataGridView();
            this.Column_MapID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MapModbus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MapS7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip_Modbus = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_CreatMBMap = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_EditMBMap = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_DeletMBMap = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_DefaultMBMap = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Query = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_AutoAddMBMap = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_MBExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_MBImport = new System.Windows.Forms.ToolStripButton();
            this.dataGridView_TCPClient = new System.Windows.Forms.DataGridView();
            this.Column_Cmd0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Cmd1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Cmd2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Cmd3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Cmd4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Cmd5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Cmd6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Cmd7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Cmd8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip_TCPClient = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_ClientConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CreateCommand = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_EditCommand = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_DeletCommand = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ClientMintor = new System.Windows.Forms.ToolStripButton();
            this.toolStripProgressBar_TCPClient = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripButton_CExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel_ClientMsg = new System.Windows.Forms.ToolStripLabel();
            this.dataGridView_MBMasterCommand = new System.Windows.Forms.DataGridView();
            this.Column_MBCmd0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MBCmd1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MBCmd2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MBCmd3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MBCmd4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MBCmd5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MBCmd6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MBCmd7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MBCmd8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip_MBMaster = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_MBCommandCreate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_MBCommandEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_MBCommandDelet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_MBCommandMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripProgressBar_MBCommand = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripButton_MBMExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_MBMImport = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip_TCPClient = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_ClientCreat = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_Client = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_ClientConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ClientDelet = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog_AllExport = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_AllImport = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_MBExport = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_MBImport = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_CExport = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_CImport = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_MBMExport = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_MBMImport = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip_Main.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.tabControl_BusParaConfig.SuspendLayout();
            this.tabControl_EthParaConfig.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_TCPClient.SuspendLayout();
            this.panel_MBMasterCommand.SuspendLayout();
            this.tabPage_S7Bus.SuspendLayout();
            this.tabPage_ExterBus.SuspendLayout();
            this.tabPage_Eth.SuspendLayout();
            this.tabPage_S7TCP.SuspendLayout();
            this.tabPage_ModbusTCP.SuspendLayout();
            this.tabPage_WiFi.SuspendLayout();
            this.groupBox_Sta.SuspendLayout();
            this.groupBox_AP.SuspendLayout();
            this.toolStrip_Modbus.SuspendLayout();
            this.toolStrip_TCPClient.SuspendLayout();
            this.toolStrip_MBMaster.SuspendLayout();
            this.contextMenuStrip_TCPClient.SuspendLayout();
            this.contextMenuStrip_Client.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RetryCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ExtBusSynTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ExtBusTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Modbus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_TCPClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_MBMasterCommand)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripLabel_DestIP
            // 
            this.toolStripLabel_DestIP.Text = "设备IP地址：";
            this.toolStripLabel_DestIP.Name = "toolStripLabel_DestIP";
            // 
            // toolStripTextBox_DestIP
            // 
            //Mono 按加入工具条时的文字定宽：先给文字，工具条在其项目之后设置
            this.toolStripTextBox_DestIP.Size = new System.Drawing.Size(120, 25);
            this.toolStripTextBox_DestIP.Text = "000.000.000.000";
            this.toolStripTextBox_DestIP.Name = "toolStripTextBox_DestIP";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButton_AllExport
            // 
            this.toolStripButton_AllExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_AllExport.Text = "导出全部配置";
            this.toolStripButton_AllExport.Name = "toolStripButton_AllExport";
            this.toolStripButton_AllExport.Click += new System.EventHandler(this.toolStripButton_AllExport_Click);
            // 
            // toolStripButton_AllImport
            // 
            this.toolStripButton_AllImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_AllImport.Text = "导入全部配置";
            this.toolStripButton_AllImport.Name = "toolStripButton_AllImport";
            this.toolStripButton_AllImport.Click += new System.EventHandler(this.toolStripButton_AllImport_Click);
            // 
            // toolStrip_Main
            // 
            this.toolStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel_DestIP,
            this.toolStripTextBox_DestIP,
            this.toolStripSeparator1,
            this.toolStripButton_AllExport,
            this.toolStripButton_AllImport});
            this.toolStrip_Main.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_Main.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip_Main.Name = "toolStrip_Main";
            // 
            // treeView1
            // 
            treeNode1.Name = "Node_Bus";
            treeNode2.Name = "Node_Eth";
            treeNode3.Name = "Node_ModbusMap";
            treeNode4.Name = "Node_Client";
            treeNode5.Name = "Node_MBMaster";
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.HideSelection = false;
            this.treeView1.Size = new System.Drawing.Size(200, 570);
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            this.treeView1.Name = "treeView1";
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.button_ParaUp);
            this.panel_Bottom.Controls.Add(this.button_DownPara);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Size = new System.Drawing.Size(1000, 45);
            this.panel_Bottom.Name = "panel_Bottom";
            // 
            // button_ParaUp
            // 
            this.button_ParaUp.Location = new System.Drawing.Point(760, 10);
            this.button_ParaUp.Size = new System.Drawing.Size(100, 26);
            this.button_ParaUp.Text = "上载参数";
            this.button_ParaUp.UseVisualStyleBackColor = true;
            this.button_ParaUp.Name = "button_ParaUp";
            this.button_ParaUp.Click += new System.EventHandler(this.button_ParaUp_Click);
            // 
            // button_DownPara
            // 
            this.button_DownPara.Location = new System.Drawing.Point(880, 10);
            this.button_DownPara.Size = new System.Drawing.Size(100, 26);
            this.button_DownPara.Text = "下载参数";
            this.button_DownPara.UseVisualStyleBackColor = true;
            this.button_DownPara.Name = "button_DownPara";
            this.button_DownPara.Click += new System.EventHandler(this.button_DownPara_Click);
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.tabControl_BusParaConfig);
            this.panel_Main.Controls.Add(this.tabControl_EthParaConfig);
            this.panel_Main.Controls.Add(this.panel1);
            this.panel_Main.Controls.Add(this.panel_TCPClient);
            this.panel_Main.Controls.Add(this.panel_MBMasterCommand);
            this.panel_Main.Controls.Add(this.label_Explain);
            this.panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main.Name = "panel_Main";
            // 
            // tabControl_BusParaConfig
            // 
            this.tabControl_BusParaConfig.Controls.Add(this.tabPage_S7Bus);
            this.tabControl_BusParaConfig.Controls.Add(this.tabPage_ExterBus);
            this.tabControl_BusParaConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_BusParaConfig.Name = "tabControl_BusParaConfig";
            this.tabControl_BusParaConfig.Click += new System.EventHandler(this.tabControl_BusParaConfig_Click);
            // 
            // tabControl_EthParaConfig
            // 
            this.tabControl_EthParaConfig.Controls.Add(this.tabPage_Eth);
            this.tabControl_EthParaConfig.Controls.Add(this.tabPage_S7TCP);
            this.tabControl_EthParaConfig.Controls.Add(this.tabPage_ModbusTCP);
            this.tabControl_EthParaConfig.Controls.Add(this.tabPage_WiFi);
            this.tabControl_EthParaConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_EthParaConfig.Visible = false;
            this.tabControl_EthParaConfig.Name = "tabControl_EthParaConfig";
            this.tabControl_EthParaConfig.Click += new System.EventHandler(this.tabControl_EthParaConfig_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView_Modbus);
            this.panel1.Controls.Add(this.toolStrip_Modbus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Visible = false;
            this.panel1.Name = "panel1";
            // 
            // panel_TCPClient
            // 
            this.panel_TCPClient.Controls.Add(this.dataGridView_TCPClient);
            this.panel_TCPClient.Controls.Add(this.toolStrip_TCPClient);
            this.panel_TCPClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TCPClient.Visible = false;
            this.panel_TCPClient.Name = "panel_TCPClient";
            // 
            // panel_MBMasterCommand
            // 
            this.panel_MBMasterCommand.Controls.Add(this.dataGridView_MBMasterCommand);
            this.panel_MBMasterCommand.Controls.Add(this.toolStrip_MBMaster);
            this.panel_MBMasterCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_MBMasterCommand.Visible = false;
            this.panel_MBMasterCommand.Name = "panel_MBMasterCommand";
            // 
            // label_Explain
            // 
            this.label_Explain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_Explain.Size = new System.Drawing.Size(800, 40);
            this.label_Explain.Text = "设置Net的S7总线通讯接口的参数。";
            this.label_Explain.Name = "label_Explain";
            // 
            // tabPage_S7Bus
            // 
            this.tabPage_S7Bus.Controls.Add(this.label_AutoPLC);
            this.tabPage_S7Bus.Controls.Add(this.label_AutoHMI);
            this.tabPage_S7Bus.Controls.Add(this.label_RetryCnt);
            this.tabPage_S7Bus.Controls.Add(this.label_PLCType);
            this.tabPage_S7Bus.Controls.Add(this.label_BusBaud);
            this.tabPage_S7Bus.Controls.Add(this.label_BusDataBit);
            this.tabPage_S7Bus.Controls.Add(this.label_BusVerify);
            this.tabPage_S7Bus.Controls.Add(this.label_BusStopBit);
            this.tabPage_S7Bus.Controls.Add(this.comboBox_AutoPLC);
            this.tabPage_S7Bus.Controls.Add(this.comboBox_AutoHMI);
            this.tabPage_S7Bus.Controls.Add(this.numericUpDown_RetryCnt);
            this.tabPage_S7Bus.Controls.Add(this.comboBox_PLCType);
            this.tabPage_S7Bus.Controls.Add(this.comboBox_BusBaud);
            this.tabPage_S7Bus.Controls.Add(this.comboBox_BusDataBit);
            this.tabPage_S7Bus.Controls.Add(this.comboBox_BusVerify);
            this.tabPage_S7Bus.Controls.Add(this.comboBox_BusStopBit);
            this.tabPage_S7Bus.Text = "S7总线接口";
            this.tabPage_S7Bus.UseVisualStyleBackColor = true;
            this.tabPage_S7Bus.Name = "tabPage_S7Bus";
            // 
            // tabPage_ExterBus
            // 
            this.tabPage_ExterBus.Controls.Add(this.label_ExterBusFuncSelect);
            this.tabPage_ExterBus.Controls.Add(this.label_ExterBusBaud);
            this.tabPage_ExterBus.Controls.Add(this.label_ExterBusData);
            this.tabPage_ExterBus.Controls.Add(this.label_ExterBusVerify);
            this.tabPage_ExterBus.Controls.Add(this.label_ExterBusStop);
            this.tabPage_ExterBus.Controls.Add(this.label_ExtBusSynTime);
            this.tabPage_ExterBus.Controls.Add(this.label_ExtBusTimeOut);
            this.tabPage_ExterBus.Controls.Add(this.comboBox_ExterBusFuncSelect);
            this.tabPage_ExterBus.Controls.Add(this.comboBox_ExterBusBaud);
            this.tabPage_ExterBus.Controls.Add(this.comboBox_ExterBusData);
            this.tabPage_ExterBus.Controls.Add(this.comboBox_ExterBusVerify);
            this.tabPage_ExterBus.Controls.Add(this.comboBox_ExterBusStop);
            this.tabPage_ExterBus.Controls.Add(this.numericUpDown_ExtBusSynTime);
            this.tabPage_ExterBus.Controls.Add(this.numericUpDown_ExtBusTimeOut);
            this.tabPage_ExterBus.Text = "扩展总线接口";
            this.tabPage_ExterBus.UseVisualStyleBackColor = true;
            this.tabPage_ExterBus.Name = "tabPage_ExterBus";
            // 
            // label_AutoPLC
            // 
            this.label_AutoPLC.AutoSize = true;
            this.label_AutoPLC.Location = new System.Drawing.Point(30, 24);
            this.label_AutoPLC.Text = "自动连接PLC：";
            this.label_AutoPLC.Name = "label_AutoPLC";
            // 
            // label_AutoHMI
            // 
            this.label_AutoHMI.AutoSize = true;
            this.label_AutoHMI.Location = new System.Drawing.Point(30, 59);
            this.label_AutoHMI.Text = "自动连接HMI：";
            this.label_AutoHMI.Name = "label_AutoHMI";
            // 
            // label_RetryCnt
            // 
            this.label_RetryCnt.AutoSize = true;
            this.label_RetryCnt.Location = new System.Drawing.Point(30, 94);
            this.label_RetryCnt.Text = "通讯重试次数：";
            this.label_RetryCnt.Name = "label_RetryCnt";
            // 
            // label_PLCType
            // 
            this.label_PLCType.AutoSize = true;
            this.label_PLCType.Location = new System.Drawing.Point(30, 129);
            this.label_PLCType.Text = "PLC类型：";
            this.label_PLCType.Name = "label_PLCType";
            // 
            // label_BusBaud
            // 
            this.label_BusBaud.AutoSize = true;
            this.label_BusBaud.Location = new System.Drawing.Point(30, 164);
            this.label_BusBaud.Text = "总线波特率：";
            this.label_BusBaud.Name = "label_BusBaud";
            // 
            // label_BusDataBit
            // 
            this.label_BusDataBit.AutoSize = true;
            this.label_BusDataBit.Location = new System.Drawing.Point(30, 199);
            this.label_BusDataBit.Text = "数据位：";
            this.label_BusDataBit.Name = "label_BusDataBit";
            // 
            // label_BusVerify
            // 
            this.label_BusVerify.AutoSize = true;
            this.label_BusVerify.Location = new System.Drawing.Point(30, 234);
            this.label_BusVerify.Text = "校验位：";
            this.label_BusVerify.Name = "label_BusVerify";
            // 
            // label_BusStopBit
            // 
            this.label_BusStopBit.AutoSize = true;
            this.label_BusStopBit.Location = new System.Drawing.Point(30, 269);
            this.label_BusStopBit.Text = "停止位：";
            this.label_BusStopBit.Name = "label_BusStopBit";
            // 
            // comboBox_AutoPLC
            // 
            this.comboBox_AutoPLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AutoPLC.FormattingEnabled = true;
            this.comboBox_AutoPLC.Items.AddRange(new object[] {
            "否",
            "是"});
            this.comboBox_AutoPLC.Location = new System.Drawing.Point(160, 20);
            this.comboBox_AutoPLC.Size = new System.Drawing.Size(160, 20);
            this.comboBox_AutoPLC.Name = "comboBox_AutoPLC";
            // 
            // comboBox_AutoHMI
            // 
            this.comboBox_AutoHMI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AutoHMI.FormattingEnabled = true;
            this.comboBox_AutoHMI.Items.AddRange(new object[] {
            "否",
            "是"});
            this.comboBox_AutoHMI.Location = new System.Drawing.Point(160, 55);
            this.comboBox_AutoHMI.Size = new System.Drawing.Size(160, 20);
            this.comboBox_AutoHMI.Name = "comboBox_AutoHMI";
            // 
            // numericUpDown_RetryCnt
            // 
            this.numericUpDown_RetryCnt.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_RetryCnt.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_RetryCnt.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RetryCnt.Location = new System.Drawing.Point(160, 90);
            this.numericUpDown_RetryCnt.Size = new System.Drawing.Size(160, 21);
            this.numericUpDown_RetryCnt.Name = "numericUpDown_RetryCnt";
            this.numericUpDown_RetryCnt.Click += new System.EventHandler(this.numericUpDown_RetryCnt_Click);
            // 
            // comboBox_PLCType
            // 
            this.comboBox_PLCType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PLCType.FormattingEnabled = true;
            this.comboBox_PLCType.Items.AddRange(new object[] {
            "S7-200",
            "S7-300",
            "S7-400",
            "S7-200 SMART"});
            this.comboBox_PLCType.Location = new System.Drawing.Point(160, 125);
            this.comboBox_PLCType.Size = new System.Drawing.Size(160, 20);
            this.comboBox_PLCType.Name = "comboBox_PLCType";
            // 
            // comboBox_BusBaud
            // 
            this.comboBox_BusBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BusBaud.FormattingEnabled = true;
            this.comboBox_BusBaud.Items.AddRange(new object[] {
            "9.6K",
            "19.2K",
            "45.45K",
            "93.75K",
            "187.5K",
            "500K",
            "1.5M"});
            this.comboBox_BusBaud.Location = new System.Drawing.Point(160, 160);
            this.comboBox_BusBaud.Size = new System.Drawing.Size(160, 20);
            this.comboBox_BusBaud.Name = "comboBox_BusBaud";
            // 
            // comboBox_BusDataBit
            // 
            this.comboBox_BusDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BusDataBit.FormattingEnabled = true;
            this.comboBox_BusDataBit.Items.AddRange(new object[] {
            "7",
            "8"});
            this.comboBox_BusDataBit.Location = new System.Drawing.Point(160, 195);
            this.comboBox_BusDataBit.Size = new System.Drawing.Size(160, 20);
            this.comboBox_BusDataBit.Name = "comboBox_BusDataBit";
            // 
            // comboBox_BusVerify
            // 
            this.comboBox_BusVerify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BusVerify.FormattingEnabled = true;
            this.comboBox_BusVerify.Items.AddRange(new object[] {
            "无校验",
            "奇校验",
            "偶校验"});
            this.comboBox_BusVerify.Location = new System.Drawing.Point(160, 230);
            this.comboBox_BusVerify.Size = new System.Drawing.Size(160, 20);
            this.comboBox_BusVerify.Name = "comboBox_BusVerify";
            // 
            // comboBox_BusStopBit
            // 
            this.comboBox_BusStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BusStopBit.FormattingEnabled = true;
            this.comboBox_BusStopBit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBox_BusStopBit.Location = new System.Drawing.Point(160, 265);
            this.comboBox_BusStopBit.Size = new System.Drawing.Size(160, 20);
            this.comboBox_BusStopBit.Name = "comboBox_BusStopBit";
            // 
            // label_ExterBusFuncSelect
            // 
            this.label_ExterBusFuncSelect.AutoSize = true;
            this.label_ExterBusFuncSelect.Location = new System.Drawing.Point(30, 24);
            this.label_ExterBusFuncSelect.Text = "功能选择：";
            this.label_ExterBusFuncSelect.Name = "label_ExterBusFuncSelect";
            // 
            // label_ExterBusBaud
            // 
            this.label_ExterBusBaud.AutoSize = true;
            this.label_ExterBusBaud.Location = new System.Drawing.Point(30, 59);
            this.label_ExterBusBaud.Text = "波特率：";
            this.label_ExterBusBaud.Name = "label_ExterBusBaud";
            // 
            // label_ExterBusData
            // 
            this.label_ExterBusData.AutoSize = true;
            this.label_ExterBusData.Location = new System.Drawing.Point(30, 94);
            this.label_ExterBusData.Text = "数据位：";
            this.label_ExterBusData.Name = "label_ExterBusData";
            // 
            // label_ExterBusVerify
            // 
            this.label_ExterBusVerify.AutoSize = true;
            this.label_ExterBusVerify.Location = new System.Drawing.Point(30, 129);
            this.label_ExterBusVerify.Text = "校验位：";
            this.label_ExterBusVerify.Name = "label_ExterBusVerify";
            // 
            // label_ExterBusStop
            // 
            this.label_ExterBusStop.AutoSize = true;
            this.label_ExterBusStop.Location = new System.Drawing.Point(30, 164);
            this.label_ExterBusStop.Text = "停止位：";
            this.label_ExterBusStop.Name = "label_ExterBusStop";
            // 
            // label_ExtBusSynTime
            // 
            this.label_ExtBusSynTime.AutoSize = true;
            this.label_ExtBusSynTime.Location = new System.Drawing.Point(30, 199);
            this.label_ExtBusSynTime.Text = "同步时间(ms)：";
            this.label_ExtBusSynTime.Name = "label_ExtBusSynTime";
            // 
            // label_ExtBusTimeOut
            // 
            this.label_ExtBusTimeOut.AutoSize = true;
            this.label_ExtBusTimeOut.Location = new System.Drawing.Point(30, 234);
            this.label_ExtBusTimeOut.Text = "超时时间(ms)：";
            this.label_ExtBusTimeOut.Name = "label_ExtBusTimeOut";
            // 
            // comboBox_ExterBusFuncSelect
            // 
            this.comboBox_ExterBusFuncSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ExterBusFuncSelect.FormattingEnabled = true;
            this.comboBox_ExterBusFuncSelect.Items.AddRange(new object[] {
            "桥接扩展",
            "Modbus主站",
            "Modbus从站"});
            this.comboBox_ExterBusFuncSelect.Location = new System.Drawing.Point(160, 20);
            this.comboBox_ExterBusFuncSelect.Size = new System.Drawing.Size(160, 20);
            this.comboBox_ExterBusFuncSelect.Name = "comboBox_ExterBusFuncSelect";
            this.comboBox_ExterBusFuncSelect.Click += new System.EventHandler(this.comboBox_ExterBusFuncSelect_Click);
            this.comboBox_ExterBusFuncSelect.SelectedIndexChanged += new System.EventHandler(this.comboBox_ExterBusFuncSelect_SelectedIndexChanged);
            // 
            // comboBox_ExterBusBaud
            // 
            this.comboBox_ExterBusBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ExterBusBaud.FormattingEnabled = true;
            this.comboBox_ExterBusBaud.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "128000",
            "153600",
            "172800",
            "187500",
            "230400"});
            this.comboBox_ExterBusBaud.Location = new System.Drawing.Point(160, 55);
            this.comboBox_ExterBusBaud.Size = new System.Drawing.Size(160, 20);
            this.comboBox_ExterBusBaud.Name = "comboBox_ExterBusBaud";
            this.comboBox_ExterBusBaud.Click += new System.EventHandler(this.comboBox_ExterBusBaud_Click);
            // 
            // comboBox_ExterBusData
            // 
            this.comboBox_ExterBusData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ExterBusData.FormattingEnabled = true;
            this.comboBox_ExterBusData.Items.AddRange(new object[] {
            "7",
            "8"});
            this.comboBox_ExterBusData.Location = new System.Drawing.Point(160, 90);
            this.comboBox_ExterBusData.Size = new System.Drawing.Size(160, 20);
            this.comboBox_ExterBusData.Name = "comboBox_ExterBusData";
            this.comboBox_ExterBusData.Click += new System.EventHandler(this.comboBox_ExterBusData_Click);
            // 
            // comboBox_ExterBusVerify
            // 
            this.comboBox_ExterBusVerify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ExterBusVerify.FormattingEnabled = true;
            this.comboBox_ExterBusVerify.Items.AddRange(new object[] {
            "无校验",
            "奇校验",
            "偶校验"});
            this.comboBox_ExterBusVerify.Location = new System.Drawing.Point(160, 125);
            this.comboBox_ExterBusVerify.Size = new System.Drawing.Size(160, 20);
            this.comboBox_ExterBusVerify.Name = "comboBox_ExterBusVerify";
            this.comboBox_ExterBusVerify.Click += new System.EventHandler(this.comboBox_ExterBusVerify_Click);
            // 
            // comboBox_ExterBusStop
            // 
            this.comboBox_ExterBusStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ExterBusStop.FormattingEnabled = true;
            this.comboBox_ExterBusStop.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2",
            "0.5"});
            this.comboBox_ExterBusStop.Location = new System.Drawing.Point(160, 160);
            this.comboBox_ExterBusStop.Size = new System.Drawing.Size(160, 20);
            this.comboBox_ExterBusStop.Name = "comboBox_ExterBusStop";
            this.comboBox_ExterBusStop.Click += new System.EventHandler(this.comboBox_ExterBusStop_Click);
            // 
            // numericUpDown_ExtBusSynTime
            // 
            this.numericUpDown_ExtBusSynTime.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericUpDown_ExtBusSynTime.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_ExtBusSynTime.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericUpDown_ExtBusSynTime.Location = new System.Drawing.Point(160, 195);
            this.numericUpDown_ExtBusSynTime.Size = new System.Drawing.Size(160, 21);
            this.numericUpDown_ExtBusSynTime.Name = "numericUpDown_ExtBusSynTime";
            // 
            // numericUpDown_ExtBusTimeOut
            // 
            this.numericUpDown_ExtBusTimeOut.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_ExtBusTimeOut.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_ExtBusTimeOut.Minimum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown_ExtBusTimeOut.Value = new decimal(new int[] { 3000, 0, 0, 0 });
            this.numericUpDown_ExtBusTimeOut.Location = new System.Drawing.Point(160, 230);
            this.numericUpDown_ExtBusTimeOut.Size = new System.Drawing.Size(160, 21);
            this.numericUpDown_ExtBusTimeOut.Name = "numericUpDown_ExtBusTimeOut";
            // 
            // tabPage_Eth
            // 
            this.tabPage_Eth.Controls.Add(this.label_IP);
            this.tabPage_Eth.Controls.Add(this.ipTextBox_IP);
            this.tabPage_Eth.Controls.Add(this.label_MK);
            this.tabPage_Eth.Controls.Add(this.ipTextBox_MK);
            this.tabPage_Eth.Controls.Add(this.label_GW);
            this.tabPage_Eth.Controls.Add(this.ipTextBox_GW);
            this.tabPage_Eth.Controls.Add(this.checkBox_WebpageDisable);
            this.tabPage_Eth.Text = "以太网接口参数";
            this.tabPage_Eth.UseVisualStyleBackColor = true;
            this.tabPage_Eth.Name = "tabPage_Eth";
            // 
            // tabPage_S7TCP
            // 
            this.tabPage_S7TCP.Controls.Add(this.label_ServerPort);
            this.tabPage_S7TCP.Controls.Add(this.textBox_ServerPort);
            this.tabPage_S7TCP.Text = "S7TCP服务器";
            this.tabPage_S7TCP.UseVisualStyleBackColor = true;
            this.tabPage_S7TCP.Name = "tabPage_S7TCP";
            // 
            // tabPage_ModbusTCP
            // 
            this.tabPage_ModbusTCP.Controls.Add(this.label_MBPort);
            this.tabPage_ModbusTCP.Controls.Add(this.textBox_MBPort);
            this.tabPage_ModbusTCP.Text = "ModbusTCP服务器";
            this.tabPage_ModbusTCP.UseVisualStyleBackColor = true;
            this.tabPage_ModbusTCP.Name = "tabPage_ModbusTCP";
            // 
            // tabPage_WiFi
            // 
            this.tabPage_WiFi.Controls.Add(this.groupBox_Sta);
            this.tabPage_WiFi.Controls.Add(this.groupBox_AP);
            this.tabPage_WiFi.Text = "WiFi接口参数";
            this.tabPage_WiFi.UseVisualStyleBackColor = true;
            this.tabPage_WiFi.Name = "tabPage_WiFi";
            // 
            // label_IP
            // 
            this.label_IP.AutoSize = true;
            this.label_IP.Location = new System.Drawing.Point(30, 24);
            this.label_IP.Text = "IP地址：";
            this.label_IP.Name = "label_IP";
            // 
            // ipTextBox_IP
            // 
            this.ipTextBox_IP.Location = new System.Drawing.Point(160, 20);
            this.ipTextBox_IP.Size = new System.Drawing.Size(160, 21);
            this.ipTextBox_IP.Text = "0.0.0.0";
            this.ipTextBox_IP.Name = "ipTextBox_IP";
            this.ipTextBox_IP.Click += new System.EventHandler(this.ipTextBox_IP_Click);
            // 
            // label_MK
            // 
            this.label_MK.AutoSize = true;
            this.label_MK.Location = new System.Drawing.Point(30, 59);
            this.label_MK.Text = "子网掩码：";
            this.label_MK.Name = "label_MK";
            // 
            // ipTextBox_MK
            // 
            this.ipTextBox_MK.Location = new System.Drawing.Point(160, 55);
            this.ipTextBox_MK.Size = new System.Drawing.Size(160, 21);
            this.ipTextBox_MK.Text = "0.0.0.0";
            this.ipTextBox_MK.Name = "ipTextBox_MK";
            this.ipTextBox_MK.Click += new System.EventHandler(this.ipTextBox_MK_Click);
            // 
            // label_GW
            // 
            this.label_GW.AutoSize = true;
            this.label_GW.Location = new System.Drawing.Point(30, 94);
            this.label_GW.Text = "默认网关：";
            this.label_GW.Name = "label_GW";
            // 
            // ipTextBox_GW
            // 
            this.ipTextBox_GW.Location = new System.Drawing.Point(160, 90);
            this.ipTextBox_GW.Size = new System.Drawing.Size(160, 21);
            this.ipTextBox_GW.Text = "0.0.0.0";
            this.ipTextBox_GW.Name = "ipTextBox_GW";
            this.ipTextBox_GW.Click += new System.EventHandler(this.ipTextBox_GW_Click);
            // 
            // checkBox_WebpageDisable
            // 
            this.checkBox_WebpageDisable.AutoSize = true;
            this.checkBox_WebpageDisable.Location = new System.Drawing.Point(160, 125);
            this.checkBox_WebpageDisable.Text = "禁用设备配置网页";
            this.checkBox_WebpageDisable.UseVisualStyleBackColor = true;
            this.checkBox_WebpageDisable.Name = "checkBox_WebpageDisable";
            // 
            // label_ServerPort
            // 
            this.label_ServerPort.AutoSize = true;
            this.label_ServerPort.Location = new System.Drawing.Point(30, 24);
            this.label_ServerPort.Text = "服务器端口号：";
            this.label_ServerPort.Name = "label_ServerPort";
            // 
            // textBox_ServerPort
            // 
            this.textBox_ServerPort.Location = new System.Drawing.Point(160, 20);
            this.textBox_ServerPort.Size = new System.Drawing.Size(160, 21);
            this.textBox_ServerPort.Text = "102";
            this.textBox_ServerPort.Name = "textBox_ServerPort";
            this.textBox_ServerPort.Click += new System.EventHandler(this.textBox_ServerPort_Click);
            // 
            // label_MBPort
            // 
            this.label_MBPort.AutoSize = true;
            this.label_MBPort.Location = new System.Drawing.Point(30, 24);
            this.label_MBPort.Text = "ModbusTCP端口号：";
            this.label_MBPort.Name = "label_MBPort";
            // 
            // textBox_MBPort
            // 
            this.textBox_MBPort.Location = new System.Drawing.Point(160, 20);
            this.textBox_MBPort.Size = new System.Drawing.Size(160, 21);
            this.textBox_MBPort.Text = "502";
            this.textBox_MBPort.Name = "textBox_MBPort";
            this.textBox_MBPort.Click += new System.EventHandler(this.textBox_MBPort_Click);
            // 
            // groupBox_Sta
            // 
            this.groupBox_Sta.Controls.Add(this.checkBox_StaEn);
            this.groupBox_Sta.Controls.Add(this.label33);
            this.groupBox_Sta.Controls.Add(this.label34);
            this.groupBox_Sta.Controls.Add(this.label35);
            this.groupBox_Sta.Controls.Add(this.label36);
            this.groupBox_Sta.Controls.Add(this.label37);
            this.groupBox_Sta.Controls.Add(this.label38);
            this.groupBox_Sta.Controls.Add(this.label39);
            this.groupBox_Sta.Controls.Add(this.textBox_StaName);
            this.groupBox_Sta.Controls.Add(this.textBox_StaPW);
            this.groupBox_Sta.Controls.Add(this.comboBox_StaAES);
            this.groupBox_Sta.Controls.Add(this.comboBox_StaDHCP);
            this.groupBox_Sta.Controls.Add(this.ipTextBox_StaIP);
            this.groupBox_Sta.Controls.Add(this.ipTextBox_StaMK);
            this.groupBox_Sta.Controls.Add(this.ipTextBox_StaGW);
            this.groupBox_Sta.Controls.Add(this.label40);
            this.groupBox_Sta.Controls.Add(this.label41);
            this.groupBox_Sta.Controls.Add(this.label42);
            this.groupBox_Sta.Controls.Add(this.label43);
            this.groupBox_Sta.Controls.Add(this.label44);
            this.groupBox_Sta.Controls.Add(this.label45);
            this.groupBox_Sta.Controls.Add(this.label46);
            this.groupBox_Sta.Controls.Add(this.button_SearchAPs);
            this.groupBox_Sta.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Sta.Size = new System.Drawing.Size(380, 400);
            this.groupBox_Sta.Text = "WiFi站点(STA)";
            this.groupBox_Sta.Name = "groupBox_Sta";
            // 
            // groupBox_AP
            // 
            this.groupBox_AP.Controls.Add(this.checkBox_APEn);
            this.groupBox_AP.Controls.Add(this.label20);
            this.groupBox_AP.Controls.Add(this.label21);
            this.groupBox_AP.Controls.Add(this.label22);
            this.groupBox_AP.Controls.Add(this.label23);
            this.groupBox_AP.Controls.Add(this.label24);
            this.groupBox_AP.Controls.Add(this.label25);
            this.groupBox_AP.Controls.Add(this.textBox_APName);
            this.groupBox_AP.Controls.Add(this.textBox_APPW);
            this.groupBox_AP.Controls.Add(this.comboBox_APAES);
            this.groupBox_AP.Controls.Add(this.ipTextBox_APIP);
            this.groupBox_AP.Controls.Add(this.ipTextBox_APMK);
            this.groupBox_AP.Controls.Add(this.textBox_APPool0);
            this.groupBox_AP.Controls.Add(this.label26);
            this.groupBox_AP.Controls.Add(this.textBox_APPool1);
            this.groupBox_AP.Controls.Add(this.label27);
            this.groupBox_AP.Controls.Add(this.label28);
            this.groupBox_AP.Controls.Add(this.label29);
            this.groupBox_AP.Controls.Add(this.label30);
            this.groupBox_AP.Controls.Add(this.label31);
            this.groupBox_AP.Controls.Add(this.label32);
            this.groupBox_AP.Controls.Add(this.button_ShowClient);
            this.groupBox_AP.Location = new System.Drawing.Point(396, 8);
            this.groupBox_AP.Size = new System.Drawing.Size(380, 400);
            this.groupBox_AP.Text = "WiFi热点(AP)";
            this.groupBox_AP.Name = "groupBox_AP";
            // 
            // checkBox_StaEn
            // 
            this.checkBox_StaEn.AutoSize = true;
            this.checkBox_StaEn.Location = new System.Drawing.Point(15, 22);
            this.checkBox_StaEn.Text = "启用站点模式";
            this.checkBox_StaEn.UseVisualStyleBackColor = true;
            this.checkBox_StaEn.Name = "checkBox_StaEn";
            this.checkBox_StaEn.CheckedChanged += new System.EventHandler(this.checkBox_StaEn_CheckedChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(15, 59);
            this.label33.Text = "热点名称：";
            this.label33.Name = "label33";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(15, 94);
            this.label34.Text = "热点密码：";
            this.label34.Name = "label34";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(15, 129);
            this.label35.Text = "加密方式：";
            this.label35.Name = "label35";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(15, 164);
            this.label36.Text = "地址获取：";
            this.label36.Name = "label36";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(15, 199);
            this.label37.Text = "IP地址：";
            this.label37.Name = "label37";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(15, 234);
            this.label38.Text = "子网掩码：";
            this.label38.Name = "label38";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(15, 269);
            this.label39.Text = "默认网关：";
            this.label39.Name = "label39";
            // 
            // textBox_StaName
            // 
            this.textBox_StaName.Location = new System.Drawing.Point(100, 55);
            this.textBox_StaName.Size = new System.Drawing.Size(160, 21);
            this.textBox_StaName.Text = "";
            this.textBox_StaName.Name = "textBox_StaName";
            // 
            // textBox_StaPW
            // 
            this.textBox_StaPW.Location = new System.Drawing.Point(100, 90);
            this.textBox_StaPW.Size = new System.Drawing.Size(160, 21);
            this.textBox_StaPW.Text = "";
            this.textBox_StaPW.Name = "textBox_StaPW";
            // 
            // comboBox_StaAES
            // 
            this.comboBox_StaAES.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StaAES.FormattingEnabled = true;
            this.comboBox_StaAES.Items.AddRange(new object[] {
            "无加密",
            "WEP",
            "WPA-PSK",
            "WPA2-PSK"});
            this.comboBox_StaAES.Location = new System.Drawing.Point(100, 125);
            this.comboBox_StaAES.Size = new System.Drawing.Size(160, 20);
            this.comboBox_StaAES.Name = "comboBox_StaAES";
            // 
            // comboBox_StaDHCP
            // 
            this.comboBox_StaDHCP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StaDHCP.FormattingEnabled = true;
            this.comboBox_StaDHCP.Items.AddRange(new object[] {
            "静态IP",
            "DHCP"});
            this.comboBox_StaDHCP.Location = new System.Drawing.Point(100, 160);
            this.comboBox_StaDHCP.Size = new System.Drawing.Size(160, 20);
            this.comboBox_StaDHCP.Name = "comboBox_StaDHCP";
            // 
            // ipTextBox_StaIP
            // 
            this.ipTextBox_StaIP.Location = new System.Drawing.Point(100, 195);
            this.ipTextBox_StaIP.Size = new System.Drawing.Size(160, 21);
            this.ipTextBox_StaIP.Text = "0.0.0.0";
            this.ipTextBox_StaIP.Name = "ipTextBox_StaIP";
            // 
            // ipTextBox_StaMK
            // 
            this.ipTextBox_StaMK.Location = new System.Drawing.Point(100, 230);
            this.ipTextBox_StaMK.Size = new System.Drawing.Size(160, 21);
            this.ipTextBox_StaMK.Text = "0.0.0.0";
            this.ipTextBox_StaMK.Name = "ipTextBox_StaMK";
            // 
            // ipTextBox_StaGW
            // 
            this.ipTextBox_StaGW.Location = new System.Drawing.Point(100, 265);
            this.ipTextBox_StaGW.Size = new System.Drawing.Size(160, 21);
            this.ipTextBox_StaGW.Text = "0.0.0.0";
            this.ipTextBox_StaGW.Name = "ipTextBox_StaGW";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(265, 59);
            this.label40.Text = "(1-32个字符)";
            this.label40.Name = "label40";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(265, 94);
            this.label41.Text = "(0-64个字符)";
            this.label41.Name = "label41";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(265, 199);
            this.label42.Text = "(静态IP时有效)";
            this.label42.Name = "label42";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(265, 234);
            this.label43.Text = "(静态IP时有效)";
            this.label43.Name = "label43";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(265, 269);
            this.label44.Text = "(静态IP时有效)";
            this.label44.Name = "label44";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(15, 309);
            this.label45.Text = "搜索附近的热点，";
            this.label45.Name = "label45";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(15, 334);
            this.label46.Text = "选择后自动填入名称和加密方式。";
            this.label46.Name = "label46";
            // 
            // button_SearchAPs
            // 
            this.button_SearchAPs.Location = new System.Drawing.Point(265, 300);
            this.button_SearchAPs.Size = new System.Drawing.Size(100, 26);
            this.button_SearchAPs.Text = "搜索热点";
            this.button_SearchAPs.UseVisualStyleBackColor = true;
            this.button_SearchAPs.Name = "button_SearchAPs";
            this.button_SearchAPs.Click += new System.EventHandler(this.button_SearchAPs_Click);
            // 
            // checkBox_APEn
            // 
            this.checkBox_APEn.AutoSize = true;
            this.checkBox_APEn.Location = new System.Drawing.Point(15, 22);
            this.checkBox_APEn.Text = "启用热点模式";
            this.checkBox_APEn.UseVisualStyleBackColor = true;
            this.checkBox_APEn.Name = "checkBox_APEn";
            this.checkBox_APEn.CheckedChanged += new System.EventHandler(this.checkBox_APEn_CheckedChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(15, 59);
            this.label20.Text = "热点名称：";
            this.label20.Name = "label20";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(15, 94);
            this.label21.Text = "热点密码：";
            this.label21.Name = "label21";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(15, 129);
            this.label22.Text = "加密方式：";
            this.label22.Name = "label22";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(15, 164);
            this.label23.Text = "IP地址：";
            this.label23.Name = "label23";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(15, 199);
            this.label24.Text = "子网掩码：";
            this.label24.Name = "label24";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(15, 234);
            this.label25.Text = "地址池：";
            this.label25.Name = "label25";
            // 
            // textBox_APName
            // 
            this.textBox_APName.Location = new System.Drawing.Point(100, 55);
            this.textBox_APName.Size = new System.Drawing.Size(160, 21);
            this.textBox_APName.Text = "";
            this.textBox_APName.Name = "textBox_APName";
            // 
            // textBox_APPW
            // 
            this.textBox_APPW.Location = new System.Drawing.Point(100, 90);
            this.textBox_APPW.Size = new System.Drawing.Size(160, 21);
            this.textBox_APPW.Text = "";
            this.textBox_APPW.Name = "textBox_APPW";
            // 
            // comboBox_APAES
            // 
            this.comboBox_APAES.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_APAES.FormattingEnabled = true;
            this.comboBox_APAES.Items.AddRange(new object[] {
            "无加密",
            "WEP",
            "WPA-PSK",
            "WPA2-PSK"});
            this.comboBox_APAES.Location = new System.Drawing.Point(100, 125);
            this.comboBox_APAES.Size = new System.Drawing.Size(160, 20);
            this.comboBox_APAES.Name = "comboBox_APAES";
            // 
            // ipTextBox_APIP
            // 
            this.ipTextBox_APIP.Location = new System.Drawing.Point(100, 160);
            this.ipTextBox_APIP.Size = new System.Drawing.Size(160, 21);
            this.ipTextBox_APIP.Text = "0.0.0.0";
            this.ipTextBox_APIP.Name = "ipTextBox_APIP";
            // 
            // ipTextBox_APMK
            // 
            this.ipTextBox_APMK.Location = new System.Drawing.Point(100, 195);
            this.ipTextBox_APMK.Size = new System.Drawing.Size(160, 21);
            this.ipTextBox_APMK.Text = "0.0.0.0";
            this.ipTextBox_APMK.Name = "ipTextBox_APMK";
            // 
            // textBox_APPool0
            // 
            this.textBox_APPool0.Location = new System.Drawing.Point(100, 230);
            this.textBox_APPool0.Size = new System.Drawing.Size(60, 21);
            this.textBox_APPool0.Text = "100";
            this.textBox_APPool0.Name = "textBox_APPool0";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(165, 234);
            this.label26.Text = "~";
            this.label26.Name = "label26";
            // 
            // textBox_APPool1
            // 
            this.textBox_APPool1.Location = new System.Drawing.Point(180, 230);
            this.textBox_APPool1.Size = new System.Drawing.Size(60, 21);
            this.textBox_APPool1.Text = "200";
            this.textBox_APPool1.Name = "textBox_APPool1";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(265, 59);
            this.label27.Text = "(1-32个字符)";
            this.label27.Name = "label27";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(265, 94);
            this.label28.Text = "(8-64个字符)";
            this.label28.Name = "label28";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(245, 234);
            this.label29.Text = "(地址池为";
            this.label29.Name = "label29";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(245, 254);
            this.label30.Text = "IP地址末字节)";
            this.label30.Name = "label30";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(15, 309);
            this.label31.Text = "查看连接到本热点";
            this.label31.Name = "label31";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(15, 334);
            this.label32.Text = "的站点。";
            this.label32.Name = "label32";
            // 
            // button_ShowClient
            // 
            this.button_ShowClient.Location = new System.Drawing.Point(265, 300);
            this.button_ShowClient.Size = new System.Drawing.Size(100, 26);
            this.button_ShowClient.Text = "已连接站点";
            this.button_ShowClient.UseVisualStyleBackColor = true;
            this.button_ShowClient.Name = "button_ShowClient";
            this.button_ShowClient.Click += new System.EventHandler(this.button_ShowClient_Click);
            // 
            // dataGridView_Modbus
            // 
            this.dataGridView_Modbus.AllowUserToAddRows = false;
            this.dataGridView_Modbus.AllowUserToDeleteRows = false;
            this.dataGridView_Modbus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Modbus.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Modbus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Modbus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_MapID,
            this.Column_MapModbus,
            this.Column_MapS7});
            this.dataGridView_Modbus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Modbus.MultiSelect = false;
            this.dataGridView_Modbus.ReadOnly = true;
            this.dataGridView_Modbus.RowHeadersVisible = false;
            this.dataGridView_Modbus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Modbus.Name = "dataGridView_Modbus";
            this.dataGridView_Modbus.DoubleClick += new System.EventHandler(this.dataGridView_Modbus_DoubleClick);
            // 
            // Column_MapID
            // 
            this.Column_MapID.HeaderText = "序号";
            // 
            // Column_MapModbus
            // 
            this.Column_MapModbus.HeaderText = "Modbus地址";
            // 
            // Column_MapS7
            // 
            this.Column_MapS7.HeaderText = "S7地址";
            // 
            // toolStrip_Modbus
            // 
            this.toolStrip_Modbus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_CreatMBMap,
            this.toolStripButton_EditMBMap,
            this.toolStripButton_DeletMBMap,
            this.toolStripButton_DefaultMBMap,
            this.toolStripButton_Query,
            this.toolStripButton_AutoAddMBMap,
            this.toolStripButton_MBExport,
            this.toolStripButton_MBImport});
            this.toolStrip_Modbus.Name = "toolStrip_Modbus";
            // 
            // toolStripButton_CreatMBMap
            // 
            this.toolStripButton_CreatMBMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_CreatMBMap.Text = "新建映射";
            this.toolStripButton_CreatMBMap.Name = "toolStripButton_CreatMBMap";
            this.toolStripButton_CreatMBMap.Click += new System.EventHandler(this.toolStripButton_CreatMBMap_Click);
            // 
            // toolStripButton_EditMBMap
            // 
            this.toolStripButton_EditMBMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_EditMBMap.Text = "编辑映射";
            this.toolStripButton_EditMBMap.Name = "toolStripButton_EditMBMap";
            this.toolStripButton_EditMBMap.Click += new System.EventHandler(this.toolStripButton_EditMBMap_Click);
            // 
            // toolStripButton_DeletMBMap
            // 
            this.toolStripButton_DeletMBMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_DeletMBMap.Text = "删除映射";
            this.toolStripButton_DeletMBMap.Name = "toolStripButton_DeletMBMap";
            this.toolStripButton_DeletMBMap.Click += new System.EventHandler(this.toolStripButton_DeletMBMap_Click);
            // 
            // toolStripButton_DefaultMBMap
            // 
            this.toolStripButton_DefaultMBMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_DefaultMBMap.Text = "默认映射";
            this.toolStripButton_DefaultMBMap.Name = "toolStripButton_DefaultMBMap";
            this.toolStripButton_DefaultMBMap.Click += new System.EventHandler(this.toolStripButton_DefaultMBMap_Click);
            // 
            // toolStripButton_Query
            // 
            this.toolStripButton_Query.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Query.Text = "地址查询";
            this.toolStripButton_Query.Name = "toolStripButton_Query";
            this.toolStripButton_Query.Click += new System.EventHandler(this.toolStripButton_Query_Click);
            // 
            // toolStripButton_AutoAddMBMap
            // 
            this.toolStripButton_AutoAddMBMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_AutoAddMBMap.Text = "自动映射";
            this.toolStripButton_AutoAddMBMap.Name = "toolStripButton_AutoAddMBMap";
            this.toolStripButton_AutoAddMBMap.Click += new System.EventHandler(this.toolStripButton_AutoAddMBMap_Click);
            // 
            // toolStripButton_MBExport
            // 
            this.toolStripButton_MBExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_MBExport.Text = "导出映射表";
            this.toolStripButton_MBExport.Name = "toolStripButton_MBExport";
            this.toolStripButton_MBExport.Click += new System.EventHandler(this.toolStripButton_MBExport_Click);
            // 
            // toolStripButton_MBImport
            // 
            this.toolStripButton_MBImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_MBImport.Text = "导入映射表";
            this.toolStripButton_MBImport.Name = "toolStripButton_MBImport";
            this.toolStripButton_MBImport.Click += new System.EventHandler(this.toolStripButton_MBImport_Click);
            // 
            // dataGridView_TCPClient
            // 
            this.dataGridView_TCPClient.AllowUserToAddRows = false;
            this.dataGridView_TCPClient.AllowUserToDeleteRows = false;
            this.dataGridView_TCPClient.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_TCPClient.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_TCPClient.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_TCPClient.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Cmd0,
            this.Column_Cmd1,
            this.Column_Cmd2,
            this.Column_Cmd3,
            this.Column_Cmd4,
            this.Column_Cmd5,
            this.Column_Cmd6,
            this.Column_Cmd7,
            this.Column_Cmd8});
            this.dataGridView_TCPClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_TCPClient.MultiSelect = false;
            this.dataGridView_TCPClient.ReadOnly = true;
            this.dataGridView_TCPClient.RowHeadersVisible = false;
            this.dataGridView_TCPClient.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_TCPClient.Name = "dataGridView_TCPClient";
            this.dataGridView_TCPClient.DoubleClick += new System.EventHandler(this.dataGridView_TCPClient_DoubleClick);
            // 
            // Column_Cmd0
            // 
            this.Column_Cmd0.HeaderText = "序号";
            // 
            // Column_Cmd1
            // 
            this.Column_Cmd1.HeaderText = "本地地址";
            // 
            // Column_Cmd2
            // 
            this.Column_Cmd2.HeaderText = "方向";
            // 
            // Column_Cmd3
            // 
            this.Column_Cmd3.HeaderText = "远程地址";
            // 
            // Column_Cmd4
            // 
            this.Column_Cmd4.HeaderText = "超时时间";
            // 
            // Column_Cmd5
            // 
            this.Column_Cmd5.HeaderText = "响应时间";
            // 
            // Column_Cmd6
            // 
            this.Column_Cmd6.HeaderText = "状态";
            // 
            // Column_Cmd7
            // 
            this.Column_Cmd7.HeaderText = "通讯次数";
            // 
            // Column_Cmd8
            // 
            this.Column_Cmd8.HeaderText = "错误次数";
            // 
            // toolStrip_TCPClient
            // 
            this.toolStrip_TCPClient.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_ClientConfig,
            this.toolStripButton_CreateCommand,
            this.toolStripButton_EditCommand,
            this.toolStripButton_DeletCommand,
            this.toolStripButton_ClientMintor,
            this.toolStripProgressBar_TCPClient,
            this.toolStripButton_CExport,
            this.toolStripButton_CImport,
            this.toolStripLabel_ClientMsg});
            this.toolStrip_TCPClient.Name = "toolStrip_TCPClient";
            // 
            // toolStripButton_ClientConfig
            // 
            this.toolStripButton_ClientConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ClientConfig.Text = "客户机配置";
            this.toolStripButton_ClientConfig.Name = "toolStripButton_ClientConfig";
            this.toolStripButton_ClientConfig.Click += new System.EventHandler(this.toolStripButton_ClientConfig_Click);
            // 
            // toolStripButton_CreateCommand
            // 
            this.toolStripButton_CreateCommand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_CreateCommand.Text = "新建命令";
            this.toolStripButton_CreateCommand.Name = "toolStripButton_CreateCommand";
            this.toolStripButton_CreateCommand.Click += new System.EventHandler(this.toolStripButton_CreateCommand_Click);
            // 
            // toolStripButton_EditCommand
            // 
            this.toolStripButton_EditCommand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_EditCommand.Text = "编辑命令";
            this.toolStripButton_EditCommand.Name = "toolStripButton_EditCommand";
            this.toolStripButton_EditCommand.Click += new System.EventHandler(this.toolStripButton_EditCommand_Click);
            // 
            // toolStripButton_DeletCommand
            // 
            this.toolStripButton_DeletCommand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_DeletCommand.Text = "删除命令";
            this.toolStripButton_DeletCommand.Name = "toolStripButton_DeletCommand";
            this.toolStripButton_DeletCommand.Click += new System.EventHandler(this.toolStripButton_DeletCommand_Click);
            // 
            // toolStripButton_ClientMintor
            // 
            this.toolStripButton_ClientMintor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ClientMintor.Text = "监控";
            this.toolStripButton_ClientMintor.Name = "toolStripButton_ClientMintor";
            this.toolStripButton_ClientMintor.Click += new System.EventHandler(this.toolStripButton_ClientMintor_Click);
            // 
            // toolStripProgressBar_TCPClient
            // 
            this.toolStripProgressBar_TCPClient.Size = new System.Drawing.Size(60, 22);
            this.toolStripProgressBar_TCPClient.Name = "toolStripProgressBar_TCPClient";
            // 
            // toolStripButton_CExport
            // 
            this.toolStripButton_CExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_CExport.Text = "导出客户机";
            this.toolStripButton_CExport.Name = "toolStripButton_CExport";
            this.toolStripButton_CExport.Click += new System.EventHandler(this.toolStripButton_CExport_Click);
            // 
            // toolStripButton_CImport
            // 
            this.toolStripButton_CImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_CImport.Text = "导入客户机";
            this.toolStripButton_CImport.Name = "toolStripButton_CImport";
            this.toolStripButton_CImport.Click += new System.EventHandler(this.toolStripButton_CImport_Click);
            // 
            // toolStripLabel_ClientMsg
            // 
            this.toolStripLabel_ClientMsg.Name = "toolStripLabel_ClientMsg";
            // 
            // dataGridView_MBMasterCommand
            // 
            this.dataGridView_MBMasterCommand.AllowUserToAddRows = false;
            this.dataGridView_MBMasterCommand.AllowUserToDeleteRows = false;
            this.dataGridView_MBMasterCommand.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_MBMasterCommand.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_MBMasterCommand.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_MBMasterCommand.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_MBCmd0,
            this.Column_MBCmd1,
            this.Column_MBCmd2,
            this.Column_MBCmd3,
            this.Column_MBCmd4,
            this.Column_MBCmd5,
            this.Column_MBCmd6,
            this.Column_MBCmd7,
            this.Column_MBCmd8});
            this.dataGridView_MBMasterCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_MBMasterCommand.MultiSelect = false;
            this.dataGridView_MBMasterCommand.ReadOnly = true;
            this.dataGridView_MBMasterCommand.RowHeadersVisible = false;
            this.dataGridView_MBMasterCommand.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_MBMasterCommand.Name = "dataGridView_MBMasterCommand";
            this.dataGridView_MBMasterCommand.DoubleClick += new System.EventHandler(this.dataGridView_MBMasterCommand_DoubleClick);
            // 
            // Column_MBCmd0
            // 
            this.Column_MBCmd0.HeaderText = "序号";
            // 
            // Column_MBCmd1
            // 
            this.Column_MBCmd1.HeaderText = "S7地址";
            // 
            // Column_MBCmd2
            // 
            this.Column_MBCmd2.HeaderText = "方向";
            // 
            // Column_MBCmd3
            // 
            this.Column_MBCmd3.HeaderText = "Modbus地址";
            // 
            // Column_MBCmd4
            // 
            this.Column_MBCmd4.HeaderText = "超时时间";
            // 
            // Column_MBCmd5
            // 
            this.Column_MBCmd5.HeaderText = "响应时间";
            // 
            // Column_MBCmd6
            // 
            this.Column_MBCmd6.HeaderText = "状态";
            // 
            // Column_MBCmd7
            // 
            this.Column_MBCmd7.HeaderText = "通讯次数";
            // 
            // Column_MBCmd8
            // 
            this.Column_MBCmd8.HeaderText = "错误次数";
            // 
            // toolStrip_MBMaster
            // 
            this.toolStrip_MBMaster.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_MBCommandCreate,
            this.toolStripButton_MBCommandEdit,
            this.toolStripButton_MBCommandDelet,
            this.toolStripButton_MBCommandMonitor,
            this.toolStripProgressBar_MBCommand,
            this.toolStripButton_MBMExport,
            this.toolStripButton_MBMImport});
            this.toolStrip_MBMaster.Name = "toolStrip_MBMaster";
            // 
            // toolStripButton_MBCommandCreate
            // 
            this.toolStripButton_MBCommandCreate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_MBCommandCreate.Text = "新建命令";
            this.toolStripButton_MBCommandCreate.Name = "toolStripButton_MBCommandCreate";
            this.toolStripButton_MBCommandCreate.Click += new System.EventHandler(this.toolStripButton_MBCommandCreate_Click);
            // 
            // toolStripButton_MBCommandEdit
            // 
            this.toolStripButton_MBCommandEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_MBCommandEdit.Text = "编辑命令";
            this.toolStripButton_MBCommandEdit.Name = "toolStripButton_MBCommandEdit";
            this.toolStripButton_MBCommandEdit.Click += new System.EventHandler(this.toolStripButton_MBCommandEdit_Click);
            // 
            // toolStripButton_MBCommandDelet
            // 
            this.toolStripButton_MBCommandDelet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_MBCommandDelet.Text = "删除命令";
            this.toolStripButton_MBCommandDelet.Name = "toolStripButton_MBCommandDelet";
            this.toolStripButton_MBCommandDelet.Click += new System.EventHandler(this.toolStripButton_MBCommandDelet_Click);
            // 
            // toolStripButton_MBCommandMonitor
            // 
            this.toolStripButton_MBCommandMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_MBCommandMonitor.Text = "监控";
            this.toolStripButton_MBCommandMonitor.Name = "toolStripButton_MBCommandMonitor";
            this.toolStripButton_MBCommandMonitor.Click += new System.EventHandler(this.toolStripButton_MBCommandMonitor_Click);
            // 
            // toolStripProgressBar_MBCommand
            // 
            this.toolStripProgressBar_MBCommand.Size = new System.Drawing.Size(60, 22);
            this.toolStripProgressBar_MBCommand.Name = "toolStripProgressBar_MBCommand";
            // 
            // toolStripButton_MBMExport
            // 
            this.toolStripButton_MBMExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_MBMExport.Text = "导出命令表";
            this.toolStripButton_MBMExport.Name = "toolStripButton_MBMExport";
            this.toolStripButton_MBMExport.Click += new System.EventHandler(this.toolStripButton_MBMExport_Click);
            // 
            // toolStripButton_MBMImport
            // 
            this.toolStripButton_MBMImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_MBMImport.Text = "导入命令表";
            this.toolStripButton_MBMImport.Name = "toolStripButton_MBMImport";
            this.toolStripButton_MBMImport.Click += new System.EventHandler(this.toolStripButton_MBMImport_Click);
            // 
            // contextMenuStrip_TCPClient
            // 
            this.contextMenuStrip_TCPClient.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ClientCreat});
            this.contextMenuStrip_TCPClient.Name = "contextMenuStrip_TCPClient";
            // 
            // toolStripMenuItem_ClientCreat
            // 
            this.toolStripMenuItem_ClientCreat.Text = "新建客户机";
            this.toolStripMenuItem_ClientCreat.Name = "toolStripMenuItem_ClientCreat";
            this.toolStripMenuItem_ClientCreat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItem_ClientCreat_MouseDown);
            // 
            // contextMenuStrip_Client
            // 
            this.contextMenuStrip_Client.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ClientConfig,
            this.toolStripMenuItem_ClientDelet});
            this.contextMenuStrip_Client.Name = "contextMenuStrip_Client";
            // 
            // toolStripMenuItem_ClientConfig
            // 
            this.toolStripMenuItem_ClientConfig.Text = "配置客户机";
            this.toolStripMenuItem_ClientConfig.Name = "toolStripMenuItem_ClientConfig";
            this.toolStripMenuItem_ClientConfig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItem_ClientConfig_MouseDown);
            // 
            // toolStripMenuItem_ClientDelet
            // 
            this.toolStripMenuItem_ClientDelet.Text = "删除客户机";
            this.toolStripMenuItem_ClientDelet.Name = "toolStripMenuItem_ClientDelet";
            this.toolStripMenuItem_ClientDelet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItem_ClientDelet_MouseDown);
            // 
            // saveFileDialog_AllExport
            // 
            this.saveFileDialog_AllExport.Filter = "配置文件(*.bin)|*.bin|所有文件(*.*)|*.*";
            this.saveFileDialog_AllExport.Title = "导出全部配置";
            // 
            // openFileDialog_AllImport
            // 
            this.openFileDialog_AllImport.Filter = "配置文件(*.bin)|*.bin|所有文件(*.*)|*.*";
            this.openFileDialog_AllImport.Title = "导入全部配置";
            // 
            // saveFileDialog_MBExport
            // 
            this.saveFileDialog_MBExport.Filter = "配置文件(*.bin)|*.bin|所有文件(*.*)|*.*";
            this.saveFileDialog_MBExport.Title = "导出Modbus映射表";
            // 
            // openFileDialog_MBImport
            // 
            this.openFileDialog_MBImport.Filter = "配置文件(*.bin)|*.bin|所有文件(*.*)|*.*";
            this.openFileDialog_MBImport.Title = "导入Modbus映射表";
            // 
            // saveFileDialog_CExport
            // 
            this.saveFileDialog_CExport.Filter = "配置文件(*.bin)|*.bin|所有文件(*.*)|*.*";
            this.saveFileDialog_CExport.Title = "导出TCP客户机配置";
            // 
            // openFileDialog_CImport
            // 
            this.openFileDialog_CImport.Filter = "配置文件(*.bin)|*.bin|所有文件(*.*)|*.*";
            this.openFileDialog_CImport.Title = "导入TCP客户机配置";
            // 
            // saveFileDialog_MBMExport
            // 
            this.saveFileDialog_MBMExport.Filter = "配置文件(*.bin)|*.bin|所有文件(*.*)|*.*";
            this.saveFileDialog_MBMExport.Title = "导出Modbus主站命令表";
            // 
            // openFileDialog_MBMImport
            // 
            this.openFileDialog_MBMImport.Filter = "配置文件(*.bin)|*.bin|所有文件(*.*)|*.*";
            this.openFileDialog_MBMImport.Title = "导入Modbus主站命令表";
            // 
            // FormS_ParaConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.panel_Main);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.toolStrip_Main);
            this.Name = "FormS_ParaConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备参数配置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormS_ParaConfig_FormClosed);
            this.Shown += new System.EventHandler(this.FormS_ParaConfig_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RetryCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ExtBusSynTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ExtBusTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Modbus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_TCPClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_MBMasterCommand)).EndInit();
            this.contextMenuStrip_Client.ResumeLayout(false);
            this.contextMenuStrip_TCPClient.ResumeLayout(false);
            this.toolStrip_MBMaster.ResumeLayout(false);
            this.toolStrip_MBMaster.PerformLayout();
            this.toolStrip_TCPClient.ResumeLayout(false);
            this.toolStrip_TCPClient.PerformLayout();
            this.toolStrip_Modbus.ResumeLayout(false);
            this.toolStrip_Modbus.PerformLayout();
            this.groupBox_AP.ResumeLayout(false);
            this.groupBox_AP.PerformLayout();
            this.groupBox_Sta.ResumeLayout(false);
            this.groupBox_Sta.PerformLayout();
            this.tabPage_WiFi.ResumeLayout(false);
            this.tabPage_WiFi.PerformLayout();
            this.tabPage_ModbusTCP.ResumeLayout(false);
            this.tabPage_ModbusTCP.PerformLayout();
            this.tabPage_S7TCP.ResumeLayout(false);
            this.tabPage_S7TCP.PerformLayout();
            this.tabPage_Eth.ResumeLayout(false);
            this.tabPage_Eth.PerformLayout();
            this.tabPage_ExterBus.ResumeLayout(false);
            this.tabPage_ExterBus.PerformLayout();
            this.tabPage_S7Bus.ResumeLayout(false);
            this.tabPage_S7Bus.PerformLayout();
            this.panel_MBMasterCommand.ResumeLayout(false);
            this.panel_MBMasterCommand.PerformLayout();
            this.panel_TCPClient.ResumeLayout(false);
            this.panel_TCPClient.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl_EthParaConfig.ResumeLayout(false);
            this.tabControl_BusParaConfig.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.toolStrip_Main.ResumeLayout(false);
            this.toolStrip_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripLabel toolStripLabel_DestIP;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_DestIP;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_AllExport;
        private System.Windows.Forms.ToolStripButton toolStripButton_AllImport;
        private System.Windows.Forms.ToolStrip toolStrip_Main;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.Button button_ParaUp;
        private System.Windows.Forms.Button button_DownPara;
        private System.Windows.Forms.Panel panel_Main;
        private System.Windows.Forms.TabControl tabControl_BusParaConfig;
        private System.Windows.Forms.TabControl tabControl_EthParaConfig;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_TCPClient;
        private System.Windows.Forms.Panel panel_MBMasterCommand;
        private System.Windows.Forms.Label label_Explain;
        private System.Windows.Forms.TabPage tabPage_S7Bus;
        private System.Windows.Forms.TabPage tabPage_ExterBus;
        private System.Windows.Forms.Label label_AutoPLC;
        private System.Windows.Forms.Label label_AutoHMI;
        private System.Windows.Forms.Label label_RetryCnt;
        private System.Windows.Forms.Label label_PLCType;
        private System.Windows.Forms.Label label_BusBaud;
        private System.Windows.Forms.Label label_BusDataBit;
        private System.Windows.Forms.Label label_BusVerify;
        private System.Windows.Forms.Label label_BusStopBit;
        private System.Windows.Forms.ComboBox comboBox_AutoPLC;
        private System.Windows.Forms.ComboBox comboBox_AutoHMI;
        private System.Windows.Forms.NumericUpDown numericUpDown_RetryCnt;
        private System.Windows.Forms.ComboBox comboBox_PLCType;
        private System.Windows.Forms.ComboBox comboBox_BusBaud;
        private System.Windows.Forms.ComboBox comboBox_BusDataBit;
        private System.Windows.Forms.ComboBox comboBox_BusVerify;
        private System.Windows.Forms.ComboBox comboBox_BusStopBit;
        private System.Windows.Forms.Label label_ExterBusFuncSelect;
        private System.Windows.Forms.Label label_ExterBusBaud;
        private System.Windows.Forms.Label label_ExterBusData;
        private System.Windows.Forms.Label label_ExterBusVerify;
        private System.Windows.Forms.Label label_ExterBusStop;
        private System.Windows.Forms.Label label_ExtBusSynTime;
        private System.Windows.Forms.Label label_ExtBusTimeOut;
        private System.Windows.Forms.ComboBox comboBox_ExterBusFuncSelect;
        private System.Windows.Forms.ComboBox comboBox_ExterBusBaud;
        private System.Windows.Forms.ComboBox comboBox_ExterBusData;
        private System.Windows.Forms.ComboBox comboBox_ExterBusVerify;
        private System.Windows.Forms.ComboBox comboBox_ExterBusStop;
        private System.Windows.Forms.NumericUpDown numericUpDown_ExtBusSynTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_ExtBusTimeOut;
        private System.Windows.Forms.TabPage tabPage_Eth;
        private System.Windows.Forms.TabPage tabPage_S7TCP;
        private System.Windows.Forms.TabPage tabPage_ModbusTCP;
        private System.Windows.Forms.TabPage tabPage_WiFi;
        private System.Windows.Forms.Label label_IP;
        private DeltaCat.Net.Controls.IPTextBox ipTextBox_IP;
        private System.Windows.Forms.Label label_MK;
        private DeltaCat.Net.Controls.IPTextBox ipTextBox_MK;
        private System.Windows.Forms.Label label_GW;
        private DeltaCat.Net.Controls.IPTextBox ipTextBox_GW;
        private System.Windows.Forms.CheckBox checkBox_WebpageDisable;
        private System.Windows.Forms.Label label_ServerPort;
        private System.Windows.Forms.TextBox textBox_ServerPort;
        private System.Windows.Forms.Label label_MBPort;
        private System.Windows.Forms.TextBox textBox_MBPort;
        private System.Windows.Forms.GroupBox groupBox_Sta;
        private System.Windows.Forms.GroupBox groupBox_AP;
        private System.Windows.Forms.CheckBox checkBox_StaEn;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBox_StaName;
        private System.Windows.Forms.TextBox textBox_StaPW;
        private System.Windows.Forms.ComboBox comboBox_StaAES;
        private System.Windows.Forms.ComboBox comboBox_StaDHCP;
        private DeltaCat.Net.Controls.IPTextBox ipTextBox_StaIP;
        private DeltaCat.Net.Controls.IPTextBox ipTextBox_StaMK;
        private DeltaCat.Net.Controls.IPTextBox ipTextBox_StaGW;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Button button_SearchAPs;
        private System.Windows.Forms.CheckBox checkBox_APEn;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox_APName;
        private System.Windows.Forms.TextBox textBox_APPW;
        private System.Windows.Forms.ComboBox comboBox_APAES;
        private DeltaCat.Net.Controls.IPTextBox ipTextBox_APIP;
        private DeltaCat.Net.Controls.IPTextBox ipTextBox_APMK;
        private System.Windows.Forms.TextBox textBox_APPool0;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBox_APPool1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button button_ShowClient;
        private System.Windows.Forms.DataGridView dataGridView_Modbus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MapID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MapModbus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MapS7;
        private System.Windows.Forms.ToolStrip toolStrip_Modbus;
        private System.Windows.Forms.ToolStripButton toolStripButton_CreatMBMap;
        private System.Windows.Forms.ToolStripButton toolStripButton_EditMBMap;
        private System.Windows.Forms.ToolStripButton toolStripButton_DeletMBMap;
        private System.Windows.Forms.ToolStripButton toolStripButton_DefaultMBMap;
        private System.Windows.Forms.ToolStripButton toolStripButton_Query;
        private System.Windows.Forms.ToolStripButton toolStripButton_AutoAddMBMap;
        private System.Windows.Forms.ToolStripButton toolStripButton_MBExport;
        private System.Windows.Forms.ToolStripButton toolStripButton_MBImport;
        private System.Windows.Forms.DataGridView dataGridView_TCPClient;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Cmd0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Cmd1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Cmd2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Cmd3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Cmd4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Cmd5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Cmd6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Cmd7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Cmd8;
        private System.Windows.Forms.ToolStrip toolStrip_TCPClient;
        private System.Windows.Forms.ToolStripButton toolStripButton_ClientConfig;
        private System.Windows.Forms.ToolStripButton toolStripButton_CreateCommand;
        private System.Windows.Forms.ToolStripButton toolStripButton_EditCommand;
        private System.Windows.Forms.ToolStripButton toolStripButton_DeletCommand;
        private System.Windows.Forms.ToolStripButton toolStripButton_ClientMintor;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_TCPClient;
        private System.Windows.Forms.ToolStripButton toolStripButton_CExport;
        private System.Windows.Forms.ToolStripButton toolStripButton_CImport;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_ClientMsg;
        private System.Windows.Forms.DataGridView dataGridView_MBMasterCommand;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MBCmd0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MBCmd1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MBCmd2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MBCmd3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MBCmd4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MBCmd5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MBCmd6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MBCmd7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MBCmd8;
        private System.Windows.Forms.ToolStrip toolStrip_MBMaster;
        private System.Windows.Forms.ToolStripButton toolStripButton_MBCommandCreate;
        private System.Windows.Forms.ToolStripButton toolStripButton_MBCommandEdit;
        private System.Windows.Forms.ToolStripButton toolStripButton_MBCommandDelet;
        private System.Windows.Forms.ToolStripButton toolStripButton_MBCommandMonitor;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_MBCommand;
        private System.Windows.Forms.ToolStripButton toolStripButton_MBMExport;
        private System.Windows.Forms.ToolStripButton toolStripButton_MBMImport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_TCPClient;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ClientCreat;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Client;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ClientConfig;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ClientDelet;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_AllExport;
        private System.Windows.Forms.OpenFileDialog openFileDialog_AllImport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_MBExport;
        private System.Windows.Forms.OpenFileDialog openFileDialog_MBImport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_CExport;
        private System.Windows.Forms.OpenFileDialog openFileDialog_CImport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_MBMExport;
        private System.Windows.Forms.OpenFileDialog openFileDialog_MBMImport;
    }
}
