namespace WindowsFormsApplication1
{
    partial class Form1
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.richTextBox3 = new System.Windows.Forms.RichTextBox();
            this.radioButton_ICT = new System.Windows.Forms.RadioButton();
            this.radioButton_ALL = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_PTR_Name = new System.Windows.Forms.TextBox();
            this.textBox_Drv_Name = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_Shared = new System.Windows.Forms.TextBox();
            this.label_Shared = new System.Windows.Forms.Label();
            this.radioButton_Enable = new System.Windows.Forms.RadioButton();
            this.radioButton_Disable = new System.Windows.Forms.RadioButton();
            this.textBox_PortNumber = new System.Windows.Forms.TextBox();
            this.label_PortNumber = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.button_AddPrinter = new System.Windows.Forms.Button();
            this.button_PrinterScan = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBox_model = new System.Windows.Forms.TextBox();
            this.textBox_chksum = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_port = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.button_DelPrinter = new System.Windows.Forms.Button();
            this.label_BR = new System.Windows.Forms.Label();
            this.textBox_BR = new System.Windows.Forms.TextBox();
            this.textBox_OsVersion = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_Bit = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.button4 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button5 = new System.Windows.Forms.Button();
            this.refresh = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.button_DeletePort = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(12, 258);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(61, 20);
            this.comboBox1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(518, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(97, 22);
            this.button1.TabIndex = 1;
            this.button1.Text = "Open";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.Location = new System.Drawing.Point(444, 55);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(171, 417);
            this.richTextBox1.TabIndex = 3;
            this.richTextBox1.Text = "";
            this.richTextBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox1_MouseDoubleClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(910, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(129, 19);
            this.label2.TabIndex = 32;
            this.label2.Text = "Installed Printers:";
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = System.Drawing.Color.White;
            this.richTextBox2.Location = new System.Drawing.Point(909, 47);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(141, 218);
            this.richTextBox2.TabIndex = 33;
            this.richTextBox2.Text = "";
            this.richTextBox2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox2_MouseDoubleClick);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(629, 147);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(70, 45);
            this.button2.TabIndex = 34;
            this.button2.Text = "Set Print Port";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // richTextBox3
            // 
            this.richTextBox3.BackColor = System.Drawing.Color.White;
            this.richTextBox3.Location = new System.Drawing.Point(631, 28);
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.ReadOnly = true;
            this.richTextBox3.Size = new System.Drawing.Size(182, 84);
            this.richTextBox3.TabIndex = 35;
            this.richTextBox3.Text = "";
            this.richTextBox3.TextChanged += new System.EventHandler(this.richTextBox3_TextChanged);
            // 
            // radioButton_ICT
            // 
            this.radioButton_ICT.AutoSize = true;
            this.radioButton_ICT.Checked = true;
            this.radioButton_ICT.Location = new System.Drawing.Point(4, 14);
            this.radioButton_ICT.Name = "radioButton_ICT";
            this.radioButton_ICT.Size = new System.Drawing.Size(72, 16);
            this.radioButton_ICT.TabIndex = 36;
            this.radioButton_ICT.TabStop = true;
            this.radioButton_ICT.Text = "ICT Series";
            this.radioButton_ICT.UseVisualStyleBackColor = true;
            this.radioButton_ICT.Click += new System.EventHandler(this.radioButton_ICT_Click);
            // 
            // radioButton_ALL
            // 
            this.radioButton_ALL.AutoSize = true;
            this.radioButton_ALL.Location = new System.Drawing.Point(82, 13);
            this.radioButton_ALL.Name = "radioButton_ALL";
            this.radioButton_ALL.Size = new System.Drawing.Size(45, 16);
            this.radioButton_ALL.TabIndex = 37;
            this.radioButton_ALL.Text = "ALL";
            this.radioButton_ALL.UseVisualStyleBackColor = true;
            this.radioButton_ALL.Click += new System.EventHandler(this.radioButton_ALL_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.Location = new System.Drawing.Point(125, 259);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 16);
            this.label3.TabIndex = 39;
            this.label3.Text = "Printer Status: ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(125, 286);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 15);
            this.label4.TabIndex = 40;
            this.label4.Text = "Printer Name ";
            // 
            // textBox_PTR_Name
            // 
            this.textBox_PTR_Name.Location = new System.Drawing.Point(215, 283);
            this.textBox_PTR_Name.Name = "textBox_PTR_Name";
            this.textBox_PTR_Name.ReadOnly = true;
            this.textBox_PTR_Name.Size = new System.Drawing.Size(80, 22);
            this.textBox_PTR_Name.TabIndex = 41;
            // 
            // textBox_Drv_Name
            // 
            this.textBox_Drv_Name.Location = new System.Drawing.Point(215, 311);
            this.textBox_Drv_Name.Name = "textBox_Drv_Name";
            this.textBox_Drv_Name.ReadOnly = true;
            this.textBox_Drv_Name.Size = new System.Drawing.Size(80, 22);
            this.textBox_Drv_Name.TabIndex = 43;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(125, 314);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 15);
            this.label5.TabIndex = 42;
            this.label5.Text = "Driver Name ";
            // 
            // textBox_Shared
            // 
            this.textBox_Shared.Location = new System.Drawing.Point(716, 216);
            this.textBox_Shared.Name = "textBox_Shared";
            this.textBox_Shared.ReadOnly = true;
            this.textBox_Shared.Size = new System.Drawing.Size(56, 22);
            this.textBox_Shared.TabIndex = 45;
            // 
            // label_Shared
            // 
            this.label_Shared.AutoSize = true;
            this.label_Shared.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Shared.Location = new System.Drawing.Point(626, 219);
            this.label_Shared.Name = "label_Shared";
            this.label_Shared.Size = new System.Drawing.Size(81, 15);
            this.label_Shared.TabIndex = 44;
            this.label_Shared.Text = "Shared Ststus";
            // 
            // radioButton_Enable
            // 
            this.radioButton_Enable.AutoSize = true;
            this.radioButton_Enable.Location = new System.Drawing.Point(64, 13);
            this.radioButton_Enable.Name = "radioButton_Enable";
            this.radioButton_Enable.Size = new System.Drawing.Size(55, 16);
            this.radioButton_Enable.TabIndex = 47;
            this.radioButton_Enable.Text = "Enable";
            this.radioButton_Enable.UseVisualStyleBackColor = true;
            this.radioButton_Enable.Click += new System.EventHandler(this.radioButton_Enable_Click);
            // 
            // radioButton_Disable
            // 
            this.radioButton_Disable.AutoSize = true;
            this.radioButton_Disable.Checked = true;
            this.radioButton_Disable.Location = new System.Drawing.Point(6, 13);
            this.radioButton_Disable.Name = "radioButton_Disable";
            this.radioButton_Disable.Size = new System.Drawing.Size(57, 16);
            this.radioButton_Disable.TabIndex = 46;
            this.radioButton_Disable.TabStop = true;
            this.radioButton_Disable.Text = "Disable";
            this.radioButton_Disable.UseVisualStyleBackColor = true;
            this.radioButton_Disable.Click += new System.EventHandler(this.radioButton_Disable_Click);
            // 
            // textBox_PortNumber
            // 
            this.textBox_PortNumber.Location = new System.Drawing.Point(215, 338);
            this.textBox_PortNumber.Name = "textBox_PortNumber";
            this.textBox_PortNumber.ReadOnly = true;
            this.textBox_PortNumber.Size = new System.Drawing.Size(80, 22);
            this.textBox_PortNumber.TabIndex = 49;
            // 
            // label_PortNumber
            // 
            this.label_PortNumber.AutoSize = true;
            this.label_PortNumber.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_PortNumber.Location = new System.Drawing.Point(125, 341);
            this.label_PortNumber.Name = "label_PortNumber";
            this.label_PortNumber.Size = new System.Drawing.Size(93, 15);
            this.label_PortNumber.TabIndex = 48;
            this.label_PortNumber.Text = "Connected Port ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton_Disable);
            this.groupBox2.Controls.Add(this.radioButton_Enable);
            this.groupBox2.Location = new System.Drawing.Point(778, 206);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(120, 35);
            this.groupBox2.TabIndex = 56;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;
            // 
            // comboBox2
            // 
            this.comboBox2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(12, 306);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(91, 23);
            this.comboBox2.TabIndex = 58;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(9, 288);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(94, 15);
            this.label8.TabIndex = 59;
            this.label8.Text = "ICT Printer List :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(628, 129);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 15);
            this.label6.TabIndex = 60;
            this.label6.Text = "Printer Setting ";
            this.label6.Visible = false;
            // 
            // button_AddPrinter
            // 
            this.button_AddPrinter.Location = new System.Drawing.Point(714, 147);
            this.button_AddPrinter.Name = "button_AddPrinter";
            this.button_AddPrinter.Size = new System.Drawing.Size(70, 45);
            this.button_AddPrinter.TabIndex = 61;
            this.button_AddPrinter.Text = "Add New Printer";
            this.button_AddPrinter.UseVisualStyleBackColor = true;
            this.button_AddPrinter.Visible = false;
            this.button_AddPrinter.Click += new System.EventHandler(this.button_AddPrinter_Click);
            // 
            // button_PrinterScan
            // 
            this.button_PrinterScan.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_PrinterScan.Location = new System.Drawing.Point(144, 452);
            this.button_PrinterScan.Name = "button_PrinterScan";
            this.button_PrinterScan.Size = new System.Drawing.Size(113, 51);
            this.button_PrinterScan.TabIndex = 62;
            this.button_PrinterScan.Text = "Auto Scan Start";
            this.button_PrinterScan.UseVisualStyleBackColor = true;
            this.button_PrinterScan.Click += new System.EventHandler(this.button_PrinterScan_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButton_ICT);
            this.groupBox4.Controls.Add(this.radioButton_ALL);
            this.groupBox4.Location = new System.Drawing.Point(911, 264);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(128, 35);
            this.groupBox4.TabIndex = 57;
            this.groupBox4.TabStop = false;
            // 
            // textBox_model
            // 
            this.textBox_model.Location = new System.Drawing.Point(637, 296);
            this.textBox_model.Name = "textBox_model";
            this.textBox_model.ReadOnly = true;
            this.textBox_model.Size = new System.Drawing.Size(135, 22);
            this.textBox_model.TabIndex = 63;
            // 
            // textBox_chksum
            // 
            this.textBox_chksum.Location = new System.Drawing.Point(778, 296);
            this.textBox_chksum.Name = "textBox_chksum";
            this.textBox_chksum.ReadOnly = true;
            this.textBox_chksum.Size = new System.Drawing.Size(38, 22);
            this.textBox_chksum.TabIndex = 64;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(634, 264);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(138, 15);
            this.label7.TabIndex = 65;
            this.label7.Text = "Communication Status: ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(634, 278);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 15);
            this.label9.TabIndex = 66;
            this.label9.Text = "Printer Name :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(775, 278);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 15);
            this.label10.TabIndex = 67;
            this.label10.Text = "CheckSum :";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(125, 360);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 15);
            this.label11.TabIndex = 68;
            this.label11.Text = "Port Name :";
            // 
            // textBox_port
            // 
            this.textBox_port.Location = new System.Drawing.Point(128, 377);
            this.textBox_port.Name = "textBox_port";
            this.textBox_port.ReadOnly = true;
            this.textBox_port.Size = new System.Drawing.Size(50, 22);
            this.textBox_port.TabIndex = 69;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(631, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(97, 22);
            this.button3.TabIndex = 70;
            this.button3.Text = "Close";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label12.Location = new System.Drawing.Point(634, 341);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(157, 32);
            this.label12.TabIndex = 71;
            this.label12.Text = "Do'nt Remove USB\nwhile USB in Use !! ";
            // 
            // button_DelPrinter
            // 
            this.button_DelPrinter.Location = new System.Drawing.Point(796, 147);
            this.button_DelPrinter.Name = "button_DelPrinter";
            this.button_DelPrinter.Size = new System.Drawing.Size(70, 45);
            this.button_DelPrinter.TabIndex = 72;
            this.button_DelPrinter.Text = "Delete Printer";
            this.button_DelPrinter.UseVisualStyleBackColor = true;
            this.button_DelPrinter.Visible = false;
            this.button_DelPrinter.Click += new System.EventHandler(this.button_DelPrinter_Click);
            // 
            // label_BR
            // 
            this.label_BR.AutoSize = true;
            this.label_BR.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_BR.Location = new System.Drawing.Point(203, 360);
            this.label_BR.Name = "label_BR";
            this.label_BR.Size = new System.Drawing.Size(68, 15);
            this.label_BR.TabIndex = 73;
            this.label_BR.Text = "Baud Rate :";
            // 
            // textBox_BR
            // 
            this.textBox_BR.Location = new System.Drawing.Point(206, 377);
            this.textBox_BR.Name = "textBox_BR";
            this.textBox_BR.ReadOnly = true;
            this.textBox_BR.Size = new System.Drawing.Size(50, 22);
            this.textBox_BR.TabIndex = 74;
            // 
            // textBox_OsVersion
            // 
            this.textBox_OsVersion.Location = new System.Drawing.Point(832, 3);
            this.textBox_OsVersion.Name = "textBox_OsVersion";
            this.textBox_OsVersion.ReadOnly = true;
            this.textBox_OsVersion.Size = new System.Drawing.Size(35, 22);
            this.textBox_OsVersion.TabIndex = 75;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(758, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(73, 15);
            this.label13.TabIndex = 76;
            this.label13.Text = "OS Version :";
            // 
            // textBox_Bit
            // 
            this.textBox_Bit.Location = new System.Drawing.Point(873, 3);
            this.textBox_Bit.Name = "textBox_Bit";
            this.textBox_Bit.ReadOnly = true;
            this.textBox_Bit.Size = new System.Drawing.Size(29, 22);
            this.textBox_Bit.TabIndex = 77;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(902, 7);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(26, 15);
            this.label14.TabIndex = 78;
            this.label14.Text = "-Bit";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(122, 416);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(173, 23);
            this.progressBar1.TabIndex = 79;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button4.Location = new System.Drawing.Point(146, 455);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(113, 51);
            this.button4.TabIndex = 80;
            this.button4.Text = "Auto Scan Start";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "USB 4.png");
            this.imageList1.Images.SetKeyName(1, "RJ45 2.png");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 418);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 15);
            this.label1.TabIndex = 82;
            this.label1.Text = "Connect Mode :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(154, 33);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(222, 22);
            this.label15.TabIndex = 83;
            this.label15.Text = "Printer Port is Scanning...";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.SystemColors.Control;
            this.label17.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(155, 66);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(241, 18);
            this.label17.TabIndex = 85;
            this.label17.Text = "Switch interface to ESC/POS and";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(318, 258);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 18);
            this.label16.TabIndex = 84;
            this.label16.Text = "0";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WindowsFormsApplication1.Properties.Resources.Scan_waiting;
            this.pictureBox1.Location = new System.Drawing.Point(40, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(103, 103);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 89;
            this.pictureBox1.TabStop = false;
            // 
            // button5
            // 
            this.button5.Image = ((System.Drawing.Image)(resources.GetObject("button5.Image")));
            this.button5.Location = new System.Drawing.Point(15, 438);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(71, 65);
            this.button5.TabIndex = 81;
            this.button5.UseVisualStyleBackColor = true;
            // 
            // refresh
            // 
            this.refresh.Image = ((System.Drawing.Image)(resources.GetObject("refresh.Image")));
            this.refresh.Location = new System.Drawing.Point(79, 258);
            this.refresh.Name = "refresh";
            this.refresh.Size = new System.Drawing.Size(28, 22);
            this.refresh.TabIndex = 15;
            this.refresh.UseVisualStyleBackColor = true;
            this.refresh.Click += new System.EventHandler(this.refresh_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.SystemColors.Control;
            this.label18.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(155, 85);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(270, 18);
            this.label18.TabIndex = 90;
            this.label18.Text = "connect printer to PC then power on.";
            // 
            // button_DeletePort
            // 
            this.button_DeletePort.Location = new System.Drawing.Point(662, 404);
            this.button_DeletePort.Name = "button_DeletePort";
            this.button_DeletePort.Size = new System.Drawing.Size(75, 41);
            this.button_DeletePort.TabIndex = 91;
            this.button_DeletePort.Text = "Delete Print Port";
            this.button_DeletePort.UseVisualStyleBackColor = true;
            this.button_DeletePort.Click += new System.EventHandler(this.button_DeletePort_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 152);
            this.Controls.Add(this.button_DeletePort);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textBox_Bit);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.textBox_OsVersion);
            this.Controls.Add(this.textBox_BR);
            this.Controls.Add(this.label_BR);
            this.Controls.Add(this.button_DelPrinter);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.textBox_port);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBox_chksum);
            this.Controls.Add(this.textBox_model);
            this.Controls.Add(this.button_PrinterScan);
            this.Controls.Add(this.button_AddPrinter);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.textBox_PortNumber);
            this.Controls.Add(this.label_PortNumber);
            this.Controls.Add(this.textBox_Shared);
            this.Controls.Add(this.label_Shared);
            this.Controls.Add(this.textBox_Drv_Name);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_PTR_Name);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.richTextBox3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.richTextBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.refresh);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.button4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smart Printer Port Auto Scan";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button refresh;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RichTextBox richTextBox3;
        private System.Windows.Forms.RadioButton radioButton_ICT;
        private System.Windows.Forms.RadioButton radioButton_ALL;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_PTR_Name;
        private System.Windows.Forms.TextBox textBox_Drv_Name;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_Shared;
        private System.Windows.Forms.Label label_Shared;
        private System.Windows.Forms.RadioButton radioButton_Enable;
        private System.Windows.Forms.RadioButton radioButton_Disable;
        private System.Windows.Forms.TextBox textBox_PortNumber;
        private System.Windows.Forms.Label label_PortNumber;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button_AddPrinter;
        private System.Windows.Forms.Button button_PrinterScan;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBox_model;
        private System.Windows.Forms.TextBox textBox_chksum;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_port;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button_DelPrinter;
        private System.Windows.Forms.Label label_BR;
        private System.Windows.Forms.TextBox textBox_BR;
        private System.Windows.Forms.TextBox textBox_OsVersion;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox_Bit;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button button_DeletePort;
    }
}
