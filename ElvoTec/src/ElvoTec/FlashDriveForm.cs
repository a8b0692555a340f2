/*
 * Lists every drive that is ready, removable and formatted FAT32 as an icon in a small topmost
 * window. The window is sized to fit its items and centred over the main window. Clicking an item
 * stores that drive's root path in MainForm.gp5DefaultPath, sets MainForm.isSelectFlashDrive and
 * closes the window, so the caller reads the choice from those static fields. If no drive
 * qualifies, a message is shown and the window closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ElvoTec
{
    public partial class FlashDriveForm : Form
    {
        /// <summary>
        /// Position and size of the main window, passed to the constructor and used only to centre
        /// this form over it.
        /// </summary>
        private Point MainLocation;
        private Size MainSize;
        /// <summary>
        /// Root paths of the listed drives, kept at the same index as their list item so a click
        /// can turn item.Index back into a path; the array is sized for all drives, so unused
        /// trailing slots stay null.
        /// </summary>
        private string[] pathList;
        private ImageList imglist = new ImageList();

        public FlashDriveForm(Point Location, Size size)
        {
            InitializeComponent();
            MainLocation = Location;
            MainSize = size;
           
        }

        private void FlashDriveForm_Load(object sender, EventArgs e)
        {
            int w = 0;
            int h = 0;
            int n = 0;
            FlashDrive_listView.Items.Clear();
            imglist.Images.Add("FlashDrive", Properties.Resources.FlashDrive);      
            imglist.ImageSize = new Size(48, 48);
            FlashDrive_listView.SmallImageList = imglist;
            DriveInfo[] allDriveInfo = DriveInfo.GetDrives();
            pathList = new string[allDriveInfo.Length];
            foreach (DriveInfo item in allDriveInfo)
            {
                if (item.IsReady == true && item.DriveType == DriveType.Removable && item.DriveFormat == "FAT32")
                {
                    // The item text is the volume label followed by the drive letter: the root
                    // "E:\" splits to "E:", giving "LABEL(E:)".
                    FlashDrive_listView.Items.Add(new ListViewItem(item.VolumeLabel + "("+ item.Name.Split('\\')[0]+")", "FlashDrive"));
                    // w keeps the widest item and h adds up item heights, so the window fits the
                    // list plus a fixed margin.
                    int itemWidth=FlashDrive_listView.Items[n].Bounds.Size.Width;
                    w = itemWidth > w ? itemWidth : w;
                    h += FlashDrive_listView.Items[n].Bounds.Size.Height;
                    pathList[n++] = item.Name;
                }
            }
            Size = new Size(w + 20, h + 40);
            if (FlashDrive_listView.Items.Count == 0)
            {
                MessageBox.Show(MainForm.ToolDisplayText.PrinterSettingsNotFlashDrive);                
                Close();
            }

            // Centres on the main window: a main window at (100,100) of size 400x300 and a form of
            // 200x100 give (200,200).
            Location = new Point((MainLocation.X+ (MainSize.Width- Size.Width)/2), (MainLocation.Y + (MainSize.Height - Size.Height) / 2));
        }

        private void FlashDrive_listView_MouseMove(object sender, MouseEventArgs e)
        {
            ListViewItem item = FlashDrive_listView.GetItemAt(e.Location.X, e.Location.Y);
            if (item != null)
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
                // Hidden before the shared fields are set and the window closes.
                Visible = false;
                MainForm.isSelectFlashDrive = true;
                MainForm.gp5DefaultPath = pathList[item.Index];
                
                Close();
            }
        }
    }
}
