/*
 * Modal choice between Guest Mode and Factory Mode, with the starting choice taken from a saved
 * config value. Picking Factory Mode shows a password row and keeps Submit off until the entry
 * matches. Submit stores the chosen item text for the caller to fetch through GetMessage.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Test_Mode : Form
    {
        //===================Local Variable define=======================
        private String Mode;

        //===================Test Mode call=========================
        public Test_Mode()
        {
            InitializeComponent();
            // Guest Mode by default; a saved value of ict_factory preselects Factory Mode. Setting
            // SelectedIndex in code does not raise SelectionChangeCommitted, so in that case the
            // password row stays hidden and Submit stays enabled.
            comboBox_Mode.SelectedIndex = 0;

            String savedMode = AutoTest.Load_Config.Load_Config_ini("Mode_Select", "Mode", "guest_mode");
            if (savedMode == "ict_factory")
            {
                comboBox_Mode.SelectedIndex = 1;
            }
        }

        private void Submit_button_Click(object sender, EventArgs e)
        {
            // Submit also closes the dialog through its DialogResult of OK; Cancel leaves Mode
            // null.
            Mode = comboBox_Mode.SelectedItem.ToString();
        }

        /// <summary>
        /// Returns the displayed item text, Guest Mode or Factory Mode, not the config value, or
        /// null if Submit was never clicked.
        /// </summary>
        public String GetMessage()
        {
            return Mode;
        }

        private void comboBox_Mode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Compares the displayed caption, so this text must match the combo box item.
            if (comboBox_Mode.SelectedItem.ToString() == "Factory Mode")
            {
                MessageBox.Show(AutoTest.factory_mode_warning_1 + "\r\r\n" + AutoTest.factory_mode_warning_2 + "\r\r\n" + AutoTest.factory_mode_warning_3,
                    "Warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                // Cleared each time so an earlier entry must be typed again.
                textBox_Password.Text = "";
                label2.Visible = true;
                textBox_Password.Visible = true;
                Submit_button.Enabled = false;
            }
            else
            {
                label2.Visible = false;
                textBox_Password.Visible = false;
                Submit_button.Enabled = true;
            }
        }

        private void textBox_Password_TextChanged(object sender, EventArgs e)
        {
            // Only the two exact spellings compared here enable Submit; any other text, including
            // partial input, disables it.
            if ((textBox_Password.Text.Length == 3) && ((textBox_Password.Text == "ict") || (textBox_Password.Text == "ICT")))
            {
                Submit_button.Enabled = true;
            }
            else
            {
                Submit_button.Enabled = false;
            }
        }

        private void Test_Mode_Load(object sender, EventArgs e)
        {
            // Captions and fonts come from static members of AutoTest, read when the form loads.
            label1.Text = AutoTest.Mode_Label;
            label2.Text = AutoTest.Password_Label;
            Submit_button.Text = AutoTest.submit_button;
            Cancel_button.Text = AutoTest.cancel_button;

            label1.Font = AutoTest.GetFont;
            label2.Font = AutoTest.GetFont;
            Submit_button.Font = AutoTest.GetFont;
            Cancel_button.Font = AutoTest.GetFont;
            comboBox_Mode.Font = AutoTest.GetFont;
            textBox_Password.Font = AutoTest.GetFont;
        }
    }
}
