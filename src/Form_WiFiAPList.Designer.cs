namespace TorneNia
{
    partial class Form_WiFiAPList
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
            this.listView_AP = new System.Windows.Forms.ListView();
            this.columnHeader_SSID = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Signal = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_AES = new System.Windows.Forms.ColumnHeader();
            this.label_State = new System.Windows.Forms.Label();
            this.label_Password = new System.Windows.Forms.Label();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView_AP
            // 
            this.listView_AP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_SSID,
            this.columnHeader_Signal,
            this.columnHeader_AES});
            this.listView_AP.FullRowSelect = true;
            this.listView_AP.GridLines = true;
            this.listView_AP.HideSelection = false;
            this.listView_AP.Location = new System.Drawing.Point(12, 12);
            this.listView_AP.MultiSelect = false;
            this.listView_AP.Name = "listView_AP";
            this.listView_AP.Size = new System.Drawing.Size(380, 200);
            this.listView_AP.TabIndex = 0;
            this.listView_AP.UseCompatibleStateImageBehavior = false;
            this.listView_AP.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_SSID
            // 
            this.columnHeader_SSID.Text = "热点名称";
            this.columnHeader_SSID.Width = 180;
            // 
            // columnHeader_Signal
            // 
            this.columnHeader_Signal.Text = "信号强度";
            this.columnHeader_Signal.Width = 80;
            // 
            // columnHeader_AES
            // 
            this.columnHeader_AES.Text = "加密方式";
            this.columnHeader_AES.Width = 100;
            // 
            // label_State
            // 
            this.label_State.AutoSize = true;
            this.label_State.Location = new System.Drawing.Point(12, 222);
            this.label_State.Name = "label_State";
            this.label_State.Size = new System.Drawing.Size(77, 12);
            this.label_State.TabIndex = 1;
            this.label_State.Text = "正在扫描...";
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Location = new System.Drawing.Point(12, 250);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(29, 12);
            this.label_Password.TabIndex = 2;
            this.label_Password.Text = "密码";
            // 
            // textBox_Password
            // 
            this.textBox_Password.Location = new System.Drawing.Point(60, 247);
            this.textBox_Password.MaxLength = 64;
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.Size = new System.Drawing.Size(170, 21);
            this.textBox_Password.TabIndex = 3;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(236, 245);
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
            this.button_Cancel.Location = new System.Drawing.Point(317, 245);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Form_WiFiAPList
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(404, 282);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_Password);
            this.Controls.Add(this.label_Password);
            this.Controls.Add(this.label_State);
            this.Controls.Add(this.listView_AP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_WiFiAPList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "扫描热点";
            this.Load += new System.EventHandler(this.Form_WiFiAPList_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_WiFiAPList_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listView_AP;
        private System.Windows.Forms.ColumnHeader columnHeader_SSID;
        private System.Windows.Forms.ColumnHeader columnHeader_Signal;
        private System.Windows.Forms.ColumnHeader columnHeader_AES;
        private System.Windows.Forms.Label label_State;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.TextBox textBox_Password;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
