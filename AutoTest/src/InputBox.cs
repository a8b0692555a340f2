/*
 * Builds a fixed-size serial-number dialog in code: a prompt, a text box, and OK and Cancel
 * buttons, with captions and font taken from AutoTest's statics, which must be loaded before the
 * constructor runs. The caller shows it modally, then uses CancelMsg to see whether OK was pressed
 * and GetMsg to read the typed text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Asks for the 12-character serial number during a test run; ShowDialog gives OK or Cancel.
    /// </summary>
    public class InputBox : Form
    {
        private Label Input_label = new Label();
        private TextBox Input_textBox = new TextBox();
        private Button OK_button = new Button();
        private Button Cancel_button = new Button();

        public InputBox()
        {
            Text = AutoTest.Input_Machinenumber_Form;
            Input_label.Text = AutoTest.Input_Machinenumber;
            Input_label.SetBounds(10, 10, 300, 25);
            Input_textBox.SetBounds(10, 40, 300, 25);
            // MaxLength stops typing and pasting past 12 characters but sets no minimum, so GetMsg
            // can return fewer characters or an empty string.
            Input_textBox.MaxLength = 12;
            OK_button.SetBounds(70, 80, 80, 30);
            OK_button.Text = AutoTest.submit_button;
            OK_button.DialogResult = DialogResult.OK;
            Cancel_button.SetBounds(170, 80, 80, 30);
            Cancel_button.Text = AutoTest.cancel_button;
            Cancel_button.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { Input_label, Input_textBox, OK_button, Cancel_button });
            // Enter presses OK and Escape presses Cancel, so both keys close the dialog with a
            // result.
            AcceptButton = OK_button;
            CancelButton = Cancel_button;
            ClientSize = new Size(320, 120);
            Font = AutoTest.GetFont;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public string GetMsg()
        {
            return Input_textBox.Text;
        }

        /// <summary>True when the operator cancelled or closed the box.</summary>
        public bool CancelMsg()
        {
            return DialogResult != DialogResult.OK;
        }
    }
}
