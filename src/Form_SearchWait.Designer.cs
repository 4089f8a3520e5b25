namespace TorneNia
{
    partial class Form_SearchWait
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
            this.label_Wait = new System.Windows.Forms.Label();
            this.progressBar_Wait = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // label_Wait
            // 
            this.label_Wait.AutoSize = true;
            this.label_Wait.Location = new System.Drawing.Point(24, 20);
            this.label_Wait.Name = "label_Wait";
            this.label_Wait.Size = new System.Drawing.Size(200, 12);
            this.label_Wait.TabIndex = 0;
            this.label_Wait.Text = "正在全局搜索设备，请稍候...";
            // 
            // progressBar_Wait
            // 
            this.progressBar_Wait.Location = new System.Drawing.Point(24, 44);
            this.progressBar_Wait.Name = "progressBar_Wait";
            this.progressBar_Wait.Size = new System.Drawing.Size(260, 18);
            this.progressBar_Wait.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar_Wait.TabIndex = 1;
            // 
            // Form_SearchWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 84);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar_Wait);
            this.Controls.Add(this.label_Wait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form_SearchWait";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "全局搜索";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Wait;
        private System.Windows.Forms.ProgressBar progressBar_Wait;
    }
}
