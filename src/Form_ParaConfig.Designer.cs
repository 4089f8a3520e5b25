namespace TorneNia
{
    partial class Form_ParaConfig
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
            this.groupBox_Device = new System.Windows.Forms.GroupBox();
            this.textBox_DeviceInfo = new System.Windows.Forms.TextBox();
            this.groupBox_PLC = new System.Windows.Forms.GroupBox();
            this.label_PLCType = new System.Windows.Forms.Label();
            this.numericUpDown_PLCType = new System.Windows.Forms.NumericUpDown();
            this.label_RetryCnt = new System.Windows.Forms.Label();
            this.numericUpDown_RetryCnt = new System.Windows.Forms.NumericUpDown();
            this.checkBox_WebpageDisable = new System.Windows.Forms.CheckBox();
            this.groupBox_Ethernet = new System.Windows.Forms.GroupBox();
            this.label_IP = new System.Windows.Forms.Label();
            this.textBox_IP = new System.Windows.Forms.TextBox();
            this.label_Mask = new System.Windows.Forms.Label();
            this.textBox_Mask = new System.Windows.Forms.TextBox();
            this.label_Gateway = new System.Windows.Forms.Label();
            this.textBox_Gateway = new System.Windows.Forms.TextBox();
            this.label_ServerPort = new System.Windows.Forms.Label();
            this.textBox_ServerPort = new System.Windows.Forms.TextBox();
            this.label_MBPort = new System.Windows.Forms.Label();
            this.textBox_MBPort = new System.Windows.Forms.TextBox();
            this.groupBox_Bus = new System.Windows.Forms.GroupBox();
            this.label_BusBaud = new System.Windows.Forms.Label();
            this.comboBox_BusBaud = new System.Windows.Forms.ComboBox();
            this.label_BusDataBit = new System.Windows.Forms.Label();
            this.comboBox_BusDataBit = new System.Windows.Forms.ComboBox();
            this.label_BusVerify = new System.Windows.Forms.Label();
            this.comboBox_BusVerify = new System.Windows.Forms.ComboBox();
            this.label_BusStopBit = new System.Windows.Forms.Label();
            this.comboBox_BusStopBit = new System.Windows.Forms.ComboBox();
            this.button_ParaUp = new System.Windows.Forms.Button();
            this.button_DownPara = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PLCType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RetryCnt)).BeginInit();
            this.groupBox_Device.SuspendLayout();
            this.groupBox_PLC.SuspendLayout();
            this.groupBox_Ethernet.SuspendLayout();
            this.groupBox_Bus.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Device
            // 
            this.groupBox_Device.Controls.Add(this.textBox_DeviceInfo);
            this.groupBox_Device.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Device.Name = "groupBox_Device";
            this.groupBox_Device.Size = new System.Drawing.Size(240, 190);
            this.groupBox_Device.TabIndex = 0;
            this.groupBox_Device.Text = "设备信息";
            // 
            // textBox_DeviceInfo
            // 
            this.textBox_DeviceInfo.Multiline = true;
            this.textBox_DeviceInfo.ReadOnly = true;
            this.textBox_DeviceInfo.TabStop = false;
            this.textBox_DeviceInfo.Location = new System.Drawing.Point(10, 20);
            this.textBox_DeviceInfo.Name = "textBox_DeviceInfo";
            this.textBox_DeviceInfo.Size = new System.Drawing.Size(220, 160);
            this.textBox_DeviceInfo.TabIndex = 1;
            // 
            // groupBox_PLC
            // 
            this.groupBox_PLC.Controls.Add(this.label_PLCType);
            this.groupBox_PLC.Controls.Add(this.numericUpDown_PLCType);
            this.groupBox_PLC.Controls.Add(this.label_RetryCnt);
            this.groupBox_PLC.Controls.Add(this.numericUpDown_RetryCnt);
            this.groupBox_PLC.Controls.Add(this.checkBox_WebpageDisable);
            this.groupBox_PLC.Location = new System.Drawing.Point(12, 208);
            this.groupBox_PLC.Name = "groupBox_PLC";
            this.groupBox_PLC.Size = new System.Drawing.Size(240, 120);
            this.groupBox_PLC.TabIndex = 2;
            this.groupBox_PLC.Text = "PLC通讯";
            // 
            // label_PLCType
            // 
            this.label_PLCType.AutoSize = true;
            this.label_PLCType.Location = new System.Drawing.Point(12, 26);
            this.label_PLCType.Name = "label_PLCType";
            this.label_PLCType.Size = new System.Drawing.Size(47, 12);
            this.label_PLCType.TabIndex = 3;
            this.label_PLCType.Text = "PLC类型";
            // 
            // numericUpDown_PLCType
            // 
            this.numericUpDown_PLCType.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_PLCType.Location = new System.Drawing.Point(110, 22);
            this.numericUpDown_PLCType.Name = "numericUpDown_PLCType";
            this.numericUpDown_PLCType.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_PLCType.TabIndex = 4;
            // 
            // label_RetryCnt
            // 
            this.label_RetryCnt.AutoSize = true;
            this.label_RetryCnt.Location = new System.Drawing.Point(12, 56);
            this.label_RetryCnt.Name = "label_RetryCnt";
            this.label_RetryCnt.Size = new System.Drawing.Size(77, 12);
            this.label_RetryCnt.TabIndex = 5;
            this.label_RetryCnt.Text = "通讯重试次数";
            // 
            // numericUpDown_RetryCnt
            // 
            this.numericUpDown_RetryCnt.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_RetryCnt.Location = new System.Drawing.Point(110, 52);
            this.numericUpDown_RetryCnt.Name = "numericUpDown_RetryCnt";
            this.numericUpDown_RetryCnt.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_RetryCnt.TabIndex = 6;
            // 
            // checkBox_WebpageDisable
            // 
            this.checkBox_WebpageDisable.AutoSize = true;
            this.checkBox_WebpageDisable.UseVisualStyleBackColor = true;
            this.checkBox_WebpageDisable.Location = new System.Drawing.Point(14, 88);
            this.checkBox_WebpageDisable.Name = "checkBox_WebpageDisable";
            this.checkBox_WebpageDisable.Size = new System.Drawing.Size(96, 16);
            this.checkBox_WebpageDisable.TabIndex = 7;
            this.checkBox_WebpageDisable.Text = "禁用配置网页";
            // 
            // groupBox_Ethernet
            // 
            this.groupBox_Ethernet.Controls.Add(this.label_IP);
            this.groupBox_Ethernet.Controls.Add(this.textBox_IP);
            this.groupBox_Ethernet.Controls.Add(this.label_Mask);
            this.groupBox_Ethernet.Controls.Add(this.textBox_Mask);
            this.groupBox_Ethernet.Controls.Add(this.label_Gateway);
            this.groupBox_Ethernet.Controls.Add(this.textBox_Gateway);
            this.groupBox_Ethernet.Controls.Add(this.label_ServerPort);
            this.groupBox_Ethernet.Controls.Add(this.textBox_ServerPort);
            this.groupBox_Ethernet.Controls.Add(this.label_MBPort);
            this.groupBox_Ethernet.Controls.Add(this.textBox_MBPort);
            this.groupBox_Ethernet.Location = new System.Drawing.Point(264, 12);
            this.groupBox_Ethernet.Name = "groupBox_Ethernet";
            this.groupBox_Ethernet.Size = new System.Drawing.Size(244, 170);
            this.groupBox_Ethernet.TabIndex = 8;
            this.groupBox_Ethernet.Text = "以太网接口参数";
            // 
            // label_IP
            // 
            this.label_IP.AutoSize = true;
            this.label_IP.Location = new System.Drawing.Point(12, 26);
            this.label_IP.Name = "label_IP";
            this.label_IP.Size = new System.Drawing.Size(41, 12);
            this.label_IP.TabIndex = 9;
            this.label_IP.Text = "IP地址";
            // 
            // textBox_IP
            // 
            this.textBox_IP.Location = new System.Drawing.Point(100, 22);
            this.textBox_IP.Name = "textBox_IP";
            this.textBox_IP.Size = new System.Drawing.Size(130, 21);
            this.textBox_IP.TabIndex = 10;
            // 
            // label_Mask
            // 
            this.label_Mask.AutoSize = true;
            this.label_Mask.Location = new System.Drawing.Point(12, 56);
            this.label_Mask.Name = "label_Mask";
            this.label_Mask.Size = new System.Drawing.Size(53, 12);
            this.label_Mask.TabIndex = 11;
            this.label_Mask.Text = "子网掩码";
            // 
            // textBox_Mask
            // 
            this.textBox_Mask.Location = new System.Drawing.Point(100, 52);
            this.textBox_Mask.Name = "textBox_Mask";
            this.textBox_Mask.Size = new System.Drawing.Size(130, 21);
            this.textBox_Mask.TabIndex = 12;
            // 
            // label_Gateway
            // 
            this.label_Gateway.AutoSize = true;
            this.label_Gateway.Location = new System.Drawing.Point(12, 86);
            this.label_Gateway.Name = "label_Gateway";
            this.label_Gateway.Size = new System.Drawing.Size(29, 12);
            this.label_Gateway.TabIndex = 13;
            this.label_Gateway.Text = "网关";
            // 
            // textBox_Gateway
            // 
            this.textBox_Gateway.Location = new System.Drawing.Point(100, 82);
            this.textBox_Gateway.Name = "textBox_Gateway";
            this.textBox_Gateway.Size = new System.Drawing.Size(130, 21);
            this.textBox_Gateway.TabIndex = 14;
            // 
            // label_ServerPort
            // 
            this.label_ServerPort.AutoSize = true;
            this.label_ServerPort.Location = new System.Drawing.Point(12, 116);
            this.label_ServerPort.Name = "label_ServerPort";
            this.label_ServerPort.Size = new System.Drawing.Size(65, 12);
            this.label_ServerPort.TabIndex = 15;
            this.label_ServerPort.Text = "服务器端口";
            // 
            // textBox_ServerPort
            // 
            this.textBox_ServerPort.Location = new System.Drawing.Point(100, 112);
            this.textBox_ServerPort.Name = "textBox_ServerPort";
            this.textBox_ServerPort.Size = new System.Drawing.Size(130, 21);
            this.textBox_ServerPort.TabIndex = 16;
            // 
            // label_MBPort
            // 
            this.label_MBPort.AutoSize = true;
            this.label_MBPort.Location = new System.Drawing.Point(12, 146);
            this.label_MBPort.Name = "label_MBPort";
            this.label_MBPort.Size = new System.Drawing.Size(65, 12);
            this.label_MBPort.TabIndex = 17;
            this.label_MBPort.Text = "Modbus端口";
            // 
            // textBox_MBPort
            // 
            this.textBox_MBPort.Location = new System.Drawing.Point(100, 142);
            this.textBox_MBPort.Name = "textBox_MBPort";
            this.textBox_MBPort.Size = new System.Drawing.Size(130, 21);
            this.textBox_MBPort.TabIndex = 18;
            // 
            // groupBox_Bus
            // 
            this.groupBox_Bus.Controls.Add(this.label_BusBaud);
            this.groupBox_Bus.Controls.Add(this.comboBox_BusBaud);
            this.groupBox_Bus.Controls.Add(this.label_BusDataBit);
            this.groupBox_Bus.Controls.Add(this.comboBox_BusDataBit);
            this.groupBox_Bus.Controls.Add(this.label_BusVerify);
            this.groupBox_Bus.Controls.Add(this.comboBox_BusVerify);
            this.groupBox_Bus.Controls.Add(this.label_BusStopBit);
            this.groupBox_Bus.Controls.Add(this.comboBox_BusStopBit);
            this.groupBox_Bus.Location = new System.Drawing.Point(264, 188);
            this.groupBox_Bus.Name = "groupBox_Bus";
            this.groupBox_Bus.Size = new System.Drawing.Size(244, 140);
            this.groupBox_Bus.TabIndex = 19;
            this.groupBox_Bus.Text = "串行总线接口";
            // 
            // label_BusBaud
            // 
            this.label_BusBaud.AutoSize = true;
            this.label_BusBaud.Location = new System.Drawing.Point(12, 26);
            this.label_BusBaud.Name = "label_BusBaud";
            this.label_BusBaud.Size = new System.Drawing.Size(41, 12);
            this.label_BusBaud.TabIndex = 20;
            this.label_BusBaud.Text = "波特率";
            // 
            // comboBox_BusBaud
            // 
            this.comboBox_BusBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BusBaud.FormattingEnabled = true;
            this.comboBox_BusBaud.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.comboBox_BusBaud.Location = new System.Drawing.Point(100, 22);
            this.comboBox_BusBaud.Name = "comboBox_BusBaud";
            this.comboBox_BusBaud.Size = new System.Drawing.Size(130, 20);
            this.comboBox_BusBaud.TabIndex = 21;
            // 
            // label_BusDataBit
            // 
            this.label_BusDataBit.AutoSize = true;
            this.label_BusDataBit.Location = new System.Drawing.Point(12, 54);
            this.label_BusDataBit.Name = "label_BusDataBit";
            this.label_BusDataBit.Size = new System.Drawing.Size(41, 12);
            this.label_BusDataBit.TabIndex = 22;
            this.label_BusDataBit.Text = "数据位";
            // 
            // comboBox_BusDataBit
            // 
            this.comboBox_BusDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BusDataBit.FormattingEnabled = true;
            this.comboBox_BusDataBit.Items.AddRange(new object[] {
            "7",
            "8"});
            this.comboBox_BusDataBit.Location = new System.Drawing.Point(100, 50);
            this.comboBox_BusDataBit.Name = "comboBox_BusDataBit";
            this.comboBox_BusDataBit.Size = new System.Drawing.Size(130, 20);
            this.comboBox_BusDataBit.TabIndex = 23;
            // 
            // label_BusVerify
            // 
            this.label_BusVerify.AutoSize = true;
            this.label_BusVerify.Location = new System.Drawing.Point(12, 82);
            this.label_BusVerify.Name = "label_BusVerify";
            this.label_BusVerify.Size = new System.Drawing.Size(41, 12);
            this.label_BusVerify.TabIndex = 24;
            this.label_BusVerify.Text = "校验位";
            // 
            // comboBox_BusVerify
            // 
            this.comboBox_BusVerify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BusVerify.FormattingEnabled = true;
            this.comboBox_BusVerify.Items.AddRange(new object[] {
            "无校验",
            "奇校验",
            "偶校验"});
            this.comboBox_BusVerify.Location = new System.Drawing.Point(100, 78);
            this.comboBox_BusVerify.Name = "comboBox_BusVerify";
            this.comboBox_BusVerify.Size = new System.Drawing.Size(130, 20);
            this.comboBox_BusVerify.TabIndex = 25;
            // 
            // label_BusStopBit
            // 
            this.label_BusStopBit.AutoSize = true;
            this.label_BusStopBit.Location = new System.Drawing.Point(12, 110);
            this.label_BusStopBit.Name = "label_BusStopBit";
            this.label_BusStopBit.Size = new System.Drawing.Size(41, 12);
            this.label_BusStopBit.TabIndex = 26;
            this.label_BusStopBit.Text = "停止位";
            // 
            // comboBox_BusStopBit
            // 
            this.comboBox_BusStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BusStopBit.FormattingEnabled = true;
            this.comboBox_BusStopBit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBox_BusStopBit.Location = new System.Drawing.Point(100, 106);
            this.comboBox_BusStopBit.Name = "comboBox_BusStopBit";
            this.comboBox_BusStopBit.Size = new System.Drawing.Size(130, 20);
            this.comboBox_BusStopBit.TabIndex = 27;
            // 
            // button_ParaUp
            // 
            this.button_ParaUp.UseVisualStyleBackColor = true;
            this.button_ParaUp.Location = new System.Drawing.Point(326, 340);
            this.button_ParaUp.Name = "button_ParaUp";
            this.button_ParaUp.Size = new System.Drawing.Size(85, 25);
            this.button_ParaUp.TabIndex = 28;
            this.button_ParaUp.Text = "上载参数";
            this.button_ParaUp.Click += new System.EventHandler(this.button_ParaUp_Click);
            // 
            // button_DownPara
            // 
            this.button_DownPara.Enabled = false;
            this.button_DownPara.UseVisualStyleBackColor = true;
            this.button_DownPara.Location = new System.Drawing.Point(423, 340);
            this.button_DownPara.Name = "button_DownPara";
            this.button_DownPara.Size = new System.Drawing.Size(85, 25);
            this.button_DownPara.TabIndex = 29;
            this.button_DownPara.Text = "下载参数";
            this.button_DownPara.Click += new System.EventHandler(this.button_DownPara_Click);
            // 
            // Form_ParaConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 377);
            this.Controls.Add(this.button_DownPara);
            this.Controls.Add(this.button_ParaUp);
            this.Controls.Add(this.groupBox_Bus);
            this.Controls.Add(this.groupBox_Ethernet);
            this.Controls.Add(this.groupBox_PLC);
            this.Controls.Add(this.groupBox_Device);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ParaConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备参数配置";
            this.Load += new System.EventHandler(this.Form_ParaConfig_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_ParaConfig_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PLCType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RetryCnt)).EndInit();
            this.groupBox_Device.ResumeLayout(false);
            this.groupBox_Device.PerformLayout();
            this.groupBox_PLC.ResumeLayout(false);
            this.groupBox_PLC.PerformLayout();
            this.groupBox_Ethernet.ResumeLayout(false);
            this.groupBox_Ethernet.PerformLayout();
            this.groupBox_Bus.ResumeLayout(false);
            this.groupBox_Bus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox_Device;
        private System.Windows.Forms.TextBox textBox_DeviceInfo;
        private System.Windows.Forms.GroupBox groupBox_PLC;
        private System.Windows.Forms.Label label_PLCType;
        private System.Windows.Forms.NumericUpDown numericUpDown_PLCType;
        private System.Windows.Forms.Label label_RetryCnt;
        private System.Windows.Forms.NumericUpDown numericUpDown_RetryCnt;
        private System.Windows.Forms.CheckBox checkBox_WebpageDisable;
        private System.Windows.Forms.GroupBox groupBox_Ethernet;
        private System.Windows.Forms.Label label_IP;
        private System.Windows.Forms.TextBox textBox_IP;
        private System.Windows.Forms.Label label_Mask;
        private System.Windows.Forms.TextBox textBox_Mask;
        private System.Windows.Forms.Label label_Gateway;
        private System.Windows.Forms.TextBox textBox_Gateway;
        private System.Windows.Forms.Label label_ServerPort;
        private System.Windows.Forms.TextBox textBox_ServerPort;
        private System.Windows.Forms.Label label_MBPort;
        private System.Windows.Forms.TextBox textBox_MBPort;
        private System.Windows.Forms.GroupBox groupBox_Bus;
        private System.Windows.Forms.Label label_BusBaud;
        private System.Windows.Forms.ComboBox comboBox_BusBaud;
        private System.Windows.Forms.Label label_BusDataBit;
        private System.Windows.Forms.ComboBox comboBox_BusDataBit;
        private System.Windows.Forms.Label label_BusVerify;
        private System.Windows.Forms.ComboBox comboBox_BusVerify;
        private System.Windows.Forms.Label label_BusStopBit;
        private System.Windows.Forms.ComboBox comboBox_BusStopBit;
        private System.Windows.Forms.Button button_ParaUp;
        private System.Windows.Forms.Button button_DownPara;
    }
}
