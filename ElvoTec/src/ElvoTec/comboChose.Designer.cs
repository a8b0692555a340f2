namespace ElvoTec
{
    partial class comboChose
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
            this.comboBox = new CustomControl.AutoSizeComboBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.SerialNo_Label = new System.Windows.Forms.Label();
            this.Format_Label = new System.Windows.Forms.Label();
            this.autoLocationYPanel1 = new CustomControl.AutoLocationYPanel();
            this.autoLocationXPanel1 = new CustomControl.AutoLocationXPanel();
            this.OK_Button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.autoLocationYPanel1.SuspendLayout();
            this.autoLocationXPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox
            // 
            this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Location = new System.Drawing.Point(5, 57);
            this.comboBox.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new System.Drawing.Size(50, 27);
            this.comboBox.TabIndex = 0;
            this.comboBox.Tag = "2";
            this.comboBox.WidthAdd = 50;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(5, 25);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(162, 27);
            this.numericUpDown1.TabIndex = 2;
            this.numericUpDown1.Tag = "0";
            this.numericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // SerialNo_Label
            // 
            this.SerialNo_Label.AutoSize = true;
            this.SerialNo_Label.Location = new System.Drawing.Point(56, 0);
            this.SerialNo_Label.Name = "SerialNo_Label";
            this.SerialNo_Label.Size = new System.Drawing.Size(102, 16);
            this.SerialNo_Label.TabIndex = 4;
            this.SerialNo_Label.Tag = "2";
            this.SerialNo_Label.Text = "Serial Number:";
            // 
            // Format_Label
            // 
            this.Format_Label.AutoSize = true;
            this.Format_Label.Location = new System.Drawing.Point(0, 0);
            this.Format_Label.Name = "Format_Label";
            this.Format_Label.Size = new System.Drawing.Size(56, 16);
            this.Format_Label.TabIndex = 5;
            this.Format_Label.Tag = "1";
            this.Format_Label.Text = "Format:";
            // 
            // autoLocationYPanel1
            // 
            this.autoLocationYPanel1.Controls.Add(this.OK_Button);
            this.autoLocationYPanel1.Controls.Add(this.autoLocationXPanel1);
            this.autoLocationYPanel1.Controls.Add(this.numericUpDown1);
            this.autoLocationYPanel1.Controls.Add(this.comboBox);
            this.autoLocationYPanel1.Location = new System.Drawing.Point(0, 0);
            this.autoLocationYPanel1.LocationX_Gap = 5;
            this.autoLocationYPanel1.LocationY_Gap = 5;
            this.autoLocationYPanel1.MinimumSize = new System.Drawing.Size(20, 20);
            this.autoLocationYPanel1.Name = "autoLocationYPanel1";
            this.autoLocationYPanel1.Size = new System.Drawing.Size(167, 139);
            this.autoLocationYPanel1.TabIndex = 6;
            this.autoLocationYPanel1.XY_Add = 5;
            // 
            // autoLocationXPanel1
            // 
            this.autoLocationXPanel1.Controls.Add(this.Format_Label);
            this.autoLocationXPanel1.Controls.Add(this.SerialNo_Label);
            this.autoLocationXPanel1.Location = new System.Drawing.Point(5, 0);
            this.autoLocationXPanel1.LocationX_Gap = 0;
            this.autoLocationXPanel1.LocationY_Gap = 0;
            this.autoLocationXPanel1.MinimumSize = new System.Drawing.Size(100, 20);
            this.autoLocationXPanel1.Name = "autoLocationXPanel1";
            this.autoLocationXPanel1.Size = new System.Drawing.Size(158, 20);
            this.autoLocationXPanel1.TabIndex = 0;
            this.autoLocationXPanel1.Tag = "0";
            this.autoLocationXPanel1.XY_Add = 0;
            // 
            // OK_Button
            // 
            this.OK_Button.Image = global::ElvoTec.Properties.Resources.PrinterOK;
            this.OK_Button.Location = new System.Drawing.Point(5, 89);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(60, 40);
            this.OK_Button.TabIndex = 3;
            this.OK_Button.Tag = "3";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // comboChose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 168);
            this.Controls.Add(this.autoLocationYPanel1);
            this.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "comboChose";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.comboChose_FormClosed);
            this.Load += new System.EventHandler(this.comboChose_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.autoLocationYPanel1.ResumeLayout(false);
            this.autoLocationXPanel1.ResumeLayout(false);
            this.autoLocationXPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label SerialNo_Label;
        private System.Windows.Forms.Label Format_Label;
        private CustomControl.AutoLocationYPanel autoLocationYPanel1;
        private CustomControl.AutoLocationXPanel autoLocationXPanel1;
        private CustomControl.AutoSizeComboBox comboBox;
        private System.Windows.Forms.Button OK_Button;
    }
}
