namespace TorneNia
{
    partial class Form_FirmUp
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
            this.label_File = new System.Windows.Forms.Label();
            this.textBox_File = new System.Windows.Forms.TextBox();
            this.button_Browse = new System.Windows.Forms.Button();
            this.progressBar_FirmUp = new System.Windows.Forms.ProgressBar();
            this.label_Status = new System.Windows.Forms.Label();
            this.button_Start = new System.Windows.Forms.Button();
            this.openFileDialog_Firm = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label_File
            // 
            this.label_File.AutoSize = true;
            this.label_File.Location = new System.Drawing.Point(14, 20);
            this.label_File.Name = "label_File";
            this.label_File.Size = new System.Drawing.Size(53, 12);
            this.label_File.TabIndex = 0;
            this.label_File.Text = "固件文件";
            // 
            // textBox_File
            // 
            this.textBox_File.Location = new System.Drawing.Point(76, 17);
            this.textBox_File.Name = "textBox_File";
            this.textBox_File.ReadOnly = true;
            this.textBox_File.Size = new System.Drawing.Size(210, 21);
            this.textBox_File.TabIndex = 1;
            // 
            // button_Browse
            // 
            this.button_Browse.Location = new System.Drawing.Point(296, 15);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new System.Drawing.Size(60, 23);
            this.button_Browse.TabIndex = 2;
            this.button_Browse.Text = "浏览...";
            this.button_Browse.UseVisualStyleBackColor = true;
            this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
            // 
            // progressBar_FirmUp
            // 
            this.progressBar_FirmUp.Location = new System.Drawing.Point(14, 52);
            this.progressBar_FirmUp.Name = "progressBar_FirmUp";
            this.progressBar_FirmUp.Size = new System.Drawing.Size(342, 20);
            this.progressBar_FirmUp.TabIndex = 3;
            // 
            // label_Status
            // 
            this.label_Status.Location = new System.Drawing.Point(14, 82);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(342, 30);
            this.label_Status.TabIndex = 4;
            this.label_Status.Text = "请选择固件文件。";
            // 
            // button_Start
            // 
            this.button_Start.Location = new System.Drawing.Point(146, 118);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(80, 23);
            this.button_Start.TabIndex = 5;
            this.button_Start.Text = "开始更新";
            this.button_Start.UseVisualStyleBackColor = true;
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
            // 
            // openFileDialog_Firm
            // 
            this.openFileDialog_Firm.Filter = "固件文件|*.bin|所有文件|*.*";
            this.openFileDialog_Firm.Title = "选择固件文件";
            // 
            // Form_FirmUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 156);
            this.Controls.Add(this.button_Start);
            this.Controls.Add(this.label_Status);
            this.Controls.Add(this.progressBar_FirmUp);
            this.Controls.Add(this.button_Browse);
            this.Controls.Add(this.textBox_File);
            this.Controls.Add(this.label_File);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_FirmUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "固件更新";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FirmUp_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_File;
        private System.Windows.Forms.TextBox textBox_File;
        private System.Windows.Forms.Button button_Browse;
        private System.Windows.Forms.ProgressBar progressBar_FirmUp;
        private System.Windows.Forms.Label label_Status;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Firm;
    }
}
