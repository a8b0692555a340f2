namespace WindowsFormsApplication1
{
    partial class AutoTest
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.otherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gP58IIISeriesAllInOneToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeSerialNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dipSwitchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.globalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.FW_Ver_label = new System.Windows.Forms.Label();
            this.Firmware_version = new System.Windows.Forms.TextBox();
            this.UserChecksum_label = new System.Windows.Forms.Label();
            this.User_checksum = new System.Windows.Forms.TextBox();
            this.Default_Checksum_label = new System.Windows.Forms.Label();
            this.Default_checksum = new System.Windows.Forms.TextBox();
            this.Machine_Select_label = new System.Windows.Forms.Label();
            this.Machine_Select_comboBox = new AutoSizeComboBox.AutoSizeComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.RS232_comboBox = new AutoSizeComboBox.AutoSizeComboBox();
            this.Start_Test = new AutoSizeButton.AutoSizeButton();
            this.Select_TestItem = new AutoSizeButton.AutoSizeButton();
            this.Skip_button = new AutoSizeButton.AutoSizeButton();
            this.TestResult_label = new System.Windows.Forms.Label();
            this.OK_Cnt_label = new System.Windows.Forms.Label();
            this.Warning_Cnt_label = new System.Windows.Forms.Label();
            this.Error_Cnt_label = new System.Windows.Forms.Label();
            this.Message = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Test_Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Result = new System.Windows.Forms.DataGridViewImageColumn();
            this.groupBox_notice = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox_notice.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otherToolStripMenuItem,
            this.globalToolStripMenuItem,
            this.chineseToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 0;
            // 
            // otherToolStripMenuItem
            // 
            this.otherToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testModeToolStripMenuItem,
            this.gP58IIISeriesAllInOneToolToolStripMenuItem,
            this.fontSettingToolStripMenuItem,
            this.writeSerialNumberToolStripMenuItem,
            this.dipSwitchToolStripMenuItem});
            this.otherToolStripMenuItem.Name = "otherToolStripMenuItem";
            this.otherToolStripMenuItem.Text = "Other Functions";
            this.testModeToolStripMenuItem.Name = "testModeToolStripMenuItem";
            this.testModeToolStripMenuItem.Text = "Test Mode";
            this.testModeToolStripMenuItem.Click += new System.EventHandler(this.testModeToolStripMenuItem_Click);
            this.gP58IIISeriesAllInOneToolToolStripMenuItem.Name = "gP58IIISeriesAllInOneToolToolStripMenuItem";
            this.gP58IIISeriesAllInOneToolToolStripMenuItem.Text = "GP58III Series All-In-One Tool";
            this.gP58IIISeriesAllInOneToolToolStripMenuItem.Click += new System.EventHandler(this.gP58IIISeriesAllInOneToolToolStripMenuItem_Click);
            this.fontSettingToolStripMenuItem.Name = "fontSettingToolStripMenuItem";
            this.fontSettingToolStripMenuItem.Text = "Font setting";
            this.fontSettingToolStripMenuItem.Click += new System.EventHandler(this.fontSettingToolStripMenuItem_Click);
            this.writeSerialNumberToolStripMenuItem.Name = "writeSerialNumberToolStripMenuItem";
            this.writeSerialNumberToolStripMenuItem.Text = "Write Serial Number";
            this.writeSerialNumberToolStripMenuItem.Click += new System.EventHandler(this.writeSerialNumberToolStripMenuItem_Click);
            this.dipSwitchToolStripMenuItem.Name = "dipSwitchToolStripMenuItem";
            this.dipSwitchToolStripMenuItem.Text = "DIP Switch Setup";
            this.dipSwitchToolStripMenuItem.Click += new System.EventHandler(this.dipSwitchToolStripMenuItem_Click);
            this.globalToolStripMenuItem.Name = "globalToolStripMenuItem";
            this.globalToolStripMenuItem.Text = "* Global";
            this.globalToolStripMenuItem.Click += new System.EventHandler(this.globalToolStripMenuItem_Click);
            this.chineseToolStripMenuItem.Name = "chineseToolStripMenuItem";
            this.chineseToolStripMenuItem.Text = "   CHT";
            this.chineseToolStripMenuItem.Click += new System.EventHandler(this.chineseToolStripMenuItem_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.Controls.Add(this.FW_Ver_label, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Firmware_version, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.RS232_comboBox, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.UserChecksum_label, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.User_checksum, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.Machine_Select_label, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.Machine_Select_comboBox, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.Default_Checksum_label, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Default_checksum, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.Select_TestItem, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.Skip_button, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.Start_Test, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.TestResult_label, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.OK_Cnt_label, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.Warning_Cnt_label, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.Error_Cnt_label, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.Message, 0, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.Message, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.TabIndex = 1;
            this.FW_Ver_label.AutoSize = true;
            this.FW_Ver_label.Name = "FW_Ver_label";
            this.FW_Ver_label.Text = "Firmware Version";
            this.UserChecksum_label.AutoSize = true;
            this.UserChecksum_label.Name = "UserChecksum_label";
            this.UserChecksum_label.Text = "User Checksum";
            this.Default_Checksum_label.AutoSize = true;
            this.Default_Checksum_label.Name = "Default_Checksum_label";
            this.Default_Checksum_label.Text = "Default Checksum";
            this.Machine_Select_label.AutoSize = true;
            this.Machine_Select_label.Name = "Machine_Select_label";
            this.Machine_Select_label.Text = "Machine Type";
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "RS232";
            this.TestResult_label.AutoSize = true;
            this.TestResult_label.Name = "TestResult_label";
            this.TestResult_label.Text = "";
            this.OK_Cnt_label.AutoSize = true;
            this.OK_Cnt_label.Name = "OK_Cnt_label";
            this.OK_Cnt_label.Text = "0";
            this.Warning_Cnt_label.AutoSize = true;
            this.Warning_Cnt_label.Name = "Warning_Cnt_label";
            this.Warning_Cnt_label.Text = "0";
            this.Error_Cnt_label.AutoSize = true;
            this.Error_Cnt_label.Name = "Error_Cnt_label";
            this.Error_Cnt_label.Text = "0";
            this.Message.AutoSize = true;
            this.Message.Name = "Message";
            this.Message.Text = "";
            this.OK_Cnt_label.ForeColor = System.Drawing.Color.Green;
            this.Warning_Cnt_label.ForeColor = System.Drawing.Color.DarkOrange;
            this.Error_Cnt_label.ForeColor = System.Drawing.Color.Red;
            this.Firmware_version.Name = "Firmware_version";
            this.Firmware_version.Size = new System.Drawing.Size(220, 22);
            this.User_checksum.Name = "User_checksum";
            this.User_checksum.Size = new System.Drawing.Size(220, 22);
            this.Default_checksum.Name = "Default_checksum";
            this.Default_checksum.Size = new System.Drawing.Size(220, 22);
            // 
            // Machine_Select_comboBox
            // 
            this.Machine_Select_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Machine_Select_comboBox.Items.AddRange(new object[] {
            "SP1 BDx",
            "GP-58 3.75",
            "SP1 NNx",
            "SP1 BNx",
            "SP1 BNx (no battery)",
            "SP1 V (anti-drag)",
            "SP1 V (not anti-drag)",
            "SP1 VE (anti-drag)",
            "SP1 VE (not anti-drag)",
            "SP1 VR/MR",
            "SP1 VL",
            "SP1 VLS"});
            this.Machine_Select_comboBox.Name = "Machine_Select_comboBox";
            // 
            // RS232_comboBox
            // 
            this.RS232_comboBox.Name = "RS232_comboBox";
            this.RS232_comboBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RS232_comboBox_MouseClick);
            this.RS232_comboBox.SelectedIndexChanged += new System.EventHandler(this.RS232_comboBox_SelectedIndexChanged);
            this.Start_Test.Name = "Start_Test";
            this.Start_Test.Text = "Start";
            this.Start_Test.UseVisualStyleBackColor = true;
            this.Start_Test.Click += new System.EventHandler(this.Start_Test_Click);
            this.Select_TestItem.Name = "Select_TestItem";
            this.Select_TestItem.Text = "Option";
            this.Select_TestItem.UseVisualStyleBackColor = true;
            this.Select_TestItem.Visible = false;
            this.Select_TestItem.Click += new System.EventHandler(this.Select_TestItem_Click);
            this.Skip_button.Name = "Skip_button";
            this.Skip_button.Text = "Skip>>";
            this.Skip_button.UseVisualStyleBackColor = true;
            this.Skip_button.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Test_Item,
            this.Status,
            this.Result});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 50;
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
            this.Test_Item.FillWeight = 300F;
            this.Test_Item.HeaderText = "Test Item";
            this.Test_Item.Name = "Test_Item";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Result.HeaderText = "Result";
            this.Result.Name = "Result";
            // 
            // groupBox_notice
            // 
            this.groupBox_notice.Controls.Add(this.label6);
            this.groupBox_notice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox_notice.Name = "groupBox_notice";
            this.groupBox_notice.Size = new System.Drawing.Size(760, 80);
            this.groupBox_notice.TabIndex = 3;
            this.groupBox_notice.Text = "notice";
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Name = "label6";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // AutoTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(760, 640);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox_notice);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "AutoTest";
            this.Text = "Auto Test";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox_notice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem otherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gP58IIISeriesAllInOneToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fontSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeSerialNumberToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dipSwitchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem globalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label FW_Ver_label;
        private System.Windows.Forms.TextBox Firmware_version;
        private System.Windows.Forms.Label UserChecksum_label;
        private System.Windows.Forms.TextBox User_checksum;
        private System.Windows.Forms.Label Default_Checksum_label;
        private System.Windows.Forms.TextBox Default_checksum;
        private System.Windows.Forms.Label Machine_Select_label;
        private AutoSizeComboBox.AutoSizeComboBox Machine_Select_comboBox;
        private System.Windows.Forms.Label label1;
        private AutoSizeComboBox.AutoSizeComboBox RS232_comboBox;
        private AutoSizeButton.AutoSizeButton Start_Test;
        private AutoSizeButton.AutoSizeButton Select_TestItem;
        private AutoSizeButton.AutoSizeButton Skip_button;
        private System.Windows.Forms.Label TestResult_label;
        private System.Windows.Forms.Label OK_Cnt_label;
        private System.Windows.Forms.Label Warning_Cnt_label;
        private System.Windows.Forms.Label Error_Cnt_label;
        private System.Windows.Forms.Label Message;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Test_Item;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewImageColumn Result;
        private System.Windows.Forms.GroupBox groupBox_notice;
        private System.Windows.Forms.Label label6;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
    }
}
