namespace TorneNia
{
    partial class FormS7_MBMapQuery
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
            this.label_DBNo = new System.Windows.Forms.Label();
            this.numericUpDown_DBNo = new System.Windows.Forms.NumericUpDown();
            this.label_S7Addr = new System.Windows.Forms.Label();
            this.textBox_S7Addr = new System.Windows.Forms.TextBox();
            this.label_Hint = new System.Windows.Forms.Label();
            this.label_Result = new System.Windows.Forms.Label();
            this.button_Query = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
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
            // label_DBNo
            // 
            this.label_DBNo.AutoSize = true;
            this.label_DBNo.Location = new System.Drawing.Point(20, 84);
            this.label_DBNo.Name = "label_DBNo";
            this.label_DBNo.Size = new System.Drawing.Size(41, 12);
            this.label_DBNo.TabIndex = 4;
            this.label_DBNo.Text = "DB块号";
            // 
            // numericUpDown_DBNo
            // 
            this.numericUpDown_DBNo.Location = new System.Drawing.Point(100, 80);
            this.numericUpDown_DBNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_DBNo.Name = "numericUpDown_DBNo";
            this.numericUpDown_DBNo.Size = new System.Drawing.Size(150, 21);
            this.numericUpDown_DBNo.TabIndex = 5;
            // 
            // label_S7Addr
            // 
            this.label_S7Addr.AutoSize = true;
            this.label_S7Addr.Location = new System.Drawing.Point(20, 114);
            this.label_S7Addr.Name = "label_S7Addr";
            this.label_S7Addr.Size = new System.Drawing.Size(41, 12);
            this.label_S7Addr.TabIndex = 6;
            this.label_S7Addr.Text = "S7地址";
            // 
            // textBox_S7Addr
            // 
            this.textBox_S7Addr.Location = new System.Drawing.Point(100, 110);
            this.textBox_S7Addr.Name = "textBox_S7Addr";
            this.textBox_S7Addr.Size = new System.Drawing.Size(150, 21);
            this.textBox_S7Addr.TabIndex = 7;
            // 
            // label_Hint
            // 
            this.label_Hint.AutoSize = true;
            this.label_Hint.Location = new System.Drawing.Point(20, 140);
            this.label_Hint.Name = "label_Hint";
            this.label_Hint.Size = new System.Drawing.Size(233, 12);
            this.label_Hint.TabIndex = 8;
            this.label_Hint.Text = "线圈/离散输入填 字节.位，寄存器填 字节";
            // 
            // label_Result
            // 
            this.label_Result.AutoSize = true;
            this.label_Result.Location = new System.Drawing.Point(20, 165);
            this.label_Result.Name = "label_Result";
            this.label_Result.Size = new System.Drawing.Size(77, 12);
            this.label_Result.TabIndex = 9;
            this.label_Result.Text = "Modbus地址：";
            // 
            // button_Query
            // 
            this.button_Query.Location = new System.Drawing.Point(70, 190);
            this.button_Query.Name = "button_Query";
            this.button_Query.Size = new System.Drawing.Size(75, 23);
            this.button_Query.TabIndex = 10;
            this.button_Query.Text = "查询";
            this.button_Query.UseVisualStyleBackColor = true;
            this.button_Query.Click += new System.EventHandler(this.button_Query_Click);
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Location = new System.Drawing.Point(170, 190);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 23);
            this.button_Close.TabIndex = 11;
            this.button_Close.Text = "关闭";
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // FormS7_MBMapQuery
            // 
            this.AcceptButton = this.button_Query;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(280, 230);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Query);
            this.Controls.Add(this.label_Result);
            this.Controls.Add(this.label_Hint);
            this.Controls.Add(this.textBox_S7Addr);
            this.Controls.Add(this.label_S7Addr);
            this.Controls.Add(this.numericUpDown_DBNo);
            this.Controls.Add(this.label_DBNo);
            this.Controls.Add(this.comboBox_Area);
            this.Controls.Add(this.label_Area);
            this.Controls.Add(this.comboBox_MBType);
            this.Controls.Add(this.label_MBType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormS7_MBMapQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查询映射地址";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DBNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_MBType;
        private System.Windows.Forms.ComboBox comboBox_MBType;
        private System.Windows.Forms.Label label_Area;
        private System.Windows.Forms.ComboBox comboBox_Area;
        private System.Windows.Forms.Label label_DBNo;
        private System.Windows.Forms.NumericUpDown numericUpDown_DBNo;
        private System.Windows.Forms.Label label_S7Addr;
        private System.Windows.Forms.TextBox textBox_S7Addr;
        private System.Windows.Forms.Label label_Hint;
        private System.Windows.Forms.Label label_Result;
        private System.Windows.Forms.Button button_Query;
        private System.Windows.Forms.Button button_Close;
    }
}
