namespace TorneNia
{
    partial class Form_WiFiStaList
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
            this.listView_Sta = new System.Windows.Forms.ListView();
            this.columnHeader_No = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_MAC = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_IP = new System.Windows.Forms.ColumnHeader();
            this.label_State = new System.Windows.Forms.Label();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView_Sta
            // 
            this.listView_Sta.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_No,
            this.columnHeader_MAC,
            this.columnHeader_IP});
            this.listView_Sta.FullRowSelect = true;
            this.listView_Sta.GridLines = true;
            this.listView_Sta.Location = new System.Drawing.Point(12, 12);
            this.listView_Sta.Name = "listView_Sta";
            this.listView_Sta.Size = new System.Drawing.Size(360, 200);
            this.listView_Sta.TabIndex = 0;
            this.listView_Sta.UseCompatibleStateImageBehavior = false;
            this.listView_Sta.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_No
            // 
            this.columnHeader_No.Text = "序号";
            this.columnHeader_No.Width = 50;
            // 
            // columnHeader_MAC
            // 
            this.columnHeader_MAC.Text = "MAC地址";
            this.columnHeader_MAC.Width = 150;
            // 
            // columnHeader_IP
            // 
            this.columnHeader_IP.Text = "IP地址";
            this.columnHeader_IP.Width = 130;
            // 
            // label_State
            // 
            this.label_State.AutoSize = true;
            this.label_State.Location = new System.Drawing.Point(12, 227);
            this.label_State.Name = "label_State";
            this.label_State.Size = new System.Drawing.Size(77, 12);
            this.label_State.TabIndex = 1;
            this.label_State.Text = "正在读取...";
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Location = new System.Drawing.Point(297, 222);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 23);
            this.button_Close.TabIndex = 2;
            this.button_Close.Text = "关闭";
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // Form_WiFiStaList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(384, 257);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.label_State);
            this.Controls.Add(this.listView_Sta);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_WiFiStaList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "热点已连接的站点";
            this.Load += new System.EventHandler(this.Form_WiFiStaList_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_WiFiStaList_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listView_Sta;
        private System.Windows.Forms.ColumnHeader columnHeader_No;
        private System.Windows.Forms.ColumnHeader columnHeader_MAC;
        private System.Windows.Forms.ColumnHeader columnHeader_IP;
        private System.Windows.Forms.Label label_State;
        private System.Windows.Forms.Button button_Close;
    }
}
