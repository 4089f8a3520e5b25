namespace TorneNia
{
    partial class Form_Diagnose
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
            this.groupBox_Status = new System.Windows.Forms.GroupBox();
            this.label_Link = new System.Windows.Forms.Label();
            this.textBox_Link = new System.Windows.Forms.TextBox();
            this.label_Error = new System.Windows.Forms.Label();
            this.textBox_Error = new System.Windows.Forms.TextBox();
            this.label_ResponseTime = new System.Windows.Forms.Label();
            this.textBox_ResponseTime = new System.Windows.Forms.TextBox();
            this.label_Requests = new System.Windows.Forms.Label();
            this.textBox_Requests = new System.Windows.Forms.TextBox();
            this.label_Errors = new System.Windows.Forms.Label();
            this.textBox_Errors = new System.Windows.Forms.TextBox();
            this.label_Message = new System.Windows.Forms.Label();
            this.button_Monitor = new System.Windows.Forms.Button();
            this.groupBox_Status.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Status
            // 
            this.groupBox_Status.Controls.Add(this.label_Link);
            this.groupBox_Status.Controls.Add(this.textBox_Link);
            this.groupBox_Status.Controls.Add(this.label_Error);
            this.groupBox_Status.Controls.Add(this.textBox_Error);
            this.groupBox_Status.Controls.Add(this.label_ResponseTime);
            this.groupBox_Status.Controls.Add(this.textBox_ResponseTime);
            this.groupBox_Status.Controls.Add(this.label_Requests);
            this.groupBox_Status.Controls.Add(this.textBox_Requests);
            this.groupBox_Status.Controls.Add(this.label_Errors);
            this.groupBox_Status.Controls.Add(this.textBox_Errors);
            this.groupBox_Status.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Status.Name = "groupBox_Status";
            this.groupBox_Status.Size = new System.Drawing.Size(276, 176);
            this.groupBox_Status.TabIndex = 0;
            this.groupBox_Status.Text = "运行状态";
            // 
            // label_Link
            // 
            this.label_Link.AutoSize = true;
            this.label_Link.Location = new System.Drawing.Point(12, 26);
            this.label_Link.Name = "label_Link";
            this.label_Link.Size = new System.Drawing.Size(47, 12);
            this.label_Link.TabIndex = 1;
            this.label_Link.Text = "PLC连接";
            // 
            // textBox_Link
            // 
            this.textBox_Link.ReadOnly = true;
            this.textBox_Link.Location = new System.Drawing.Point(90, 22);
            this.textBox_Link.Name = "textBox_Link";
            this.textBox_Link.Size = new System.Drawing.Size(170, 21);
            this.textBox_Link.TabIndex = 2;
            // 
            // label_Error
            // 
            this.label_Error.AutoSize = true;
            this.label_Error.Location = new System.Drawing.Point(12, 56);
            this.label_Error.Name = "label_Error";
            this.label_Error.Size = new System.Drawing.Size(53, 12);
            this.label_Error.TabIndex = 3;
            this.label_Error.Text = "错误信息";
            // 
            // textBox_Error
            // 
            this.textBox_Error.ReadOnly = true;
            this.textBox_Error.Location = new System.Drawing.Point(90, 52);
            this.textBox_Error.Name = "textBox_Error";
            this.textBox_Error.Size = new System.Drawing.Size(170, 21);
            this.textBox_Error.TabIndex = 4;
            // 
            // label_ResponseTime
            // 
            this.label_ResponseTime.AutoSize = true;
            this.label_ResponseTime.Location = new System.Drawing.Point(12, 86);
            this.label_ResponseTime.Name = "label_ResponseTime";
            this.label_ResponseTime.Size = new System.Drawing.Size(53, 12);
            this.label_ResponseTime.TabIndex = 5;
            this.label_ResponseTime.Text = "响应时间";
            // 
            // textBox_ResponseTime
            // 
            this.textBox_ResponseTime.ReadOnly = true;
            this.textBox_ResponseTime.Location = new System.Drawing.Point(90, 82);
            this.textBox_ResponseTime.Name = "textBox_ResponseTime";
            this.textBox_ResponseTime.Size = new System.Drawing.Size(170, 21);
            this.textBox_ResponseTime.TabIndex = 6;
            // 
            // label_Requests
            // 
            this.label_Requests.AutoSize = true;
            this.label_Requests.Location = new System.Drawing.Point(12, 116);
            this.label_Requests.Name = "label_Requests";
            this.label_Requests.Size = new System.Drawing.Size(53, 12);
            this.label_Requests.TabIndex = 7;
            this.label_Requests.Text = "请求次数";
            // 
            // textBox_Requests
            // 
            this.textBox_Requests.ReadOnly = true;
            this.textBox_Requests.Location = new System.Drawing.Point(90, 112);
            this.textBox_Requests.Name = "textBox_Requests";
            this.textBox_Requests.Size = new System.Drawing.Size(170, 21);
            this.textBox_Requests.TabIndex = 8;
            // 
            // label_Errors
            // 
            this.label_Errors.AutoSize = true;
            this.label_Errors.Location = new System.Drawing.Point(12, 146);
            this.label_Errors.Name = "label_Errors";
            this.label_Errors.Size = new System.Drawing.Size(53, 12);
            this.label_Errors.TabIndex = 9;
            this.label_Errors.Text = "错误次数";
            // 
            // textBox_Errors
            // 
            this.textBox_Errors.ReadOnly = true;
            this.textBox_Errors.Location = new System.Drawing.Point(90, 142);
            this.textBox_Errors.Name = "textBox_Errors";
            this.textBox_Errors.Size = new System.Drawing.Size(170, 21);
            this.textBox_Errors.TabIndex = 10;
            // 
            // label_Message
            // 
            this.label_Message.AutoSize = true;
            this.label_Message.Location = new System.Drawing.Point(14, 205);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(0, 12);
            this.label_Message.TabIndex = 11;
            this.label_Message.Text = "";
            // 
            // button_Monitor
            // 
            this.button_Monitor.UseVisualStyleBackColor = true;
            this.button_Monitor.Location = new System.Drawing.Point(193, 199);
            this.button_Monitor.Name = "button_Monitor";
            this.button_Monitor.Size = new System.Drawing.Size(95, 25);
            this.button_Monitor.TabIndex = 12;
            this.button_Monitor.Text = "开始监控";
            this.button_Monitor.Click += new System.EventHandler(this.button_Monitor_Click);
            // 
            // Form_Diagnose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 236);
            this.Controls.Add(this.button_Monitor);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.groupBox_Status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Diagnose";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "运行诊断";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Diagnose_FormClosed);
            this.groupBox_Status.ResumeLayout(false);
            this.groupBox_Status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox_Status;
        private System.Windows.Forms.Label label_Link;
        private System.Windows.Forms.TextBox textBox_Link;
        private System.Windows.Forms.Label label_Error;
        private System.Windows.Forms.TextBox textBox_Error;
        private System.Windows.Forms.Label label_ResponseTime;
        private System.Windows.Forms.TextBox textBox_ResponseTime;
        private System.Windows.Forms.Label label_Requests;
        private System.Windows.Forms.TextBox textBox_Requests;
        private System.Windows.Forms.Label label_Errors;
        private System.Windows.Forms.TextBox textBox_Errors;
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.Button button_Monitor;
    }
}
