namespace WindowsFormsApplication1
{
    partial class Serial_Number
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SerialNum_Read = new AutoSizeButton.AutoSizeButton();
            this.SerialNum_Write = new AutoSizeButton.AutoSizeButton();
            this.SerialNum_Write_textBox = new System.Windows.Forms.TextBox();
            this.SerialNum_Read_textBox = new System.Windows.Forms.TextBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // SerialNum_Read
            // 
            this.SerialNum_Read.Location = new System.Drawing.Point(294, 86);
            this.SerialNum_Read.Name = "SerialNum_Read";
            this.SerialNum_Read.Size = new System.Drawing.Size(44, 27);
            this.SerialNum_Read.TabIndex = 0;
            this.SerialNum_Read.Text = "Read";
            this.SerialNum_Read.UseVisualStyleBackColor = true;
            this.SerialNum_Read.xPlus = 15;
            this.SerialNum_Read.yPlus = 15;
            this.SerialNum_Read.Click += new System.EventHandler(this.SerialNum_Read_Click);
            // 
            // SerialNum_Write
            // 
            this.SerialNum_Write.Enabled = false;
            this.SerialNum_Write.Location = new System.Drawing.Point(294, 25);
            this.SerialNum_Write.Name = "SerialNum_Write";
            this.SerialNum_Write.Size = new System.Drawing.Size(46, 27);
            this.SerialNum_Write.TabIndex = 1;
            this.SerialNum_Write.Text = "Write";
            this.SerialNum_Write.UseVisualStyleBackColor = true;
            this.SerialNum_Write.xPlus = 15;
            this.SerialNum_Write.yPlus = 15;
            this.SerialNum_Write.Click += new System.EventHandler(this.SerialNum_Write_Click);
            // 
            // SerialNum_Write_textBox
            // 
            this.SerialNum_Write_textBox.Location = new System.Drawing.Point(35, 29);
            this.SerialNum_Write_textBox.MaxLength = 12;
            this.SerialNum_Write_textBox.Name = "SerialNum_Write_textBox";
            this.SerialNum_Write_textBox.Size = new System.Drawing.Size(222, 22);
            this.SerialNum_Write_textBox.TabIndex = 2;
            this.SerialNum_Write_textBox.TextChanged += new System.EventHandler(this.SerialNum_Write_textBox_TextChanged);
            // 
            // SerialNum_Read_textBox
            // 
            this.SerialNum_Read_textBox.Location = new System.Drawing.Point(35, 90);
            this.SerialNum_Read_textBox.Name = "SerialNum_Read_textBox";
            this.SerialNum_Read_textBox.ReadOnly = true;
            this.SerialNum_Read_textBox.Size = new System.Drawing.Size(222, 22);
            this.SerialNum_Read_textBox.TabIndex = 3;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Serial_Number
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(383, 143);
            this.Controls.Add(this.SerialNum_Read_textBox);
            this.Controls.Add(this.SerialNum_Write_textBox);
            this.Controls.Add(this.SerialNum_Write);
            this.Controls.Add(this.SerialNum_Read);
            this.Name = "Serial_Number";
            this.Text = "Serial Number";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Serial_Number_FormClosed);
            this.Load += new System.EventHandler(this.Serial_Number_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private AutoSizeButton.AutoSizeButton SerialNum_Read;
        private AutoSizeButton.AutoSizeButton SerialNum_Write;
        private System.Windows.Forms.TextBox SerialNum_Write_textBox;
        private System.Windows.Forms.TextBox SerialNum_Read_textBox;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
    }
}
