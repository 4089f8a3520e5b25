namespace TorneNia
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tsMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripComboBox_Netif = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSplitButton_Search = new System.Windows.Forms.ToolStripSplitButton();
            this.ToolStripMenuItem_Fast = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Global = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Appoint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_SetIP = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ParaConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Diagnose = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_WebPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Test = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Help = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Message = new System.Windows.Forms.ToolStripStatusLabel();
            this.listView_Main = new System.Windows.Forms.ListView();
            this.columnHeader_DeviceName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_SerialNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ProductDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_FirVersion = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_OEM = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Mode = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_MAC = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_IP = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Sub = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Gateway = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Code = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip_listview = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_FirmUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip_listview.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMenu
            // 
            this.tsMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox_Netif,
            this.toolStripSplitButton_Search,
            this.toolStripButton_SetIP,
            this.toolStripButton_ParaConfig,
            this.toolStripButton_Diagnose,
            this.toolStripButton_WebPage,
            this.toolStripButton_Test,
            this.toolStripButton_Help});
            this.tsMenu.Location = new System.Drawing.Point(0, 0);
            this.tsMenu.Name = "tsMenu";
            this.tsMenu.Size = new System.Drawing.Size(1043, 39);
            this.tsMenu.TabIndex = 0;
            this.tsMenu.Text = "toolStrip1";
            // 
            // toolStripComboBox_Netif
            // 
            this.toolStripComboBox_Netif.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox_Netif.DropDownWidth = 121;
            this.toolStripComboBox_Netif.Name = "toolStripComboBox_Netif";
            this.toolStripComboBox_Netif.Size = new System.Drawing.Size(180, 39);
            this.toolStripComboBox_Netif.DropDown += new System.EventHandler(this.toolStripComboBox_Netif_Click);
            // 
            // toolStripSplitButton_Search
            // 
            this.toolStripSplitButton_Search.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Fast,
            this.ToolStripMenuItem_Global,
            this.ToolStripMenuItem_Appoint});
            this.toolStripSplitButton_Search.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_Search.Image")));
            this.toolStripSplitButton_Search.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton_Search.Name = "toolStripSplitButton_Search";
            this.toolStripSplitButton_Search.Size = new System.Drawing.Size(104, 36);
            this.toolStripSplitButton_Search.Text = "快速搜索";
            this.toolStripSplitButton_Search.ButtonClick += new System.EventHandler(this.toolStripSplitButton_Search_ButtonClick);
            // 
            // ToolStripMenuItem_Fast
            // 
            this.ToolStripMenuItem_Fast.Name = "ToolStripMenuItem_Fast";
            this.ToolStripMenuItem_Fast.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_Fast.Text = "快速搜索";
            this.ToolStripMenuItem_Fast.Click += new System.EventHandler(this.ToolStripMenuItem_Fast_Click);
            // 
            // ToolStripMenuItem_Global
            // 
            this.ToolStripMenuItem_Global.Name = "ToolStripMenuItem_Global";
            this.ToolStripMenuItem_Global.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_Global.Text = "全局搜索";
            this.ToolStripMenuItem_Global.Click += new System.EventHandler(this.ToolStripMenuItem_Global_Click);
            // 
            // ToolStripMenuItem_Appoint
            // 
            this.ToolStripMenuItem_Appoint.Name = "ToolStripMenuItem_Appoint";
            this.ToolStripMenuItem_Appoint.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_Appoint.Text = "指定设备";
            this.ToolStripMenuItem_Appoint.Click += new System.EventHandler(this.ToolStripMenuItem_Appoint_Click);
            // 
            // toolStripButton_SetIP
            // 
            this.toolStripButton_SetIP.Enabled = false;
            this.toolStripButton_SetIP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_SetIP.Image")));
            this.toolStripButton_SetIP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_SetIP.Name = "toolStripButton_SetIP";
            this.toolStripButton_SetIP.Size = new System.Drawing.Size(111, 36);
            this.toolStripButton_SetIP.Text = "设置IP地址  ";
            this.toolStripButton_SetIP.Click += new System.EventHandler(this.toolStripButton_SetIP_Click);
            // 
            // toolStripButton_ParaConfig
            // 
            this.toolStripButton_ParaConfig.Enabled = false;
            this.toolStripButton_ParaConfig.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ParaConfig.Image")));
            this.toolStripButton_ParaConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ParaConfig.Name = "toolStripButton_ParaConfig";
            this.toolStripButton_ParaConfig.Size = new System.Drawing.Size(124, 36);
            this.toolStripButton_ParaConfig.Text = "修改设备参数  ";
            this.toolStripButton_ParaConfig.Click += new System.EventHandler(this.toolStripButton_ParaConfig_Click);
            // 
            // toolStripButton_Diagnose
            // 
            this.toolStripButton_Diagnose.Enabled = false;
            this.toolStripButton_Diagnose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Diagnose.Image")));
            this.toolStripButton_Diagnose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Diagnose.Name = "toolStripButton_Diagnose";
            this.toolStripButton_Diagnose.Size = new System.Drawing.Size(124, 36);
            this.toolStripButton_Diagnose.Text = "设备运行诊断  ";
            this.toolStripButton_Diagnose.Click += new System.EventHandler(this.toolStripButton_Diagnose_Click);
            // 
            // toolStripButton_WebPage
            // 
            this.toolStripButton_WebPage.Enabled = false;
            this.toolStripButton_WebPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_WebPage.Image")));
            this.toolStripButton_WebPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_WebPage.Name = "toolStripButton_WebPage";
            this.toolStripButton_WebPage.Size = new System.Drawing.Size(124, 36);
            this.toolStripButton_WebPage.Text = "设备配置主页  ";
            this.toolStripButton_WebPage.Click += new System.EventHandler(this.toolStripButton_WebPage_Click);
            // 
            // toolStripButton_Test
            // 
            this.toolStripButton_Test.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Test.Image")));
            this.toolStripButton_Test.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Test.Name = "toolStripButton_Test";
            this.toolStripButton_Test.Size = new System.Drawing.Size(100, 36);
            this.toolStripButton_Test.Text = "通讯测试  ";
            this.toolStripButton_Test.Click += new System.EventHandler(this.toolStripButton_Test_Click);
            // 
            // toolStripButton_Help
            // 
            this.toolStripButton_Help.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Help.Image")));
            this.toolStripButton_Help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Help.Name = "toolStripButton_Help";
            this.toolStripButton_Help.Size = new System.Drawing.Size(92, 36);
            this.toolStripButton_Help.Text = "联系我们";
            this.toolStripButton_Help.Click += new System.EventHandler(this.toolStripButton_Help_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Message});
            this.statusStrip1.Location = new System.Drawing.Point(0, 604);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1043, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_Message
            // 
            this.toolStripStatusLabel_Message.Name = "toolStripStatusLabel_Message";
            this.toolStripStatusLabel_Message.Size = new System.Drawing.Size(164, 17);
            this.toolStripStatusLabel_Message.Text = "示例网络科技";
            // 
            // listView_Main
            // 
            this.listView_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_Main.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_DeviceName,
            this.columnHeader_SerialNumber,
            this.columnHeader_ProductDate,
            this.columnHeader_FirVersion,
            this.columnHeader_OEM,
            this.columnHeader_Mode,
            this.columnHeader_MAC,
            this.columnHeader_IP,
            this.columnHeader_Sub,
            this.columnHeader_Gateway,
            this.columnHeader_Code});
            this.listView_Main.ContextMenuStrip = this.contextMenuStrip_listview;
            this.listView_Main.FullRowSelect = true;
            this.listView_Main.Location = new System.Drawing.Point(1, 42);
            this.listView_Main.Name = "listView_Main";
            this.listView_Main.Size = new System.Drawing.Size(1043, 562);
            this.listView_Main.TabIndex = 2;
            this.listView_Main.UseCompatibleStateImageBehavior = false;
            this.listView_Main.View = System.Windows.Forms.View.Details;
            this.listView_Main.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_Main_ColumnClick);
            this.listView_Main.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listView_Main_ColumnWidthChanging);
            this.listView_Main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_Main_MouseUp);
            // 
            // columnHeader_DeviceName
            // 
            this.columnHeader_DeviceName.Text = "设备名称";
            this.columnHeader_DeviceName.Width = 106;
            // 
            // columnHeader_SerialNumber
            // 
            this.columnHeader_SerialNumber.Text = "序列号";
            this.columnHeader_SerialNumber.Width = 62;
            // 
            // columnHeader_ProductDate
            // 
            this.columnHeader_ProductDate.Text = "出厂日期";
            this.columnHeader_ProductDate.Width = 100;
            // 
            // columnHeader_FirVersion
            // 
            this.columnHeader_FirVersion.Text = "固件版本";
            this.columnHeader_FirVersion.Width = 79;
            // 
            // columnHeader_OEM
            // 
            this.columnHeader_OEM.Text = "OEM标识";
            this.columnHeader_OEM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader_OEM.Width = 84;
            // 
            // columnHeader_Mode
            // 
            this.columnHeader_Mode.Text = "协议品牌";
            this.columnHeader_Mode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader_Mode.Width = 102;
            // 
            // columnHeader_MAC
            // 
            this.columnHeader_MAC.Text = "MAC地址";
            this.columnHeader_MAC.Width = 134;
            // 
            // columnHeader_IP
            // 
            this.columnHeader_IP.Text = "IP地址";
            this.columnHeader_IP.Width = 132;
            // 
            // columnHeader_Sub
            // 
            this.columnHeader_Sub.Text = "子网掩码";
            this.columnHeader_Sub.Width = 114;
            // 
            // columnHeader_Gateway
            // 
            this.columnHeader_Gateway.Text = "网关";
            this.columnHeader_Gateway.Width = 126;
            // 
            // contextMenuStrip_listview
            // 
            this.contextMenuStrip_listview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_FirmUp});
            this.contextMenuStrip_listview.Name = "contextMenuStrip_listview";
            this.contextMenuStrip_listview.Size = new System.Drawing.Size(125, 26);
            // 
            // toolStripMenuItem_FirmUp
            // 
            this.toolStripMenuItem_FirmUp.Name = "toolStripMenuItem_FirmUp";
            this.toolStripMenuItem_FirmUp.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem_FirmUp.Text = "固件更新";
            this.toolStripMenuItem_FirmUp.Click += new System.EventHandler(this.toolStripMenuItem_FirmUp_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1043, 626);
            this.Controls.Add(this.tsMenu);
            this.Controls.Add(this.listView_Main);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PLCNET模块配置和诊断工具---PLCNET V8.0.2.1_Build1";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tsMenu.ResumeLayout(false);
            this.tsMenu.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip_listview.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsMenu;
        private System.Windows.Forms.ToolStripButton toolStripButton_SetIP;
        private System.Windows.Forms.ToolStripButton toolStripButton_ParaConfig;
        private System.Windows.Forms.ToolStripButton toolStripButton_Diagnose;
        private System.Windows.Forms.ToolStripButton toolStripButton_WebPage;
        private System.Windows.Forms.ToolStripButton toolStripButton_Test;
        private System.Windows.Forms.ToolStripButton toolStripButton_Help;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Message;
        private System.Windows.Forms.ListView listView_Main;
        private System.Windows.Forms.ColumnHeader columnHeader_DeviceName;
        private System.Windows.Forms.ColumnHeader columnHeader_SerialNumber;
        private System.Windows.Forms.ColumnHeader columnHeader_ProductDate;
        private System.Windows.Forms.ColumnHeader columnHeader_FirVersion;
        private System.Windows.Forms.ColumnHeader columnHeader_OEM;
        private System.Windows.Forms.ColumnHeader columnHeader_Mode;
        private System.Windows.Forms.ColumnHeader columnHeader_MAC;
        private System.Windows.Forms.ColumnHeader columnHeader_IP;
        private System.Windows.Forms.ColumnHeader columnHeader_Sub;
        private System.Windows.Forms.ColumnHeader columnHeader_Gateway;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_Netif;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_listview;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FirmUp;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton_Search;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Fast;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Global;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Appoint;
        private System.Windows.Forms.ColumnHeader columnHeader_Code;
    }
}
