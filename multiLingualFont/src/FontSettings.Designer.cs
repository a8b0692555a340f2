namespace multiLingualFont
{
    partial class FontSettings
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontSettings));
            this.autoLocationYPanel1 = new CustomControl.AutoLocationYPanel();
            this.Font_label = new System.Windows.Forms.Label();
            this.OK_button = new CustomControl.AutoSizeButton();
            this.FontSize_label = new System.Windows.Forms.Label();
            this.FontSize_comboBox = new CustomControl.AutoSizeComboBox();
            this.FontName_comboBox = new CustomControl.AutoSizeComboBox();
            this.autoLocationYPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // autoLocationYPanel1
            // 
            this.autoLocationYPanel1.Controls.Add(this.Font_label);
            this.autoLocationYPanel1.Controls.Add(this.OK_button);
            this.autoLocationYPanel1.Controls.Add(this.FontSize_label);
            this.autoLocationYPanel1.Controls.Add(this.FontSize_comboBox);
            this.autoLocationYPanel1.Controls.Add(this.FontName_comboBox);
            this.autoLocationYPanel1.Location = new System.Drawing.Point(0, 0);
            this.autoLocationYPanel1.LocationX_Gap = 2;
            this.autoLocationYPanel1.LocationY_Gap = 4;
            this.autoLocationYPanel1.MinimumSize = new System.Drawing.Size(20, 20);
            this.autoLocationYPanel1.Name = "autoLocationYPanel1";
            this.autoLocationYPanel1.Size = new System.Drawing.Size(93, 135);
            this.autoLocationYPanel1.TabIndex = 6;
            this.autoLocationYPanel1.XY_Add = 10;
            this.autoLocationYPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.autoLocationYPanel1_Paint);
            // 
            // Font_label
            // 
            this.Font_label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Font_label.AutoSize = true;
            this.Font_label.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Font_label.Location = new System.Drawing.Point(2, 0);
            this.Font_label.Margin = new System.Windows.Forms.Padding(0);
            this.Font_label.Name = "Font_label";
            this.Font_label.Size = new System.Drawing.Size(47, 19);
            this.Font_label.TabIndex = 0;
            this.Font_label.Tag = "0";
            this.Font_label.Text = "Font:";
            // 
            // OK_button
            // 
            this.OK_button.Location = new System.Drawing.Point(2, 94);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new System.Drawing.Size(36, 27);
            this.OK_button.TabIndex = 4;
            this.OK_button.Tag = "4";
            this.OK_button.Text = "OK";
            this.OK_button.UseVisualStyleBackColor = true;
            this.OK_button.xPlus = 15;
            this.OK_button.yPlus = 15;
            this.OK_button.Click += new System.EventHandler(this.OK_button_Click);
            // 
            // FontSize_label
            // 
            this.FontSize_label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.FontSize_label.AutoSize = true;
            this.FontSize_label.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FontSize_label.Location = new System.Drawing.Point(2, 47);
            this.FontSize_label.Margin = new System.Windows.Forms.Padding(0);
            this.FontSize_label.Name = "FontSize_label";
            this.FontSize_label.Size = new System.Drawing.Size(83, 19);
            this.FontSize_label.TabIndex = 2;
            this.FontSize_label.Tag = "2";
            this.FontSize_label.Text = "Font Size:";
            // 
            // FontSize_comboBox
            // 
            this.FontSize_comboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.FontSize_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontSize_comboBox.FormattingEnabled = true;
            this.FontSize_comboBox.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14"});
            this.FontSize_comboBox.Location = new System.Drawing.Point(2, 70);
            this.FontSize_comboBox.MinimumSize = new System.Drawing.Size(80, 0);
            this.FontSize_comboBox.Name = "FontSize_comboBox";
            this.FontSize_comboBox.Size = new System.Drawing.Size(80, 20);
            this.FontSize_comboBox.TabIndex = 3;
            this.FontSize_comboBox.Tag = "3";
            this.FontSize_comboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // FontName_comboBox
            // 
            this.FontName_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontName_comboBox.FormattingEnabled = true;
            this.FontName_comboBox.Location = new System.Drawing.Point(2, 23);
            this.FontName_comboBox.MinimumSize = new System.Drawing.Size(80, 0);
            this.FontName_comboBox.Name = "FontName_comboBox";
            this.FontName_comboBox.Size = new System.Drawing.Size(80, 20);
            this.FontName_comboBox.TabIndex = 1;
            this.FontName_comboBox.Tag = "1";
            this.FontName_comboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // FontSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(166, 142);
            this.Controls.Add(this.autoLocationYPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FontSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FontSettings_Load);
            this.autoLocationYPanel1.ResumeLayout(false);
            this.autoLocationYPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label FontSize_label;
        private System.Windows.Forms.Label Font_label;
        private CustomControl.AutoSizeButton OK_button;
        private CustomControl.AutoSizeComboBox FontSize_comboBox;
        private CustomControl.AutoSizeComboBox FontName_comboBox;
        private CustomControl.AutoLocationYPanel autoLocationYPanel1;
    }
}
