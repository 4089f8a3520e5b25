namespace TorneNia
{
    partial class Form_SetIP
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
            this.label_ID = new System.Windows.Forms.Label();
            this.textBox_ID = new System.Windows.Forms.TextBox();
            this.label_IP = new System.Windows.Forms.Label();
            this.textBox_IP = new System.Windows.Forms.TextBox();
            this.label_Mask = new System.Windows.Forms.Label();
            this.textBox_Mask = new System.Windows.Forms.TextBox();
            this.label_Gateway = new System.Windows.Forms.Label();
            this.textBox_Gateway = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_ID
            // 
            this.label_ID.AutoSize = true;
            this.label_ID.Location = new System.Drawing.Point(20, 23);
            this.label_ID.Name = "label_ID";
            this.label_ID.Size = new System.Drawing.Size(41, 12);
            this.label_ID.TabIndex = 0;
            this.label_ID.Text = "唯一ID";
            // 
            // textBox_ID
            // 
            this.textBox_ID.Location = new System.Drawing.Point(90, 20);
            this.textBox_ID.Name = "textBox_ID";
            this.textBox_ID.ReadOnly = true;
            this.textBox_ID.Size = new System.Drawing.Size(160, 21);
            this.textBox_ID.TabIndex = 1;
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
            // label_Mask
            // 
            this.label_Mask.AutoSize = true;
            this.label_Mask.Location = new System.Drawing.Point(20, 91);
            this.label_Mask.Name = "label_Mask";
            this.label_Mask.Size = new System.Drawing.Size(53, 12);
            this.label_Mask.TabIndex = 4;
            this.label_Mask.Text = "子网掩码";
            // 
            // textBox_Mask
            // 
            this.textBox_Mask.Location = new System.Drawing.Point(90, 88);
            this.textBox_Mask.Name = "textBox_Mask";
            this.textBox_Mask.Size = new System.Drawing.Size(160, 21);
            this.textBox_Mask.TabIndex = 5;
            // 
            // label_Gateway
            // 
            this.label_Gateway.AutoSize = true;
            this.label_Gateway.Location = new System.Drawing.Point(20, 125);
            this.label_Gateway.Name = "label_Gateway";
            this.label_Gateway.Size = new System.Drawing.Size(29, 12);
            this.label_Gateway.TabIndex = 6;
            this.label_Gateway.Text = "网关";
            // 
            // textBox_Gateway
            // 
            this.textBox_Gateway.Location = new System.Drawing.Point(90, 122);
            this.textBox_Gateway.Name = "textBox_Gateway";
            this.textBox_Gateway.Size = new System.Drawing.Size(160, 21);
            this.textBox_Gateway.TabIndex = 7;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(60, 160);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 8;
            this.button_OK.Text = "确定";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(150, 160);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 9;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Form_SetIP
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(280, 200);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_Gateway);
            this.Controls.Add(this.label_Gateway);
            this.Controls.Add(this.textBox_Mask);
            this.Controls.Add(this.label_Mask);
            this.Controls.Add(this.textBox_IP);
            this.Controls.Add(this.label_IP);
            this.Controls.Add(this.textBox_ID);
            this.Controls.Add(this.label_ID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SetIP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置IP地址";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_SetIP_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_ID;
        private System.Windows.Forms.TextBox textBox_ID;
        private System.Windows.Forms.Label label_IP;
        private System.Windows.Forms.TextBox textBox_IP;
        private System.Windows.Forms.Label label_Mask;
        private System.Windows.Forms.TextBox textBox_Mask;
        private System.Windows.Forms.Label label_Gateway;
        private System.Windows.Forms.TextBox textBox_Gateway;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
