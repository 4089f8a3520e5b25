namespace TorneNia
{
    partial class FormS7_TCPClient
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
            this.label_RemoteIP = new System.Windows.Forms.Label();
            this.textBox_RemoteIP = new System.Windows.Forms.TextBox();
            this.label_RemotePort = new System.Windows.Forms.Label();
            this.numericUpDown_RemotePort = new System.Windows.Forms.NumericUpDown();
            this.label_LinkTimeOut = new System.Windows.Forms.Label();
            this.numericUpDown_LinkTimeOut = new System.Windows.Forms.NumericUpDown();
            this.label_LocalTSAP = new System.Windows.Forms.Label();
            this.numericUpDown_LocalTSAP = new System.Windows.Forms.NumericUpDown();
            this.label_RemoteTSAP = new System.Windows.Forms.Label();
            this.numericUpDown_RemoteTSAP = new System.Windows.Forms.NumericUpDown();
            this.label_ProtoType = new System.Windows.Forms.Label();
            this.comboBox_ProtoType = new System.Windows.Forms.ComboBox();
            this.label_LocalNetif = new System.Windows.Forms.Label();
            this.comboBox_LocalNetif = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RemotePort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LinkTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LocalTSAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RemoteTSAP)).BeginInit();
            this.SuspendLayout();
            // 
            // label_RemoteIP
            // 
            this.label_RemoteIP.AutoSize = true;
            this.label_RemoteIP.Location = new System.Drawing.Point(20, 24);
            this.label_RemoteIP.Name = "label_RemoteIP";
            this.label_RemoteIP.Size = new System.Drawing.Size(65, 12);
            this.label_RemoteIP.TabIndex = 0;
            this.label_RemoteIP.Text = "远程IP地址";
            // 
            // textBox_RemoteIP
            // 
            this.textBox_RemoteIP.Location = new System.Drawing.Point(130, 20);
            this.textBox_RemoteIP.Name = "textBox_RemoteIP";
            this.textBox_RemoteIP.Size = new System.Drawing.Size(150, 21);
            this.textBox_RemoteIP.TabIndex = 1;
            // 
            // label_RemotePort
            // 
            this.label_RemotePort.AutoSize = true;
            this.label_RemotePort.Location = new System.Drawing.Point(20, 54);
            this.label_RemotePort.Name = "label_RemotePort";
            this.label_RemotePort.Size = new System.Drawing.Size(53, 12);
            this.label_RemotePort.TabIndex = 2;
            this.label_RemotePort.Text = "远程端口";
            // 
            // numericUpDown_RemotePort
            // 
            this.numericUpDown_RemotePort.Location = new System.Drawing.Point(130, 50);
            this.numericUpDown_RemotePort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_RemotePort.Name = "numericUpDown_RemotePort";
            this.numericUpDown_RemotePort.Size = new System.Drawing.Size(150, 21);
            this.numericUpDown_RemotePort.TabIndex = 3;
            // 
            // label_LinkTimeOut
            // 
            this.label_LinkTimeOut.AutoSize = true;
            this.label_LinkTimeOut.Location = new System.Drawing.Point(20, 84);
            this.label_LinkTimeOut.Name = "label_LinkTimeOut";
            this.label_LinkTimeOut.Size = new System.Drawing.Size(77, 12);
            this.label_LinkTimeOut.TabIndex = 4;
            this.label_LinkTimeOut.Text = "连接超时(mS)";
            // 
            // numericUpDown_LinkTimeOut
            // 
            this.numericUpDown_LinkTimeOut.Location = new System.Drawing.Point(130, 80);
            this.numericUpDown_LinkTimeOut.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_LinkTimeOut.Name = "numericUpDown_LinkTimeOut";
            this.numericUpDown_LinkTimeOut.Size = new System.Drawing.Size(150, 21);
            this.numericUpDown_LinkTimeOut.TabIndex = 5;
            // 
            // label_LocalTSAP
            // 
            this.label_LocalTSAP.AutoSize = true;
            this.label_LocalTSAP.Location = new System.Drawing.Point(20, 114);
            this.label_LocalTSAP.Name = "label_LocalTSAP";
            this.label_LocalTSAP.Size = new System.Drawing.Size(101, 12);
            this.label_LocalTSAP.TabIndex = 6;
            this.label_LocalTSAP.Text = "本地TSAP(16进制)";
            // 
            // numericUpDown_LocalTSAP
            // 
            this.numericUpDown_LocalTSAP.Hexadecimal = true;
            this.numericUpDown_LocalTSAP.Location = new System.Drawing.Point(130, 110);
            this.numericUpDown_LocalTSAP.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_LocalTSAP.Name = "numericUpDown_LocalTSAP";
            this.numericUpDown_LocalTSAP.Size = new System.Drawing.Size(150, 21);
            this.numericUpDown_LocalTSAP.TabIndex = 7;
            // 
            // label_RemoteTSAP
            // 
            this.label_RemoteTSAP.AutoSize = true;
            this.label_RemoteTSAP.Location = new System.Drawing.Point(20, 144);
            this.label_RemoteTSAP.Name = "label_RemoteTSAP";
            this.label_RemoteTSAP.Size = new System.Drawing.Size(101, 12);
            this.label_RemoteTSAP.TabIndex = 8;
            this.label_RemoteTSAP.Text = "远程TSAP(16进制)";
            // 
            // numericUpDown_RemoteTSAP
            // 
            this.numericUpDown_RemoteTSAP.Hexadecimal = true;
            this.numericUpDown_RemoteTSAP.Location = new System.Drawing.Point(130, 140);
            this.numericUpDown_RemoteTSAP.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_RemoteTSAP.Name = "numericUpDown_RemoteTSAP";
            this.numericUpDown_RemoteTSAP.Size = new System.Drawing.Size(150, 21);
            this.numericUpDown_RemoteTSAP.TabIndex = 9;
            // 
            // label_ProtoType
            // 
            this.label_ProtoType.AutoSize = true;
            this.label_ProtoType.Location = new System.Drawing.Point(20, 174);
            this.label_ProtoType.Name = "label_ProtoType";
            this.label_ProtoType.Size = new System.Drawing.Size(53, 12);
            this.label_ProtoType.TabIndex = 10;
            this.label_ProtoType.Text = "通信协议";
            // 
            // comboBox_ProtoType
            // 
            this.comboBox_ProtoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ProtoType.FormattingEnabled = true;
            this.comboBox_ProtoType.Items.AddRange(new object[] {
            "S7TCP",
            "ModbusTCP"});
            this.comboBox_ProtoType.Location = new System.Drawing.Point(130, 170);
            this.comboBox_ProtoType.Name = "comboBox_ProtoType";
            this.comboBox_ProtoType.Size = new System.Drawing.Size(150, 20);
            this.comboBox_ProtoType.TabIndex = 11;
            // 
            // label_LocalNetif
            // 
            this.label_LocalNetif.AutoSize = true;
            this.label_LocalNetif.Location = new System.Drawing.Point(20, 204);
            this.label_LocalNetif.Name = "label_LocalNetif";
            this.label_LocalNetif.Size = new System.Drawing.Size(53, 12);
            this.label_LocalNetif.TabIndex = 12;
            this.label_LocalNetif.Text = "本地接口";
            // 
            // comboBox_LocalNetif
            // 
            this.comboBox_LocalNetif.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LocalNetif.FormattingEnabled = true;
            this.comboBox_LocalNetif.Items.AddRange(new object[] {
            "ETH",
            "WLAN"});
            this.comboBox_LocalNetif.Location = new System.Drawing.Point(130, 200);
            this.comboBox_LocalNetif.Name = "comboBox_LocalNetif";
            this.comboBox_LocalNetif.Size = new System.Drawing.Size(150, 20);
            this.comboBox_LocalNetif.TabIndex = 13;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(80, 235);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 14;
            this.button_OK.Text = "确定";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(180, 235);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 15;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // FormS7_TCPClient
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(310, 275);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.comboBox_LocalNetif);
            this.Controls.Add(this.label_LocalNetif);
            this.Controls.Add(this.comboBox_ProtoType);
            this.Controls.Add(this.label_ProtoType);
            this.Controls.Add(this.numericUpDown_RemoteTSAP);
            this.Controls.Add(this.label_RemoteTSAP);
            this.Controls.Add(this.numericUpDown_LocalTSAP);
            this.Controls.Add(this.label_LocalTSAP);
            this.Controls.Add(this.numericUpDown_LinkTimeOut);
            this.Controls.Add(this.label_LinkTimeOut);
            this.Controls.Add(this.numericUpDown_RemotePort);
            this.Controls.Add(this.label_RemotePort);
            this.Controls.Add(this.textBox_RemoteIP);
            this.Controls.Add(this.label_RemoteIP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormS7_TCPClient";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "客户机";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RemotePort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LinkTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LocalTSAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RemoteTSAP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_RemoteIP;
        private System.Windows.Forms.TextBox textBox_RemoteIP;
        private System.Windows.Forms.Label label_RemotePort;
        private System.Windows.Forms.NumericUpDown numericUpDown_RemotePort;
        private System.Windows.Forms.Label label_LinkTimeOut;
        private System.Windows.Forms.NumericUpDown numericUpDown_LinkTimeOut;
        private System.Windows.Forms.Label label_LocalTSAP;
        private System.Windows.Forms.NumericUpDown numericUpDown_LocalTSAP;
        private System.Windows.Forms.Label label_RemoteTSAP;
        private System.Windows.Forms.NumericUpDown numericUpDown_RemoteTSAP;
        private System.Windows.Forms.Label label_ProtoType;
        private System.Windows.Forms.ComboBox comboBox_ProtoType;
        private System.Windows.Forms.Label label_LocalNetif;
        private System.Windows.Forms.ComboBox comboBox_LocalNetif;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
