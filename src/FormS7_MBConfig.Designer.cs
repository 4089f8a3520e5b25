namespace TorneNia
{
    partial class FormS7_MBConfig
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
            this.label_MBType = new System.Windows.Forms.Label();
            this.comboBox_MBType = new System.Windows.Forms.ComboBox();
            this.label_StartAddr = new System.Windows.Forms.Label();
            this.textBox_StartAddr = new System.Windows.Forms.TextBox();
            this.label_EndAddr = new System.Windows.Forms.Label();
            this.textBox_EndAddr = new System.Windows.Forms.TextBox();
            this.label_Area = new System.Windows.Forms.Label();
            this.comboBox_Area = new System.Windows.Forms.ComboBox();
            this.label_DBNo = new System.Windows.Forms.Label();
            this.numericUpDown_DBNo = new System.Windows.Forms.NumericUpDown();
            this.label_Offset = new System.Windows.Forms.Label();
            this.numericUpDown_Offset = new System.Windows.Forms.NumericUpDown();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DBNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Offset)).BeginInit();
            this.SuspendLayout();
            // 
            // label_MBType
            // 
            this.label_MBType.AutoSize = true;
            this.label_MBType.Location = new System.Drawing.Point(20, 24);
            this.label_MBType.Name = "label_MBType";
            this.label_MBType.Size = new System.Drawing.Size(65, 12);
            this.label_MBType.TabIndex = 0;
            this.label_MBType.Text = "Modbus类型";
            // 
            // comboBox_MBType
            // 
            this.comboBox_MBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MBType.FormattingEnabled = true;
            this.comboBox_MBType.Location = new System.Drawing.Point(100, 20);
            this.comboBox_MBType.Name = "comboBox_MBType";
            this.comboBox_MBType.Size = new System.Drawing.Size(150, 20);
            this.comboBox_MBType.TabIndex = 1;
            // 
            // label_StartAddr
            // 
            this.label_StartAddr.AutoSize = true;
            this.label_StartAddr.Location = new System.Drawing.Point(20, 54);
            this.label_StartAddr.Name = "label_StartAddr";
            this.label_StartAddr.Size = new System.Drawing.Size(53, 12);
            this.label_StartAddr.TabIndex = 2;
            this.label_StartAddr.Text = "起始地址";
            // 
            // textBox_StartAddr
            // 
            this.textBox_StartAddr.Location = new System.Drawing.Point(100, 50);
            this.textBox_StartAddr.Name = "textBox_StartAddr";
            this.textBox_StartAddr.Size = new System.Drawing.Size(150, 21);
            this.textBox_StartAddr.TabIndex = 3;
            // 
            // label_EndAddr
            // 
            this.label_EndAddr.AutoSize = true;
            this.label_EndAddr.Location = new System.Drawing.Point(20, 84);
            this.label_EndAddr.Name = "label_EndAddr";
            this.label_EndAddr.Size = new System.Drawing.Size(53, 12);
            this.label_EndAddr.TabIndex = 4;
            this.label_EndAddr.Text = "结束地址";
            // 
            // textBox_EndAddr
            // 
            this.textBox_EndAddr.Location = new System.Drawing.Point(100, 80);
            this.textBox_EndAddr.Name = "textBox_EndAddr";
            this.textBox_EndAddr.Size = new System.Drawing.Size(150, 21);
            this.textBox_EndAddr.TabIndex = 5;
            // 
            // label_Area
            // 
            this.label_Area.AutoSize = true;
            this.label_Area.Location = new System.Drawing.Point(20, 114);
            this.label_Area.Name = "label_Area";
            this.label_Area.Size = new System.Drawing.Size(53, 12);
            this.label_Area.TabIndex = 6;
            this.label_Area.Text = "S7数据区";
            // 
            // comboBox_Area
            // 
            this.comboBox_Area.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Area.FormattingEnabled = true;
            this.comboBox_Area.Location = new System.Drawing.Point(100, 110);
            this.comboBox_Area.Name = "comboBox_Area";
            this.comboBox_Area.Size = new System.Drawing.Size(150, 20);
            this.comboBox_Area.TabIndex = 7;
            // 
            // label_DBNo
            // 
            this.label_DBNo.AutoSize = true;
            this.label_DBNo.Location = new System.Drawing.Point(20, 144);
            this.label_DBNo.Name = "label_DBNo";
            this.label_DBNo.Size = new System.Drawing.Size(41, 12);
            this.label_DBNo.TabIndex = 8;
            this.label_DBNo.Text = "DB块号";
            // 
            // numericUpDown_DBNo
            // 
            this.numericUpDown_DBNo.Location = new System.Drawing.Point(100, 140);
            this.numericUpDown_DBNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_DBNo.Name = "numericUpDown_DBNo";
            this.numericUpDown_DBNo.Size = new System.Drawing.Size(150, 21);
            this.numericUpDown_DBNo.TabIndex = 9;
            // 
            // label_Offset
            // 
            this.label_Offset.AutoSize = true;
            this.label_Offset.Location = new System.Drawing.Point(20, 174);
            this.label_Offset.Name = "label_Offset";
            this.label_Offset.Size = new System.Drawing.Size(53, 12);
            this.label_Offset.TabIndex = 10;
            this.label_Offset.Text = "字节偏移";
            // 
            // numericUpDown_Offset
            // 
            this.numericUpDown_Offset.Location = new System.Drawing.Point(100, 170);
            this.numericUpDown_Offset.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.numericUpDown_Offset.Name = "numericUpDown_Offset";
            this.numericUpDown_Offset.Size = new System.Drawing.Size(150, 21);
            this.numericUpDown_Offset.TabIndex = 11;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(70, 205);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 12;
            this.button_OK.Text = "确定";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(170, 205);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 13;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // FormS7_MBConfig
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(280, 245);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.numericUpDown_Offset);
            this.Controls.Add(this.label_Offset);
            this.Controls.Add(this.numericUpDown_DBNo);
            this.Controls.Add(this.label_DBNo);
            this.Controls.Add(this.comboBox_Area);
            this.Controls.Add(this.label_Area);
            this.Controls.Add(this.textBox_EndAddr);
            this.Controls.Add(this.label_EndAddr);
            this.Controls.Add(this.textBox_StartAddr);
            this.Controls.Add(this.label_StartAddr);
            this.Controls.Add(this.comboBox_MBType);
            this.Controls.Add(this.label_MBType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormS7_MBConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modbus映射块";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DBNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Offset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_MBType;
        private System.Windows.Forms.ComboBox comboBox_MBType;
        private System.Windows.Forms.Label label_StartAddr;
        private System.Windows.Forms.TextBox textBox_StartAddr;
        private System.Windows.Forms.Label label_EndAddr;
        private System.Windows.Forms.TextBox textBox_EndAddr;
        private System.Windows.Forms.Label label_Area;
        private System.Windows.Forms.ComboBox comboBox_Area;
        private System.Windows.Forms.Label label_DBNo;
        private System.Windows.Forms.NumericUpDown numericUpDown_DBNo;
        private System.Windows.Forms.Label label_Offset;
        private System.Windows.Forms.NumericUpDown numericUpDown_Offset;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
