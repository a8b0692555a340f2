/*
 * Shows a small always-on-top picker that lists the ready, removable FAT32 drives and lets the
 * user pick one. Load fills the list and the parallel pathList array, sizes the window to fit the
 * entries, and centres it over the rectangle passed to the constructor. Clicking an entry stores
 * that drive's root path and a selected flag in MainForm's static fields, then closes the window.
 * If no drive qualifies, a message is shown and the window closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Product_Name_Edit
{
    public class FlashDriveForm : Form
    {
        Point MainLocation;
        Size MainSize;
        /// <summary>
        /// Indexed by list item position, since slots are filled only for accepted drives; it is
        /// sized to the full drive count, so trailing slots stay null.
        /// </summary>
        string[] pathList;

        #region InitializeComponent

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // imglist is created in its field initializer and never added to components, so it
            // needs its own disposal here.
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
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView FlashDrive_listView;
        private System.Windows.Forms.ImageList imglist = new System.Windows.Forms.ImageList();

        #endregion

        public FlashDriveForm(Point Location, Size size)
        {
            InitializeComponent();
            MainLocation = Location;
            MainSize = size;
        }

        private void FlashDriveForm_Load(object sender, EventArgs e)
        {

            int MaxWidth = 0; //計算Form見寬高顯示
            int MaxHeight = 0;
            int j = 0;

            FlashDrive_listView.Items.Clear();

            // The "FlashDrive" key must match the image key given to each ListViewItem below.
            imglist.Images.Add("FlashDrive",Properties.Resources.FlashDrive);
            imglist.ImageSize = new Size(48, 48);

            FlashDrive_listView.SmallImageList = imglist;


            DriveInfo[] AllDriveInfo = DriveInfo.GetDrives();
            pathList = new string[AllDriveInfo.Length];

            foreach (DriveInfo item in AllDriveInfo) //遍歷
            {
                if (item.IsReady == true && item.DriveType == DriveType.Removable && item.DriveFormat == "FAT32") //條件隨版本修改而添加
                {
                    //說明：Driver為檢測驅動ready,removable(隨身碟),FAT32
                    FlashDrive_listView.Items.Add(new ListViewItem(item.VolumeLabel+"("+item.Name.Split('\\')[0]+")", "FlashDrive")); //讀隨身碟label名
                    // Bounds are read right after adding, so the window fits the widest entry and
                    // the summed heights.
                    if ((FlashDrive_listView.Items[j].Bounds.Size.Width) > MaxWidth)
                        MaxWidth = FlashDrive_listView.Items[j].Bounds.Size.Width;
                    MaxHeight += FlashDrive_listView.Items[j].Bounds.Size.Height;
                    pathList[j] = item.Name;
                    j++;
                }
            }

            Size = new Size(MaxWidth + 20, MaxHeight+40);

            if (FlashDrive_listView.Items.Count == 0) //若隨身碟為空
            {
                MessageBox.Show(MainForm.ToolDisplayText.NotFlashDrive); //找不到隨身碟
                this.Close();
            }


            // Example: caller at (100,100) sized 800x600 with a 300x200 picker gives (350,300).
            Location = new Point((MainLocation.X + (MainSize.Width - Size.Width) / 2), (MainLocation.Y + (MainSize.Height - Size.Height) / 2));
        }

        private void FlashDrive_listView_MouseMove(object sender, MouseEventArgs e)
        {
            ListViewItem item = FlashDrive_listView.GetItemAt(e.Location.X, e.Location.Y);

            if (item != null) //選擇到檔案位置
            {
                FlashDrive_listView.Cursor = Cursors.Hand;
            }
            else
            {
                FlashDrive_listView.Cursor = Cursors.Default;
            }

        }

        private void FlashDrive_listView_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = FlashDrive_listView.GetItemAt(e.Location.X, e.Location.Y);
            if (item != null)
            {
                this.Visible = false;
                MainForm.isSelectFlashDrive = true;
                // item.Index lines up with pathList because both use the same j ordering.
                MainForm.PenDrivePath = pathList[item.Index];
                Close();
            }
        }
    }
}
