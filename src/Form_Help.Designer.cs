namespace TorneNia
{
    partial class Form_Help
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
            this.label_Company = new System.Windows.Forms.Label();
            this.label_Program = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Company
            // 
            this.label_Company.AutoSize = true;
            this.label_Company.Location = new System.Drawing.Point(24, 24);
            this.label_Company.Name = "label_Company";
            this.label_Company.Size = new System.Drawing.Size(77, 12);
            this.label_Company.TabIndex = 0;
            this.label_Company.Text = "示例网络科技";
            // 
            // label_Program
            // 
            this.label_Program.AutoSize = true;
            this.label_Program.Location = new System.Drawing.Point(24, 52);
            this.label_Program.Name = "label_Program";
            this.label_Program.Size = new System.Drawing.Size(305, 12);
            this.label_Program.TabIndex = 1;
            this.label_Program.Text = "PLCNET模块配置和诊断工具---PLCNET V8.0.2.1_Build1";
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(140, 88);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "确定";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // Form_Help
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_OK;
            this.ClientSize = new System.Drawing.Size(354, 126);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_Program);
            this.Controls.Add(this.label_Company);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Help";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "联系我们";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Company;
        private System.Windows.Forms.Label label_Program;
        private System.Windows.Forms.Button button_OK;
    }
}
