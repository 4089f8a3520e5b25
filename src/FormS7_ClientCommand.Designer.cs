namespace TorneNia
{
    partial class FormS7_ClientCommand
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
            this.label_Direction = new System.Windows.Forms.Label();
            this.comboBox_Direction = new System.Windows.Forms.ComboBox();
            this.label_TransferCnt = new System.Windows.Forms.Label();
            this.numericUpDown_TransferCnt = new System.Windows.Forms.NumericUpDown();
            this.label_TransferType = new System.Windows.Forms.Label();
            this.comboBox_TransferType = new System.Windows.Forms.ComboBox();
            this.label_TimeOut = new System.Windows.Forms.Label();
            this.numericUpDown_TimeOut = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Local = new System.Windows.Forms.GroupBox();
            this.label_LocalPLCAddr = new System.Windows.Forms.Label();
            this.numericUpDown_LocalPLCAddr = new System.Windows.Forms.NumericUpDown();
            this.label_LocalArea = new System.Windows.Forms.Label();
            this.comboBox_LocalArea = new System.Windows.Forms.ComboBox();
            this.label_LocalDBNo = new System.Windows.Forms.Label();
            this.numericUpDown_LocalDBNo = new System.Windows.Forms.NumericUpDown();
            this.label_LocalByte = new System.Windows.Forms.Label();
            this.textBox_LocalByte = new System.Windows.Forms.TextBox();
            this.label_LocalBit = new System.Windows.Forms.Label();
            this.numericUpDown_LocalBit = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Remote = new System.Windows.Forms.GroupBox();
            this.label_RemotePLCAddr = new System.Windows.Forms.Label();
            this.numericUpDown_RemotePLCAddr = new System.Windows.Forms.NumericUpDown();
            this.label_RemoteArea = new System.Windows.Forms.Label();
            this.comboBox_RemoteArea = new System.Windows.Forms.ComboBox();
            this.label_RemoteDBNo = new System.Windows.Forms.Label();
            this.numericUpDown_RemoteDBNo = new System.Windows.Forms.NumericUpDown();
            this.label_RemoteByte = new System.Windows.Forms.Label();
            this.textBox_RemoteByte = new System.Windows.Forms.TextBox();
            this.label_RemoteBit = new System.Windows.Forms.Label();
            this.numericUpDown_RemoteBit = new System.Windows.Forms.NumericUpDown();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox_Local.SuspendLayout();
            this.groupBox_Remote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TransferCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LocalPLCAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LocalDBNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LocalBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RemotePLCAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RemoteDBNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RemoteBit)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Direction
            // 
            this.label_Direction.AutoSize = true;
            this.label_Direction.Location = new System.Drawing.Point(20, 24);
            this.label_Direction.Name = "label_Direction";
            this.label_Direction.Size = new System.Drawing.Size(53, 12);
            this.label_Direction.TabIndex = 0;
            this.label_Direction.Text = "传送方向";
            // 
            // comboBox_Direction
            // 
            this.comboBox_Direction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Direction.FormattingEnabled = true;
            this.comboBox_Direction.Items.AddRange(new object[] {
            "读取(远程→本地)",
            "写入(本地→远程)"});
            this.comboBox_Direction.Location = new System.Drawing.Point(90, 20);
            this.comboBox_Direction.Name = "comboBox_Direction";
            this.comboBox_Direction.Size = new System.Drawing.Size(150, 20);
            this.comboBox_Direction.TabIndex = 1;
            // 
            // label_TransferCnt
            // 
            this.label_TransferCnt.AutoSize = true;
            this.label_TransferCnt.Location = new System.Drawing.Point(20, 54);
            this.label_TransferCnt.Name = "label_TransferCnt";
            this.label_TransferCnt.Size = new System.Drawing.Size(53, 12);
            this.label_TransferCnt.TabIndex = 2;
            this.label_TransferCnt.Text = "传送数量";
            // 
            // numericUpDown_TransferCnt
            // 
            this.numericUpDown_TransferCnt.Location = new System.Drawing.Point(90, 50);
            this.numericUpDown_TransferCnt.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_TransferCnt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TransferCnt.Name = "numericUpDown_TransferCnt";
            this.numericUpDown_TransferCnt.Size = new System.Drawing.Size(150, 21);
            this.numericUpDown_TransferCnt.TabIndex = 3;
            this.numericUpDown_TransferCnt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_TransferType
            // 
            this.label_TransferType.AutoSize = true;
            this.label_TransferType.Location = new System.Drawing.Point(290, 24);
            this.label_TransferType.Name = "label_TransferType";
            this.label_TransferType.Size = new System.Drawing.Size(53, 12);
            this.label_TransferType.TabIndex = 4;
            this.label_TransferType.Text = "传送类型";
            // 
            // comboBox_TransferType
            // 
            this.comboBox_TransferType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TransferType.FormattingEnabled = true;
            this.comboBox_TransferType.Items.AddRange(new object[] {
            "位(字节.位)",
            "字节",
            "字"});
            this.comboBox_TransferType.Location = new System.Drawing.Point(360, 20);
            this.comboBox_TransferType.Name = "comboBox_TransferType";
            this.comboBox_TransferType.Size = new System.Drawing.Size(150, 20);
            this.comboBox_TransferType.TabIndex = 5;
            // 
            // label_TimeOut
            // 
            this.label_TimeOut.AutoSize = true;
            this.label_TimeOut.Location = new System.Drawing.Point(290, 54);
            this.label_TimeOut.Name = "label_TimeOut";
            this.label_TimeOut.Size = new System.Drawing.Size(53, 12);
            this.label_TimeOut.TabIndex = 6;
            this.label_TimeOut.Text = "超时(mS)";
            // 
            // numericUpDown_TimeOut
            // 
            this.numericUpDown_TimeOut.Location = new System.Drawing.Point(360, 50);
            this.numericUpDown_TimeOut.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_TimeOut.Name = "numericUpDown_TimeOut";
            this.numericUpDown_TimeOut.Size = new System.Drawing.Size(150, 21);
            this.numericUpDown_TimeOut.TabIndex = 7;
            // 
            // groupBox_Local
            // 
            this.groupBox_Local.Controls.Add(this.numericUpDown_LocalBit);
            this.groupBox_Local.Controls.Add(this.label_LocalBit);
            this.groupBox_Local.Controls.Add(this.textBox_LocalByte);
            this.groupBox_Local.Controls.Add(this.label_LocalByte);
            this.groupBox_Local.Controls.Add(this.numericUpDown_LocalDBNo);
            this.groupBox_Local.Controls.Add(this.label_LocalDBNo);
            this.groupBox_Local.Controls.Add(this.comboBox_LocalArea);
            this.groupBox_Local.Controls.Add(this.label_LocalArea);
            this.groupBox_Local.Controls.Add(this.numericUpDown_LocalPLCAddr);
            this.groupBox_Local.Controls.Add(this.label_LocalPLCAddr);
            this.groupBox_Local.Location = new System.Drawing.Point(12, 80);
            this.groupBox_Local.Name = "groupBox_Local";
            this.groupBox_Local.Size = new System.Drawing.Size(250, 180);
            this.groupBox_Local.TabIndex = 8;
            this.groupBox_Local.TabStop = false;
            this.groupBox_Local.Text = "本地PLC";
            // 
            // label_LocalPLCAddr
            // 
            this.label_LocalPLCAddr.AutoSize = true;
            this.label_LocalPLCAddr.Location = new System.Drawing.Point(15, 29);
            this.label_LocalPLCAddr.Name = "label_LocalPLCAddr";
            this.label_LocalPLCAddr.Size = new System.Drawing.Size(47, 12);
            this.label_LocalPLCAddr.TabIndex = 0;
            this.label_LocalPLCAddr.Text = "PLC地址";
            // 
            // numericUpDown_LocalPLCAddr
            // 
            this.numericUpDown_LocalPLCAddr.Location = new System.Drawing.Point(90, 25);
            this.numericUpDown_LocalPLCAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LocalPLCAddr.Name = "numericUpDown_LocalPLCAddr";
            this.numericUpDown_LocalPLCAddr.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_LocalPLCAddr.TabIndex = 1;
            // 
            // label_LocalArea
            // 
            this.label_LocalArea.AutoSize = true;
            this.label_LocalArea.Location = new System.Drawing.Point(15, 59);
            this.label_LocalArea.Name = "label_LocalArea";
            this.label_LocalArea.Size = new System.Drawing.Size(41, 12);
            this.label_LocalArea.TabIndex = 2;
            this.label_LocalArea.Text = "数据区";
            // 
            // comboBox_LocalArea
            // 
            this.comboBox_LocalArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LocalArea.FormattingEnabled = true;
            this.comboBox_LocalArea.Location = new System.Drawing.Point(90, 55);
            this.comboBox_LocalArea.Name = "comboBox_LocalArea";
            this.comboBox_LocalArea.Size = new System.Drawing.Size(140, 20);
            this.comboBox_LocalArea.TabIndex = 3;
            // 
            // label_LocalDBNo
            // 
            this.label_LocalDBNo.AutoSize = true;
            this.label_LocalDBNo.Location = new System.Drawing.Point(15, 89);
            this.label_LocalDBNo.Name = "label_LocalDBNo";
            this.label_LocalDBNo.Size = new System.Drawing.Size(41, 12);
            this.label_LocalDBNo.TabIndex = 4;
            this.label_LocalDBNo.Text = "DB块号";
            // 
            // numericUpDown_LocalDBNo
            // 
            this.numericUpDown_LocalDBNo.Location = new System.Drawing.Point(90, 85);
            this.numericUpDown_LocalDBNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_LocalDBNo.Name = "numericUpDown_LocalDBNo";
            this.numericUpDown_LocalDBNo.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_LocalDBNo.TabIndex = 5;
            // 
            // label_LocalByte
            // 
            this.label_LocalByte.AutoSize = true;
            this.label_LocalByte.Location = new System.Drawing.Point(15, 119);
            this.label_LocalByte.Name = "label_LocalByte";
            this.label_LocalByte.Size = new System.Drawing.Size(53, 12);
            this.label_LocalByte.TabIndex = 6;
            this.label_LocalByte.Text = "字节地址";
            // 
            // textBox_LocalByte
            // 
            this.textBox_LocalByte.Location = new System.Drawing.Point(90, 115);
            this.textBox_LocalByte.Name = "textBox_LocalByte";
            this.textBox_LocalByte.Size = new System.Drawing.Size(140, 21);
            this.textBox_LocalByte.TabIndex = 7;
            // 
            // label_LocalBit
            // 
            this.label_LocalBit.AutoSize = true;
            this.label_LocalBit.Location = new System.Drawing.Point(15, 149);
            this.label_LocalBit.Name = "label_LocalBit";
            this.label_LocalBit.Size = new System.Drawing.Size(41, 12);
            this.label_LocalBit.TabIndex = 8;
            this.label_LocalBit.Text = "位地址";
            // 
            // numericUpDown_LocalBit
            // 
            this.numericUpDown_LocalBit.Location = new System.Drawing.Point(90, 145);
            this.numericUpDown_LocalBit.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LocalBit.Name = "numericUpDown_LocalBit";
            this.numericUpDown_LocalBit.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_LocalBit.TabIndex = 9;
            // 
            // groupBox_Remote
            // 
            this.groupBox_Remote.Controls.Add(this.numericUpDown_RemoteBit);
            this.groupBox_Remote.Controls.Add(this.label_RemoteBit);
            this.groupBox_Remote.Controls.Add(this.textBox_RemoteByte);
            this.groupBox_Remote.Controls.Add(this.label_RemoteByte);
            this.groupBox_Remote.Controls.Add(this.numericUpDown_RemoteDBNo);
            this.groupBox_Remote.Controls.Add(this.label_RemoteDBNo);
            this.groupBox_Remote.Controls.Add(this.comboBox_RemoteArea);
            this.groupBox_Remote.Controls.Add(this.label_RemoteArea);
            this.groupBox_Remote.Controls.Add(this.numericUpDown_RemotePLCAddr);
            this.groupBox_Remote.Controls.Add(this.label_RemotePLCAddr);
            this.groupBox_Remote.Location = new System.Drawing.Point(272, 80);
            this.groupBox_Remote.Name = "groupBox_Remote";
            this.groupBox_Remote.Size = new System.Drawing.Size(250, 180);
            this.groupBox_Remote.TabIndex = 9;
            this.groupBox_Remote.TabStop = false;
            this.groupBox_Remote.Text = "远程PLC";
            // 
            // label_RemotePLCAddr
            // 
            this.label_RemotePLCAddr.AutoSize = true;
            this.label_RemotePLCAddr.Location = new System.Drawing.Point(15, 29);
            this.label_RemotePLCAddr.Name = "label_RemotePLCAddr";
            this.label_RemotePLCAddr.Size = new System.Drawing.Size(47, 12);
            this.label_RemotePLCAddr.TabIndex = 0;
            this.label_RemotePLCAddr.Text = "PLC地址";
            // 
            // numericUpDown_RemotePLCAddr
            // 
            this.numericUpDown_RemotePLCAddr.Location = new System.Drawing.Point(90, 25);
            this.numericUpDown_RemotePLCAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_RemotePLCAddr.Name = "numericUpDown_RemotePLCAddr";
            this.numericUpDown_RemotePLCAddr.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_RemotePLCAddr.TabIndex = 1;
            // 
            // label_RemoteArea
            // 
            this.label_RemoteArea.AutoSize = true;
            this.label_RemoteArea.Location = new System.Drawing.Point(15, 59);
            this.label_RemoteArea.Name = "label_RemoteArea";
            this.label_RemoteArea.Size = new System.Drawing.Size(41, 12);
            this.label_RemoteArea.TabIndex = 2;
            this.label_RemoteArea.Text = "数据区";
            // 
            // comboBox_RemoteArea
            // 
            this.comboBox_RemoteArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RemoteArea.FormattingEnabled = true;
            this.comboBox_RemoteArea.Location = new System.Drawing.Point(90, 55);
            this.comboBox_RemoteArea.Name = "comboBox_RemoteArea";
            this.comboBox_RemoteArea.Size = new System.Drawing.Size(140, 20);
            this.comboBox_RemoteArea.TabIndex = 3;
            // 
            // label_RemoteDBNo
            // 
            this.label_RemoteDBNo.AutoSize = true;
            this.label_RemoteDBNo.Location = new System.Drawing.Point(15, 89);
            this.label_RemoteDBNo.Name = "label_RemoteDBNo";
            this.label_RemoteDBNo.Size = new System.Drawing.Size(41, 12);
            this.label_RemoteDBNo.TabIndex = 4;
            this.label_RemoteDBNo.Text = "DB块号";
            // 
            // numericUpDown_RemoteDBNo
            // 
            this.numericUpDown_RemoteDBNo.Location = new System.Drawing.Point(90, 85);
            this.numericUpDown_RemoteDBNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_RemoteDBNo.Name = "numericUpDown_RemoteDBNo";
            this.numericUpDown_RemoteDBNo.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_RemoteDBNo.TabIndex = 5;
            // 
            // label_RemoteByte
            // 
            this.label_RemoteByte.AutoSize = true;
            this.label_RemoteByte.Location = new System.Drawing.Point(15, 119);
            this.label_RemoteByte.Name = "label_RemoteByte";
            this.label_RemoteByte.Size = new System.Drawing.Size(53, 12);
            this.label_RemoteByte.TabIndex = 6;
            this.label_RemoteByte.Text = "字节地址";
            // 
            // textBox_RemoteByte
            // 
            this.textBox_RemoteByte.Location = new System.Drawing.Point(90, 115);
            this.textBox_RemoteByte.Name = "textBox_RemoteByte";
            this.textBox_RemoteByte.Size = new System.Drawing.Size(140, 21);
            this.textBox_RemoteByte.TabIndex = 7;
            // 
            // label_RemoteBit
            // 
            this.label_RemoteBit.AutoSize = true;
            this.label_RemoteBit.Location = new System.Drawing.Point(15, 149);
            this.label_RemoteBit.Name = "label_RemoteBit";
            this.label_RemoteBit.Size = new System.Drawing.Size(41, 12);
            this.label_RemoteBit.TabIndex = 8;
            this.label_RemoteBit.Text = "位地址";
            // 
            // numericUpDown_RemoteBit
            // 
            this.numericUpDown_RemoteBit.Location = new System.Drawing.Point(90, 145);
            this.numericUpDown_RemoteBit.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RemoteBit.Name = "numericUpDown_RemoteBit";
            this.numericUpDown_RemoteBit.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_RemoteBit.TabIndex = 9;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(170, 275);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 10;
            this.button_OK.Text = "确定";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(270, 275);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 11;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // FormS7_ClientCommand
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(534, 315);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_Remote);
            this.Controls.Add(this.groupBox_Local);
            this.Controls.Add(this.numericUpDown_TimeOut);
            this.Controls.Add(this.label_TimeOut);
            this.Controls.Add(this.comboBox_TransferType);
            this.Controls.Add(this.label_TransferType);
            this.Controls.Add(this.numericUpDown_TransferCnt);
            this.Controls.Add(this.label_TransferCnt);
            this.Controls.Add(this.comboBox_Direction);
            this.Controls.Add(this.label_Direction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormS7_ClientCommand";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "客户机数据传送命令";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TransferCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LocalPLCAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LocalDBNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LocalBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RemotePLCAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RemoteDBNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RemoteBit)).EndInit();
            this.groupBox_Local.ResumeLayout(false);
            this.groupBox_Local.PerformLayout();
            this.groupBox_Remote.ResumeLayout(false);
            this.groupBox_Remote.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Direction;
        private System.Windows.Forms.ComboBox comboBox_Direction;
        private System.Windows.Forms.Label label_TransferCnt;
        private System.Windows.Forms.NumericUpDown numericUpDown_TransferCnt;
        private System.Windows.Forms.Label label_TransferType;
        private System.Windows.Forms.ComboBox comboBox_TransferType;
        private System.Windows.Forms.Label label_TimeOut;
        private System.Windows.Forms.NumericUpDown numericUpDown_TimeOut;
        private System.Windows.Forms.GroupBox groupBox_Local;
        private System.Windows.Forms.Label label_LocalPLCAddr;
        private System.Windows.Forms.NumericUpDown numericUpDown_LocalPLCAddr;
        private System.Windows.Forms.Label label_LocalArea;
        private System.Windows.Forms.ComboBox comboBox_LocalArea;
        private System.Windows.Forms.Label label_LocalDBNo;
        private System.Windows.Forms.NumericUpDown numericUpDown_LocalDBNo;
        private System.Windows.Forms.Label label_LocalByte;
        private System.Windows.Forms.TextBox textBox_LocalByte;
        private System.Windows.Forms.Label label_LocalBit;
        private System.Windows.Forms.NumericUpDown numericUpDown_LocalBit;
        private System.Windows.Forms.GroupBox groupBox_Remote;
        private System.Windows.Forms.Label label_RemotePLCAddr;
        private System.Windows.Forms.NumericUpDown numericUpDown_RemotePLCAddr;
        private System.Windows.Forms.Label label_RemoteArea;
        private System.Windows.Forms.ComboBox comboBox_RemoteArea;
        private System.Windows.Forms.Label label_RemoteDBNo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RemoteDBNo;
        private System.Windows.Forms.Label label_RemoteByte;
        private System.Windows.Forms.TextBox textBox_RemoteByte;
        private System.Windows.Forms.Label label_RemoteBit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RemoteBit;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
