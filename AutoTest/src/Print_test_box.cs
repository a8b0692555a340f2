using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Asks how the printed test page came out; ShowDialog gives OK (good), No (bad), or Cancel
    /// when closed.
    /// </summary>
    public class Print_test_box : Form
    {
        private Label Result_label = new Label();
        private Button Yes_button = new Button();
        private Button No_button = new Button();

        public Print_test_box()
        {
            Text = AutoTest.Print_test;
            Result_label.Text = AutoTest.Print_result;
            Result_label.SetBounds(10, 10, 300, 40);
            Yes_button.SetBounds(70, 60, 80, 30);
            Yes_button.Text = AutoTest.Yes_Button;
            Yes_button.DialogResult = DialogResult.OK;
            No_button.SetBounds(170, 60, 80, 30);
            No_button.Text = AutoTest.No_Button;
            No_button.DialogResult = DialogResult.No;
            Controls.AddRange(new Control[] { Result_label, Yes_button, No_button });
            ClientSize = new Size(320, 100);
            Font = AutoTest.GetFont;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>True when the operator closed the box without answering.</summary>
        public bool CancelMsg()
        {
            return DialogResult != DialogResult.OK && DialogResult != DialogResult.No;
        }
    }
}
