/*
 * Small dialog that asks either for a format (type 1), picked from a combo box of printer file
 * names, or for a serial number (type 2) from 1 to 999. It shrinks to fit its layout panel and
 * centres itself over the main window. Load clears MainForm.isSaveGp5Agree and the OK button sets
 * it. On close, the choice is written into MainForm's static file name fields and FormatString;
 * any other type only clears FormatString.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElvoTec
{
    public partial class comboChose : Form
    {
        /// <summary>
        /// _type picks the mode (1 format list, 2 serial number, anything else neither); _subType
        /// picks which name array fills the list in mode 1.
        /// </summary>
        int _type = 0;
        int _subType = 0;
        Point MainLocation;
        Size MainSize;
        public comboChose(int type,int subType,Point Location,Size size)
        {
            InitializeComponent();
            _type = type;
            _subType = subType;
            MainLocation = Location;
            MainSize = size;
        }

        private void TextSet()
        {
            SerialNo_Label.Text = MainForm.ToolDisplayText.SerialNoLabelText;
            Format_Label.Text = MainForm.ToolDisplayText.FormatLabelText;
        }


        /// <summary>
        /// Walks the control tree recursively and gives MainForm.displayFont only to leaf controls;
        /// containers keep their own font.
        /// </summary>
        private void controlFontUpdate(System.Windows.Forms.Control.ControlCollection controls)
        {

            foreach (Control item in controls)
            {
                if (item.HasChildren)
                {
                    controlFontUpdate(item.Controls);
                }
                else
                {
                    if (!(item is Form))
                        item.Font = MainForm.displayFont;
                }
            }
        }


        private void controlFontUpdate()
        {
            if (MainForm.displayFont != null)
            {
                controlFontUpdate(Controls);
            }
        }

        private void comboChose_Load(object sender, EventArgs e)
        {
            controlFontUpdate();
            comboBox.Visible = false;
            numericUpDown1.Visible = false;
            switch (_type)
            {
         
                case 1:
                    comboBox.Visible = true;
                    SerialNo_Label.Visible = false;
                    Format_Label.Visible = true;
                    comboBox.Items.Clear();                   
                    // Subtype 0 lists the gp5 names and any other subtype the xml names; each
                    // entry shows only the text before its first dot, so "A4.gp5" becomes "A4".
                    foreach (var item in( _subType==0? MainForm.PrinterGp5FileNameArray: MainForm.PrinterXmlFileNameArray))
                    {
                        string curItem = item.Split('.')[0];                       
                        comboBox.Items.Add(curItem);
                    }
                    comboBox.SelectedIndex = 0;
                    break;
                case 2:
                    SerialNo_Label.Visible = true;
                    Format_Label.Visible = false;
                    numericUpDown1.Visible = true;
                    break;
                default:
                    break;
            }

            MainForm.isSaveGp5Agree = false;

            // The border is taken off while resizing and then put back; the new size is the layout
            // panel plus 10 pixels in each direction.
            FormBorderStyle = FormBorderStyle.None;
            Size = new Size(autoLocationYPanel1.Size.Width + 10, autoLocationYPanel1.Size.Height + 10);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Location = new Point((MainLocation.X + (MainSize.Width - Size.Width) / 2), (MainLocation.Y + (MainSize.Height - Size.Height) / 2));

            TextSet();
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            MainForm.isSaveGp5Agree = true;
            Close();        
        }

        /// <summary>
        /// Runs on every close, whether or not OK was pressed, so callers tell a confirmed choice
        /// apart only by isSaveGp5Agree.
        /// </summary>
        private void comboChose_FormClosed(object sender, FormClosedEventArgs e)
        {
            Visible = false;
            switch (_type)
            {
               case 1:
                    // One combo index is used for all three arrays, so they must list matching
                    // entries in the same order; FormatString becomes the shown name plus an
                    // underscore.
                    MainForm.PrinterGp5FileName = MainForm.PrinterGp5FileNameArray[comboBox.SelectedIndex];
                    MainForm.PrinterGp5MFileName = MainForm.PrinterGp5MFileNameArray[comboBox.SelectedIndex];
                    MainForm.PrinterXmlFileName = MainForm.PrinterXmlFileNameArray[comboBox.SelectedIndex];
                    MainForm.FormatString = comboBox.Text + "_";
                    break;
                case 2:
                    // "#000" pads the value to three digits: 7 gives "007.gp5", "007_M.gp5",
                    // "007.xml" and FormatString "007_".
                    MainForm.PrinterGp5FileName = numericUpDown1.Value.ToString("#000") + ".gp5";
                    MainForm.PrinterGp5MFileName = numericUpDown1.Value.ToString("#000") + "_M.gp5";
                    MainForm.PrinterXmlFileName = numericUpDown1.Value.ToString("#000") + ".xml";
                    MainForm.FormatString = numericUpDown1.Value.ToString("#000") + "_";
                    break;
                default:
                    MainForm.FormatString = string.Empty;
                    break;
            }

        }
    }
}
