namespace WindowsFormsApplication1
{
    partial class SelectTestItem
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Version_Checksum = new System.Windows.Forms.CheckBox();
            this.DipSwitch = new System.Windows.Forms.CheckBox();
            this.Button = new System.Windows.Forms.CheckBox();
            this.Sensor = new System.Windows.Forms.CheckBox();
            this.LED = new System.Windows.Forms.CheckBox();
            this.SD_Card_Format = new System.Windows.Forms.CheckBox();
            this.RTC = new System.Windows.Forms.CheckBox();
            this.Uart = new System.Windows.Forms.CheckBox();
            this.Print_Test = new System.Windows.Forms.CheckBox();
            this.SerialNumber = new System.Windows.Forms.CheckBox();
            this.Select_All = new AutoSizeButton.AutoSizeButton();
            this.Select_None = new AutoSizeButton.AutoSizeButton();
            this.Submit = new AutoSizeButton.AutoSizeButton();
            this.autoLocationXPanel1 = new AutoLocationXPanel.AutoLocationXPanel();
            this.autoLocationYPanel1 = new CustomControl.AutoLocationYPanel();
            this.AD_Value = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.autoLocationXPanel1.SuspendLayout();
            this.autoLocationYPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Version_Checksum
            // 
            this.Version_Checksum.AutoSize = true;
            this.Version_Checksum.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Version_Checksum.ForeColor = System.Drawing.Color.Blue;
            this.Version_Checksum.Location = new System.Drawing.Point(0, 42);
            this.Version_Checksum.Name = "Version_Checksum";
            this.Version_Checksum.Size = new System.Drawing.Size(169, 23);
            this.Version_Checksum.TabIndex = 0;
            this.Version_Checksum.Tag = "1";
            this.Version_Checksum.Text = "Version and Checksum";
            this.Version_Checksum.UseVisualStyleBackColor = true;
            // 
            // DipSwitch
            // 
            this.DipSwitch.AutoSize = true;
            this.DipSwitch.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DipSwitch.ForeColor = System.Drawing.Color.Blue;
            this.DipSwitch.Location = new System.Drawing.Point(0, 70);
            this.DipSwitch.Name = "DipSwitch";
            this.DipSwitch.Size = new System.Drawing.Size(91, 23);
            this.DipSwitch.TabIndex = 1;
            this.DipSwitch.Tag = "2";
            this.DipSwitch.Text = "DipSwitch";
            this.DipSwitch.UseVisualStyleBackColor = true;
            // 
            // Button
            // 
            this.Button.AutoSize = true;
            this.Button.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button.ForeColor = System.Drawing.Color.Blue;
            this.Button.Location = new System.Drawing.Point(0, 98);
            this.Button.Name = "Button";
            this.Button.Size = new System.Drawing.Size(68, 23);
            this.Button.TabIndex = 2;
            this.Button.Tag = "3";
            this.Button.Text = "Button";
            this.Button.UseVisualStyleBackColor = true;
            // 
            // Sensor
            // 
            this.Sensor.AutoSize = true;
            this.Sensor.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Sensor.ForeColor = System.Drawing.Color.Blue;
            this.Sensor.Location = new System.Drawing.Point(0, 126);
            this.Sensor.Name = "Sensor";
            this.Sensor.Size = new System.Drawing.Size(70, 23);
            this.Sensor.TabIndex = 3;
            this.Sensor.Tag = "4";
            this.Sensor.Text = "Sensor";
            this.Sensor.UseVisualStyleBackColor = true;
            // 
            // LED
            // 
            this.LED.AutoSize = true;
            this.LED.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LED.ForeColor = System.Drawing.Color.Blue;
            this.LED.Location = new System.Drawing.Point(0, 154);
            this.LED.Name = "LED";
            this.LED.Size = new System.Drawing.Size(57, 23);
            this.LED.TabIndex = 4;
            this.LED.Tag = "5";
            this.LED.Text = "LED";
            this.LED.UseVisualStyleBackColor = true;
            // 
            // SD_Card_Format
            // 
            this.SD_Card_Format.AutoSize = true;
            this.SD_Card_Format.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SD_Card_Format.ForeColor = System.Drawing.Color.Blue;
            this.SD_Card_Format.Location = new System.Drawing.Point(0, 210);
            this.SD_Card_Format.Name = "SD_Card_Format";
            this.SD_Card_Format.Size = new System.Drawing.Size(139, 23);
            this.SD_Card_Format.TabIndex = 5;
            this.SD_Card_Format.Tag = "7";
            this.SD_Card_Format.Text = "SD_Card_Format";
            this.SD_Card_Format.UseVisualStyleBackColor = true;
            // 
            // RTC
            // 
            this.RTC.AutoSize = true;
            this.RTC.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RTC.ForeColor = System.Drawing.Color.Blue;
            this.RTC.Location = new System.Drawing.Point(0, 238);
            this.RTC.Name = "RTC";
            this.RTC.Size = new System.Drawing.Size(58, 23);
            this.RTC.TabIndex = 6;
            this.RTC.Tag = "8";
            this.RTC.Text = "RTC";
            this.RTC.UseVisualStyleBackColor = true;
            // 
            // Uart
            // 
            this.Uart.AutoSize = true;
            this.Uart.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Uart.ForeColor = System.Drawing.Color.Blue;
            this.Uart.Location = new System.Drawing.Point(0, 266);
            this.Uart.Name = "Uart";
            this.Uart.Size = new System.Drawing.Size(55, 23);
            this.Uart.TabIndex = 7;
            this.Uart.Tag = "9";
            this.Uart.Text = "Uart";
            this.Uart.UseVisualStyleBackColor = true;
            // 
            // Print_Test
            // 
            this.Print_Test.AutoSize = true;
            this.Print_Test.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Print_Test.ForeColor = System.Drawing.Color.Blue;
            this.Print_Test.Location = new System.Drawing.Point(0, 294);
            this.Print_Test.Name = "Print_Test";
            this.Print_Test.Size = new System.Drawing.Size(90, 23);
            this.Print_Test.TabIndex = 8;
            this.Print_Test.Tag = "11";
            this.Print_Test.Text = "Print_Test";
            this.Print_Test.UseVisualStyleBackColor = true;
            // 
            // SerialNumber
            // 
            this.SerialNumber.AutoSize = true;
            this.SerialNumber.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SerialNumber.ForeColor = System.Drawing.Color.Blue;
            this.SerialNumber.Location = new System.Drawing.Point(0, 322);
            this.SerialNumber.Name = "SerialNumber";
            this.SerialNumber.Size = new System.Drawing.Size(112, 23);
            this.SerialNumber.TabIndex = 9;
            this.SerialNumber.Tag = "10";
            this.SerialNumber.Text = "SerialNumber";
            this.SerialNumber.UseVisualStyleBackColor = true;
            // 
            // Select_All
            // 
            this.Select_All.Location = new System.Drawing.Point(0, 0);
            this.Select_All.Name = "Select_All";
            this.Select_All.Size = new System.Drawing.Size(64, 27);
            this.Select_All.TabIndex = 11;
            this.Select_All.Tag = "0";
            this.Select_All.Text = "Select All";
            this.Select_All.UseVisualStyleBackColor = true;
            this.Select_All.xPlus = 15;
            this.Select_All.yPlus = 15;
            this.Select_All.Click += new System.EventHandler(this.Select_All_Click);
            // 
            // Select_None
            // 
            this.Select_None.Location = new System.Drawing.Point(74, 0);
            this.Select_None.Name = "Select_None";
            this.Select_None.Size = new System.Drawing.Size(75, 27);
            this.Select_None.TabIndex = 12;
            this.Select_None.Tag = "1";
            this.Select_None.Text = "Select None";
            this.Select_None.UseVisualStyleBackColor = true;
            this.Select_None.xPlus = 15;
            this.Select_None.yPlus = 15;
            this.Select_None.Click += new System.EventHandler(this.Select_None_Click);
            // 
            // Submit
            // 
            this.Submit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Submit.Location = new System.Drawing.Point(0, 365);
            this.Submit.Name = "Submit";
            this.Submit.Size = new System.Drawing.Size(88, 32);
            this.Submit.TabIndex = 13;
            this.Submit.Tag = "13";
            this.Submit.Text = "Submit";
            this.Submit.UseVisualStyleBackColor = true;
            this.Submit.xPlus = 50;
            this.Submit.yPlus = 20;
            this.Submit.Click += new System.EventHandler(this.Submit_Click);
            // 
            // autoLocationXPanel1
            // 
            this.autoLocationXPanel1.Controls.Add(this.Select_All);
            this.autoLocationXPanel1.Controls.Add(this.Select_None);
            this.autoLocationXPanel1.Location = new System.Drawing.Point(0, 0);
            this.autoLocationXPanel1.LocationX_Gap = 10;
            this.autoLocationXPanel1.LocationY_Gap = 0;
            this.autoLocationXPanel1.MinimumSize = new System.Drawing.Size(20, 20);
            this.autoLocationXPanel1.Name = "autoLocationXPanel1";
            this.autoLocationXPanel1.Size = new System.Drawing.Size(169, 37);
            this.autoLocationXPanel1.TabIndex = 14;
            this.autoLocationXPanel1.Tag = "0";
            this.autoLocationXPanel1.XY_Add = 10;
            // 
            // autoLocationYPanel1
            // 
            this.autoLocationYPanel1.AutoScroll = true;
            this.autoLocationYPanel1.Controls.Add(this.AD_Value);
            this.autoLocationYPanel1.Controls.Add(this.panel1);
            this.autoLocationYPanel1.Controls.Add(this.SerialNumber);
            this.autoLocationYPanel1.Controls.Add(this.Submit);
            this.autoLocationYPanel1.Controls.Add(this.autoLocationXPanel1);
            this.autoLocationYPanel1.Controls.Add(this.Version_Checksum);
            this.autoLocationYPanel1.Controls.Add(this.Print_Test);
            this.autoLocationYPanel1.Controls.Add(this.DipSwitch);
            this.autoLocationYPanel1.Controls.Add(this.Uart);
            this.autoLocationYPanel1.Controls.Add(this.Button);
            this.autoLocationYPanel1.Controls.Add(this.RTC);
            this.autoLocationYPanel1.Controls.Add(this.Sensor);
            this.autoLocationYPanel1.Controls.Add(this.SD_Card_Format);
            this.autoLocationYPanel1.Controls.Add(this.LED);
            this.autoLocationYPanel1.Location = new System.Drawing.Point(12, 12);
            this.autoLocationYPanel1.LocationX_Gap = 0;
            this.autoLocationYPanel1.LocationY_Gap = 5;
            this.autoLocationYPanel1.MinimumSize = new System.Drawing.Size(20, 20);
            this.autoLocationYPanel1.Name = "autoLocationYPanel1";
            this.autoLocationYPanel1.Size = new System.Drawing.Size(171, 404);
            this.autoLocationYPanel1.TabIndex = 15;
            this.autoLocationYPanel1.XY_Add = 2;
            // 
            // AD_Value
            // 
            this.AD_Value.AutoSize = true;
            this.AD_Value.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AD_Value.ForeColor = System.Drawing.Color.Blue;
            this.AD_Value.Location = new System.Drawing.Point(0, 182);
            this.AD_Value.Name = "AD_Value";
            this.AD_Value.Size = new System.Drawing.Size(89, 23);
            this.AD_Value.TabIndex = 6;
            this.AD_Value.Tag = "6";
            this.AD_Value.Text = "AD Value";
            this.AD_Value.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 350);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(115, 10);
            this.panel1.TabIndex = 15;
            this.panel1.Tag = "12";
            // 
            // SelectTestItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(185, 447);
            this.Controls.Add(this.autoLocationYPanel1);
            this.Name = "SelectTestItem";
            this.Text = "Select test item";
            this.Load += new System.EventHandler(this.SelectTestItem_Load);
            this.autoLocationXPanel1.ResumeLayout(false);
            this.autoLocationYPanel1.ResumeLayout(false);
            this.autoLocationYPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox Version_Checksum;
        private System.Windows.Forms.CheckBox DipSwitch;
        private System.Windows.Forms.CheckBox Button;
        private System.Windows.Forms.CheckBox Sensor;
        private System.Windows.Forms.CheckBox LED;
        private System.Windows.Forms.CheckBox SD_Card_Format;
        private System.Windows.Forms.CheckBox RTC;
        private System.Windows.Forms.CheckBox Uart;
        private System.Windows.Forms.CheckBox Print_Test;
        private System.Windows.Forms.CheckBox SerialNumber;
        private AutoLocationXPanel.AutoLocationXPanel autoLocationXPanel1;
        private CustomControl.AutoLocationYPanel autoLocationYPanel1;
        private AutoSizeButton.AutoSizeButton Select_All;
        private AutoSizeButton.AutoSizeButton Select_None;
        private AutoSizeButton.AutoSizeButton Submit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox AD_Value;
    }
}
