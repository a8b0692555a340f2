namespace ElvoTec
{
    partial class FlashDriveForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                imglist.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.FlashDrive_listView = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // FlashDrive_listView
            // 
            this.FlashDrive_listView.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.FlashDrive_listView.Cursor = System.Windows.Forms.Cursors.Default;
            this.FlashDrive_listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlashDrive_listView.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FlashDrive_listView.Location = new System.Drawing.Point(0, 0);
            this.FlashDrive_listView.MultiSelect = false;
            this.FlashDrive_listView.Name = "FlashDrive_listView";
            this.FlashDrive_listView.Size = new System.Drawing.Size(224, 177);
            this.FlashDrive_listView.TabIndex = 0;
            this.FlashDrive_listView.UseCompatibleStateImageBehavior = false;
            this.FlashDrive_listView.View = System.Windows.Forms.View.SmallIcon;
            this.FlashDrive_listView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FlashDrive_listView_MouseClick);
            this.FlashDrive_listView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FlashDrive_listView_MouseMove);
            // 
            // FlashDriveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 177);
            this.Controls.Add(this.FlashDrive_listView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlashDriveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FlashDriveForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView FlashDrive_listView;
    }
}
