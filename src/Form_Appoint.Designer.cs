namespace TorneNia
{
    partial class Form_Appoint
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
            this.label_DeviceType = new System.Windows.Forms.Label();
            this.comboBox_DeviceType = new System.Windows.Forms.ComboBox();
            this.label_IP = new System.Windows.Forms.Label();
            this.textBox_IP = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_DeviceType
            // 
            this.label_DeviceType.AutoSize = true;
            this.label_DeviceType.Location = new System.Drawing.Point(20, 23);
            this.label_DeviceType.Name = "label_DeviceType";
            this.label_DeviceType.Size = new System.Drawing.Size(53, 12);
            this.label_DeviceType.TabIndex = 0;
            this.label_DeviceType.Text = "设备类型";
            // 
            // comboBox_DeviceType
            // 
            this.comboBox_DeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DeviceType.Items.AddRange(new object[] {
            "松下FP系列",
            "三菱FX系列",
            "台达DVP系列",
            "欧姆龙CP系列",
            "欧姆龙CJ系列",
            "三菱Q系列",
            "ModBus网关",
            "施耐德PLC系列",
            "西门子S7系列",
            "西门子S7系列P",
            "西门子S7系列M",
            "信捷XC系列",
            "基恩士KV系列",
            "丰炜VB系列",
            "光洋PLC系列",
            "欧姆龙CPM/CQM",
            "永宏FBs系列",
            "三菱A系列",
            "欧姆龙NT",
            "罗克韦尔AB",
            "LG产电LS",
            "通用电气GE",
            "富士电机FJ",
            "艾默生PLC",
            "安川PLC",
            "倍福PLC",
            "以太网协议网关",
            "三菱协议网关",
            "欧姆龙协议网关",
            "工业远程网关"});
            this.comboBox_DeviceType.Location = new System.Drawing.Point(90, 20);
            this.comboBox_DeviceType.Name = "comboBox_DeviceType";
            this.comboBox_DeviceType.Size = new System.Drawing.Size(160, 20);
            this.comboBox_DeviceType.TabIndex = 1;
            // 
            // label_IP
            // 
            this.label_IP.AutoSize = true;
            this.label_IP.Location = new System.Drawing.Point(20, 57);
            this.label_IP.Name = "label_IP";
            this.label_IP.Size = new System.Drawing.Size(41, 12);
            this.label_IP.TabIndex = 2;
            this.label_IP.Text = "IP地址";
            // 
            // textBox_IP
            // 
            this.textBox_IP.Location = new System.Drawing.Point(90, 54);
            this.textBox_IP.Name = "textBox_IP";
            this.textBox_IP.Size = new System.Drawing.Size(160, 21);
            this.textBox_IP.TabIndex = 3;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(60, 92);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "确定";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(150, 92);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Form_Appoint
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(280, 132);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_IP);
            this.Controls.Add(this.label_IP);
            this.Controls.Add(this.comboBox_DeviceType);
            this.Controls.Add(this.label_DeviceType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Appoint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "指定设备";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_DeviceType;
        private System.Windows.Forms.ComboBox comboBox_DeviceType;
        private System.Windows.Forms.Label label_IP;
        private System.Windows.Forms.TextBox textBox_IP;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
