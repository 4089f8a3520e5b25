namespace TorneNia
{
    partial class FormS7_AutoMBMap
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
            this.label_Area = new System.Windows.Forms.Label();
            this.comboBox_Area = new System.Windows.Forms.ComboBox();
            this.label_Byte = new System.Windows.Forms.Label();
            this.textBox_Byte = new System.Windows.Forms.TextBox();
            this.label_Bit = new System.Windows.Forms.Label();
            this.numericUpDown_Bit = new System.Windows.Forms.NumericUpDown();
            this.label_DBNo = new System.Windows.Forms.Label();
            this.numericUpDown_DBNo = new System.Windows.Forms.NumericUpDown();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Bit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DBNo)).BeginInit();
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
            // label_Area
            // 
            this.label_Area.AutoSize = true;
            this.label_Area.Location = new System.Drawing.Point(20, 54);
            this.label_Area.Name = "label_Area";
            this.label_Area.Size = new System.Drawing.Size(53, 12);
            this.label_Area.TabIndex = 2;
            this.label_Area.Text = "S7数据区";
            // 
            // comboBox_Area
            // 
            this.comboBox_Area.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Area.FormattingEnabled = true;
            this.comboBox_Area.Location = new System.Drawing.Point(100, 50);
            this.comboBox_Area.Name = "comboBox_Area";
            this.comboBox_Area.Size = new System.Drawing.Size(150, 20);
            this.comboBox_Area.TabIndex = 3;
            // 
            // label_Byte
            // 
            this.label_Byte.AutoSize = true;
            this.label_Byte.Location = new System.Drawing.Point(20, 84);
            this.label_Byte.Name = "label_Byte";
            this.label_Byte.Size = new System.Drawing.Size(53, 12);
            this.label_Byte.TabIndex = 4;
            this.label_Byte.Text = "字节地址";
            // 
            // textBox_Byte
            // 
            this.textBox_Byte.Location = new System.Drawing.Point(100, 80);
            this.textBox_Byte.Name = "textBox_Byte";
            this.textBox_Byte.Size = new System.Drawing.Size(150, 21);
            this.textBox_Byte.TabIndex = 5;
            // 
            // label_Bit
            // 
            this.label_Bit.AutoSize = true;
            this.label_Bit.Location = new System.Drawing.Point(20, 114);
            this.label_Bit.Name = "label_Bit";
            this.label_Bit.Size = new System.Drawing.Size(41, 12);
            this.label_Bit.TabIndex = 6;
            this.label_Bit.Text = "位地址";
            // 
            // numericUpDown_Bit
            // 
            this.numericUpDown_Bit.Location = new System.Drawing.Point(100, 110);
            this.numericUpDown_Bit.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_Bit.Name = "numericUpDown_Bit";
            this.numericUpDown_Bit.Size = new System.Drawing.Size(150, 21);
            this.numericUpDown_Bit.TabIndex = 7;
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
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(70, 175);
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
            this.button_Cancel.Location = new System.Drawing.Point(170, 175);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 11;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // FormS7_AutoMBMap
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(280, 215);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.numericUpDown_DBNo);
            this.Controls.Add(this.label_DBNo);
            this.Controls.Add(this.numericUpDown_Bit);
            this.Controls.Add(this.label_Bit);
            this.Controls.Add(this.textBox_Byte);
            this.Controls.Add(this.label_Byte);
            this.Controls.Add(this.comboBox_Area);
            this.Controls.Add(this.label_Area);
            this.Controls.Add(this.comboBox_MBType);
            this.Controls.Add(this.label_MBType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormS7_AutoMBMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自动添加映射点";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Bit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DBNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_MBType;
        private System.Windows.Forms.ComboBox comboBox_MBType;
        private System.Windows.Forms.Label label_Area;
        private System.Windows.Forms.ComboBox comboBox_Area;
        private System.Windows.Forms.Label label_Byte;
        private System.Windows.Forms.TextBox textBox_Byte;
        private System.Windows.Forms.Label label_Bit;
        private System.Windows.Forms.NumericUpDown numericUpDown_Bit;
        private System.Windows.Forms.Label label_DBNo;
        private System.Windows.Forms.NumericUpDown numericUpDown_DBNo;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
