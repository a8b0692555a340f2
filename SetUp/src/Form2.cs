/*
 * Builds a fixed dialog with two pictures, an instruction and Next and Cancel buttons, all in the
 * parameterless constructor; the string constructor runs that first and then only records its
 * caller, which Cancel_button_Click checks before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// The COM-mode step before the port scan: shows how to connect the printer and its
    /// interface. Next closes it and Form1 follows; Cancel, when started by the installer, sets
    /// Program.ReturnCode so that Form1 does not open and the installer gets a non-zero exit code.
    /// </summary>
    public class Form2 : Form
    {
        /// <summary>
        /// Stays empty unless the string constructor sets it; the check in Cancel_button_Click is
        /// an exact, case-sensitive match, so any other value leaves Program.ReturnCode as it was.
        /// </summary>
        private string caller = "";
        private PictureBox Connection_pictureBox = new PictureBox();
        private PictureBox Interface_pictureBox = new PictureBox();
        private Label Notice_label = new Label();
        private Button Next_button = new Button();
        private Button Cancel_button = new Button();

        public Form2()
        {
            Connection_pictureBox.SetBounds(10, 10, 240, 180);
            Connection_pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            Connection_pictureBox.Image = Properties.Resources.Connection_001;
            Interface_pictureBox.SetBounds(260, 10, 240, 180);
            Interface_pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            Interface_pictureBox.Image = Properties.Resources.Interface_001;
            Notice_label.SetBounds(10, 200, 490, 40);
            Notice_label.Text = "Connect the printer to a COM port of this computer and turn it on, then press Next to scan the ports.";
            Next_button.SetBounds(320, 250, 85, 30);
            Next_button.Text = "Next";
            Next_button.Click += new EventHandler(Next_button_Click);
            Cancel_button.SetBounds(415, 250, 85, 30);
            Cancel_button.Text = "Cancel";
            Cancel_button.Click += new EventHandler(Cancel_button_Click);
            Controls.AddRange(new Control[] { Connection_pictureBox, Interface_pictureBox, Notice_label, Next_button, Cancel_button });
            // Enter clicks Next and Esc clicks Cancel, so keyboard use runs the same handlers,
            // including the return-code step.
            AcceptButton = Next_button;
            CancelButton = Cancel_button;
            ClientSize = new Size(510, 290);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Printer connection (COM)";
        }

        /// <summary>
        /// this() builds and places all controls first, so only the caller is left to store.
        /// </summary>
        public Form2(string value) : this()
        {
            caller = value;
        }

        private void Next_button_Click(object sender, EventArgs e)
        {
            // Next only closes the window and never touches Program.ReturnCode.
            Close();
        }

        private void Cancel_button_Click(object sender, EventArgs e)
        {
            // Set before Close so the code is already in place when the window is gone.
            if (caller == "Installer")
                Program.ReturnCode = 1;
            Close();
        }
    }
}
