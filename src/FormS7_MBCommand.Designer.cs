namespace TorneNia
{
    partial class FormS7_MBCommand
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
            this.groupBox_S7 = new System.Windows.Forms.GroupBox();
            this.label_S7PLCAddr = new System.Windows.Forms.Label();
            this.numericUpDown_S7PLCAddr = new System.Windows.Forms.NumericUpDown();
            this.label_S7Area = new System.Windows.Forms.Label();
            this.comboBox_S7Area = new System.Windows.Forms.ComboBox();
            this.label_S7DBNo = new System.Windows.Forms.Label();
            this.numericUpDown_S7DBNo = new System.Windows.Forms.NumericUpDown();
            this.label_S7Byte = new System.Windows.Forms.Label();
            this.textBox_S7Byte = new System.Windows.Forms.TextBox();
            this.label_S7Bit = new System.Windows.Forms.Label();
            this.numericUpDown_S7Bit = new System.Windows.Forms.NumericUpDown();
            this.groupBox_MB = new System.Windows.Forms.GroupBox();
            this.label_MBStaAddr = new System.Windows.Forms.Label();
            this.numericUpDown_MBStaAddr = new System.Windows.Forms.NumericUpDown();
            this.label_MBArea = new System.Windows.Forms.Label();
            this.comboBox_MBArea = new System.Windows.Forms.ComboBox();
            this.label_MBOffset = new System.Windows.Forms.Label();
            this.textBox_MBOffset = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox_S7.SuspendLayout();
            this.groupBox_MB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TransferCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_S7PLCAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_S7DBNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_S7Bit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MBStaAddr)).BeginInit();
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
            "读取(Modbus→S7)",
            "写入(S7→Modbus)"});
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
            // groupBox_S7
            // 
            this.groupBox_S7.Controls.Add(this.numericUpDown_S7Bit);
            this.groupBox_S7.Controls.Add(this.label_S7Bit);
            this.groupBox_S7.Controls.Add(this.textBox_S7Byte);
            this.groupBox_S7.Controls.Add(this.label_S7Byte);
            this.groupBox_S7.Controls.Add(this.numericUpDown_S7DBNo);
            this.groupBox_S7.Controls.Add(this.label_S7DBNo);
            this.groupBox_S7.Controls.Add(this.comboBox_S7Area);
            this.groupBox_S7.Controls.Add(this.label_S7Area);
            this.groupBox_S7.Controls.Add(this.numericUpDown_S7PLCAddr);
            this.groupBox_S7.Controls.Add(this.label_S7PLCAddr);
            this.groupBox_S7.Location = new System.Drawing.Point(12, 80);
            this.groupBox_S7.Name = "groupBox_S7";
            this.groupBox_S7.Size = new System.Drawing.Size(250, 180);
            this.groupBox_S7.TabIndex = 8;
            this.groupBox_S7.TabStop = false;
            this.groupBox_S7.Text = "S7 PLC";
            // 
            // label_S7PLCAddr
            // 
            this.label_S7PLCAddr.AutoSize = true;
            this.label_S7PLCAddr.Location = new System.Drawing.Point(15, 29);
            this.label_S7PLCAddr.Name = "label_S7PLCAddr";
            this.label_S7PLCAddr.Size = new System.Drawing.Size(47, 12);
            this.label_S7PLCAddr.TabIndex = 0;
            this.label_S7PLCAddr.Text = "PLC地址";
            // 
            // numericUpDown_S7PLCAddr
            // 
            this.numericUpDown_S7PLCAddr.Location = new System.Drawing.Point(90, 25);
            this.numericUpDown_S7PLCAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_S7PLCAddr.Name = "numericUpDown_S7PLCAddr";
            this.numericUpDown_S7PLCAddr.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_S7PLCAddr.TabIndex = 1;
            // 
            // label_S7Area
            // 
            this.label_S7Area.AutoSize = true;
            this.label_S7Area.Location = new System.Drawing.Point(15, 59);
            this.label_S7Area.Name = "label_S7Area";
            this.label_S7Area.Size = new System.Drawing.Size(41, 12);
            this.label_S7Area.TabIndex = 2;
            this.label_S7Area.Text = "数据区";
            // 
            // comboBox_S7Area
            // 
            this.comboBox_S7Area.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S7Area.FormattingEnabled = true;
            this.comboBox_S7Area.Location = new System.Drawing.Point(90, 55);
            this.comboBox_S7Area.Name = "comboBox_S7Area";
            this.comboBox_S7Area.Size = new System.Drawing.Size(140, 20);
            this.comboBox_S7Area.TabIndex = 3;
            // 
            // label_S7DBNo
            // 
            this.label_S7DBNo.AutoSize = true;
            this.label_S7DBNo.Location = new System.Drawing.Point(15, 89);
            this.label_S7DBNo.Name = "label_S7DBNo";
            this.label_S7DBNo.Size = new System.Drawing.Size(41, 12);
            this.label_S7DBNo.TabIndex = 4;
            this.label_S7DBNo.Text = "DB块号";
            // 
            // numericUpDown_S7DBNo
            // 
            this.numericUpDown_S7DBNo.Location = new System.Drawing.Point(90, 85);
            this.numericUpDown_S7DBNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_S7DBNo.Name = "numericUpDown_S7DBNo";
            this.numericUpDown_S7DBNo.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_S7DBNo.TabIndex = 5;
            // 
            // label_S7Byte
            // 
            this.label_S7Byte.AutoSize = true;
            this.label_S7Byte.Location = new System.Drawing.Point(15, 119);
            this.label_S7Byte.Name = "label_S7Byte";
            this.label_S7Byte.Size = new System.Drawing.Size(53, 12);
            this.label_S7Byte.TabIndex = 6;
            this.label_S7Byte.Text = "字节地址";
            // 
            // textBox_S7Byte
            // 
            this.textBox_S7Byte.Location = new System.Drawing.Point(90, 115);
            this.textBox_S7Byte.Name = "textBox_S7Byte";
            this.textBox_S7Byte.Size = new System.Drawing.Size(140, 21);
            this.textBox_S7Byte.TabIndex = 7;
            // 
            // label_S7Bit
            // 
            this.label_S7Bit.AutoSize = true;
            this.label_S7Bit.Location = new System.Drawing.Point(15, 149);
            this.label_S7Bit.Name = "label_S7Bit";
            this.label_S7Bit.Size = new System.Drawing.Size(41, 12);
            this.label_S7Bit.TabIndex = 8;
            this.label_S7Bit.Text = "位地址";
            // 
            // numericUpDown_S7Bit
            // 
            this.numericUpDown_S7Bit.Location = new System.Drawing.Point(90, 145);
            this.numericUpDown_S7Bit.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_S7Bit.Name = "numericUpDown_S7Bit";
            this.numericUpDown_S7Bit.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_S7Bit.TabIndex = 9;
            // 
            // groupBox_MB
            // 
            this.groupBox_MB.Controls.Add(this.textBox_MBOffset);
            this.groupBox_MB.Controls.Add(this.label_MBOffset);
            this.groupBox_MB.Controls.Add(this.comboBox_MBArea);
            this.groupBox_MB.Controls.Add(this.label_MBArea);
            this.groupBox_MB.Controls.Add(this.numericUpDown_MBStaAddr);
            this.groupBox_MB.Controls.Add(this.label_MBStaAddr);
            this.groupBox_MB.Location = new System.Drawing.Point(272, 80);
            this.groupBox_MB.Name = "groupBox_MB";
            this.groupBox_MB.Size = new System.Drawing.Size(250, 180);
            this.groupBox_MB.TabIndex = 9;
            this.groupBox_MB.TabStop = false;
            this.groupBox_MB.Text = "Modbus从站";
            // 
            // label_MBStaAddr
            // 
            this.label_MBStaAddr.AutoSize = true;
            this.label_MBStaAddr.Location = new System.Drawing.Point(15, 29);
            this.label_MBStaAddr.Name = "label_MBStaAddr";
            this.label_MBStaAddr.Size = new System.Drawing.Size(53, 12);
            this.label_MBStaAddr.TabIndex = 0;
            this.label_MBStaAddr.Text = "从站地址";
            // 
            // numericUpDown_MBStaAddr
            // 
            this.numericUpDown_MBStaAddr.Location = new System.Drawing.Point(90, 25);
            this.numericUpDown_MBStaAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_MBStaAddr.Name = "numericUpDown_MBStaAddr";
            this.numericUpDown_MBStaAddr.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_MBStaAddr.TabIndex = 1;
            // 
            // label_MBArea
            // 
            this.label_MBArea.AutoSize = true;
            this.label_MBArea.Location = new System.Drawing.Point(15, 59);
            this.label_MBArea.Name = "label_MBArea";
            this.label_MBArea.Size = new System.Drawing.Size(41, 12);
            this.label_MBArea.TabIndex = 2;
            this.label_MBArea.Text = "数据区";
            // 
            // comboBox_MBArea
            // 
            this.comboBox_MBArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MBArea.FormattingEnabled = true;
            this.comboBox_MBArea.Location = new System.Drawing.Point(90, 55);
            this.comboBox_MBArea.Name = "comboBox_MBArea";
            this.comboBox_MBArea.Size = new System.Drawing.Size(140, 20);
            this.comboBox_MBArea.TabIndex = 3;
            // 
            // label_MBOffset
            // 
            this.label_MBOffset.AutoSize = true;
            this.label_MBOffset.Location = new System.Drawing.Point(15, 89);
            this.label_MBOffset.Name = "label_MBOffset";
            this.label_MBOffset.Size = new System.Drawing.Size(53, 12);
            this.label_MBOffset.TabIndex = 4;
            this.label_MBOffset.Text = "起始地址";
            // 
            // textBox_MBOffset
            // 
            this.textBox_MBOffset.Location = new System.Drawing.Point(90, 85);
            this.textBox_MBOffset.Name = "textBox_MBOffset";
            this.textBox_MBOffset.Size = new System.Drawing.Size(140, 21);
            this.textBox_MBOffset.TabIndex = 5;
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
            // FormS7_MBCommand
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(534, 315);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_MB);
            this.Controls.Add(this.groupBox_S7);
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
            this.Name = "FormS7_MBCommand";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modbus数据传送命令";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TransferCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_S7PLCAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_S7DBNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_S7Bit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MBStaAddr)).EndInit();
            this.groupBox_S7.ResumeLayout(false);
            this.groupBox_S7.PerformLayout();
            this.groupBox_MB.ResumeLayout(false);
            this.groupBox_MB.PerformLayout();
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
        private System.Windows.Forms.GroupBox groupBox_S7;
        private System.Windows.Forms.Label label_S7PLCAddr;
        private System.Windows.Forms.NumericUpDown numericUpDown_S7PLCAddr;
        private System.Windows.Forms.Label label_S7Area;
        private System.Windows.Forms.ComboBox comboBox_S7Area;
        private System.Windows.Forms.Label label_S7DBNo;
        private System.Windows.Forms.NumericUpDown numericUpDown_S7DBNo;
        private System.Windows.Forms.Label label_S7Byte;
        private System.Windows.Forms.TextBox textBox_S7Byte;
        private System.Windows.Forms.Label label_S7Bit;
        private System.Windows.Forms.NumericUpDown numericUpDown_S7Bit;
        private System.Windows.Forms.GroupBox groupBox_MB;
        private System.Windows.Forms.Label label_MBStaAddr;
        private System.Windows.Forms.NumericUpDown numericUpDown_MBStaAddr;
        private System.Windows.Forms.Label label_MBArea;
        private System.Windows.Forms.ComboBox comboBox_MBArea;
        private System.Windows.Forms.Label label_MBOffset;
        private System.Windows.Forms.TextBox textBox_MBOffset;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
