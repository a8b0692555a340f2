/*
 * A fixed-size modal yes/no window: the caller fills it through Show_Logo_PictureBox, Show_Text
 * and Yes_No_Text, then calls ShowDialog, and the button pressed decides the returned result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Shows a picture of the printer with a question; ShowDialog gives Yes or No.
    /// </summary>
    public class Show_Picture_Form : Form
    {
        private PictureBox Logo_pictureBox = new PictureBox();
        private Label Message_label = new Label();
        private Button Yes_button = new Button();
        private Button No_button = new Button();

        public Show_Picture_Form()
        {
            Logo_pictureBox.SetBounds(10, 10, 320, 200);
            // Zoom scales the image to fit the 320 by 200 box while keeping its proportions.
            Logo_pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            Message_label.SetBounds(10, 220, 320, 40);
            Yes_button.SetBounds(90, 270, 75, 30);
            // A button with a DialogResult closes the modal form and hands that value to
            // ShowDialog without a click handler; closing by the title bar returns Cancel instead.
            Yes_button.DialogResult = DialogResult.Yes;
            No_button.SetBounds(175, 270, 75, 30);
            No_button.DialogResult = DialogResult.No;
            Controls.AddRange(new Control[] { Logo_pictureBox, Message_label, Yes_button, No_button });
            ClientSize = new Size(340, 310);
            Font = AutoTest.GetFont;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        public void Show_Logo_PictureBox(Image image)
        {
            Logo_pictureBox.Image = image;
        }

        public void Show_Text(string message)
        {
            // The same text serves as both the window title and the question.
            Text = message;
            Message_label.Text = message;
        }

        public void Yes_No_Text(string yes, string no)
        {
            Yes_button.Text = yes;
            No_button.Text = no;
        }
    }
}
