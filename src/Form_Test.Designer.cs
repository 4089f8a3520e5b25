namespace TorneNia
{
    partial class Form_Test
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
            this.label_IP = new System.Windows.Forms.Label();
            this.textBox_IP = new System.Windows.Forms.TextBox();
            this.label_Port = new System.Windows.Forms.Label();
            this.numericUpDown_Port = new System.Windows.Forms.NumericUpDown();
            this.label_Station = new System.Windows.Forms.Label();
            this.numericUpDown_Station = new System.Windows.Forms.NumericUpDown();
            this.label_StartAddr = new System.Windows.Forms.Label();
            this.numericUpDown_StartAddr = new System.Windows.Forms.NumericUpDown();
            this.label_Count = new System.Windows.Forms.Label();
            this.numericUpDown_Count = new System.Windows.Forms.NumericUpDown();
            this.button_Read = new System.Windows.Forms.Button();
            this.textBox_Result = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Station)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Count)).BeginInit();
            this.SuspendLayout();
            // 
            // label_IP
            // 
            this.label_IP.AutoSize = true;
            this.label_IP.Location = new System.Drawing.Point(14, 18);
            this.label_IP.Name = "label_IP";
            this.label_IP.Size = new System.Drawing.Size(41, 12);
            this.label_IP.TabIndex = 0;
            this.label_IP.Text = "IP地址";
            // 
            // textBox_IP
            // 
            this.textBox_IP.Location = new System.Drawing.Point(76, 15);
            this.textBox_IP.Name = "textBox_IP";
            this.textBox_IP.Size = new System.Drawing.Size(120, 21);
            this.textBox_IP.TabIndex = 1;
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new System.Drawing.Point(214, 18);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(29, 12);
            this.label_Port.TabIndex = 2;
            this.label_Port.Text = "端口";
            // 
            // numericUpDown_Port
            // 
            this.numericUpDown_Port.Location = new System.Drawing.Point(270, 15);
            this.numericUpDown_Port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_Port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Port.Name = "numericUpDown_Port";
            this.numericUpDown_Port.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Port.TabIndex = 3;
            this.numericUpDown_Port.Value = new decimal(new int[] {
            502,
            0,
            0,
            0});
            // 
            // label_Station
            // 
            this.label_Station.AutoSize = true;
            this.label_Station.Location = new System.Drawing.Point(14, 50);
            this.label_Station.Name = "label_Station";
            this.label_Station.Size = new System.Drawing.Size(29, 12);
            this.label_Station.TabIndex = 4;
            this.label_Station.Text = "站号";
            // 
            // numericUpDown_Station
            // 
            this.numericUpDown_Station.Location = new System.Drawing.Point(76, 47);
            this.numericUpDown_Station.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_Station.Name = "numericUpDown_Station";
            this.numericUpDown_Station.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_Station.TabIndex = 5;
            this.numericUpDown_Station.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_StartAddr
            // 
            this.label_StartAddr.AutoSize = true;
            this.label_StartAddr.Location = new System.Drawing.Point(214, 50);
            this.label_StartAddr.Name = "label_StartAddr";
            this.label_StartAddr.Size = new System.Drawing.Size(53, 12);
            this.label_StartAddr.TabIndex = 6;
            this.label_StartAddr.Text = "起始地址";
            // 
            // numericUpDown_StartAddr
            // 
            this.numericUpDown_StartAddr.Location = new System.Drawing.Point(270, 47);
            this.numericUpDown_StartAddr.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_StartAddr.Name = "numericUpDown_StartAddr";
            this.numericUpDown_StartAddr.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_StartAddr.TabIndex = 7;
            // 
            // label_Count
            // 
            this.label_Count.AutoSize = true;
            this.label_Count.Location = new System.Drawing.Point(14, 82);
            this.label_Count.Name = "label_Count";
            this.label_Count.Size = new System.Drawing.Size(29, 12);
            this.label_Count.TabIndex = 8;
            this.label_Count.Text = "数量";
            // 
            // numericUpDown_Count
            // 
            this.numericUpDown_Count.Location = new System.Drawing.Point(76, 79);
            this.numericUpDown_Count.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.numericUpDown_Count.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Count.Name = "numericUpDown_Count";
            this.numericUpDown_Count.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_Count.TabIndex = 9;
            this.numericUpDown_Count.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // button_Read
            // 
            this.button_Read.Location = new System.Drawing.Point(270, 77);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new System.Drawing.Size(80, 23);
            this.button_Read.TabIndex = 10;
            this.button_Read.Text = "读取";
            this.button_Read.UseVisualStyleBackColor = true;
            this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
            // 
            // textBox_Result
            // 
            this.textBox_Result.Location = new System.Drawing.Point(14, 112);
            this.textBox_Result.Multiline = true;
            this.textBox_Result.Name = "textBox_Result";
            this.textBox_Result.ReadOnly = true;
            this.textBox_Result.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Result.Size = new System.Drawing.Size(336, 200);
            this.textBox_Result.TabIndex = 11;
            // 
            // Form_Test
            // 
            this.AcceptButton = this.button_Read;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 326);
            this.Controls.Add(this.textBox_Result);
            this.Controls.Add(this.button_Read);
            this.Controls.Add(this.numericUpDown_Count);
            this.Controls.Add(this.label_Count);
            this.Controls.Add(this.numericUpDown_StartAddr);
            this.Controls.Add(this.label_StartAddr);
            this.Controls.Add(this.numericUpDown_Station);
            this.Controls.Add(this.label_Station);
            this.Controls.Add(this.numericUpDown_Port);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.textBox_IP);
            this.Controls.Add(this.label_IP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form_Test";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通讯测试";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Station)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Count)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_IP;
        private System.Windows.Forms.TextBox textBox_IP;
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port;
        private System.Windows.Forms.Label label_Station;
        private System.Windows.Forms.NumericUpDown numericUpDown_Station;
        private System.Windows.Forms.Label label_StartAddr;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartAddr;
        private System.Windows.Forms.Label label_Count;
        private System.Windows.Forms.NumericUpDown numericUpDown_Count;
        private System.Windows.Forms.Button button_Read;
        private System.Windows.Forms.TextBox textBox_Result;
    }
}
