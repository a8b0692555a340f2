/*
 * Lets the user pick which hardware test items to run, keeps those choices in the
 * "Select_Test_Item" section of the config ini file, and hands them to callers as a bool array. On
 * Load, labels and font come from static members of AutoTest, then each checkbox is restored from
 * its ini key. Select All and Select None only change the checkboxes. Submit writes every checkbox
 * back to the ini file as "true" or "false" and copies the states into a static array that
 * GetselectItem returns. Because the designer sets Submit's DialogResult to OK, a click also
 * closes the form when it is shown modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class SelectTestItem : Form
    {
        public SelectTestItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static, so every instance of the form shares it. Only indices 0 to 10 are ever written,
        /// so slots 11 to 19 stay false. Until Submit runs at least once, every entry is false,
        /// whatever the ini file holds.
        /// </summary>
        private static bool[] selectItem = new bool[20];

        /// <summary>
        /// Writes exactly eleven keys. Each key name must match the one read in
        /// SelectTestItem_Load, or a saved choice will not be restored the next time the form
        /// opens. The value is the literal string "true" or "false", which is the only form Load
        /// recognises.
        /// </summary>
        private void Submit_Click(object sender, EventArgs e)
        {
            if(Version_Checksum.Checked)AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "Version_Checksum_Check", "true");
            else AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "Version_Checksum_Check", "false");
            
            if(DipSwitch.Checked)AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "DipSwitch_Check", "true");
            else AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "DipSwitch_Check", "false");
            
            if(Button.Checked)AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "Button_Check", "true");
            else AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "Button_Check", "false");

            if (Sensor.Checked) AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "Sensor_Check", "true");
            else AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "Sensor_Check", "false");
            
            if (LED.Checked) AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "LED_Check", "true");
            else AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "LED_Check", "false");

            if (AD_Value.Checked) AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "AD_Check", "true");
            else AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "AD_Check", "false");

            if(SD_Card_Format.Checked)AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "SD_Card_Format_Check", "true");
            else AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "SD_Card_Format_Check", "false");

            if (RTC.Checked) AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "RTC_Check", "true");
            else AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "RTC_Check", "false");

            if (Uart.Checked) AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "Uart_Check", "true");
            else AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "Uart_Check", "false");

            if (SerialNumber.Checked) AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "SerialNumber_Check", "true");
            else AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "SerialNumber_Check", "false");

            if (Print_Test.Checked) AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "Print_Test_Check", "true");
            else AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", "Print_Test_Check", "false");


            // Array positions follow this order: 0 Version_Checksum, 1 DipSwitch, 2 Button, 3
            // Sensor, 4 LED, 5 AD_Value, 6 SD_Card_Format, 7 RTC, 8 Uart, 9 SerialNumber, 10
            // Print_Test. This does not follow the controls' Tag values; for example, AD_Value has
            // Tag "6" but sits at index 5. Callers index by this position, so reordering these
            // lines changes what they read.
            selectItem[0] = Version_Checksum.Checked;
            selectItem[1] = DipSwitch.Checked;
            selectItem[2] = Button.Checked;
            selectItem[3] = Sensor.Checked;
            selectItem[4] = LED.Checked;
            selectItem[5] = AD_Value.Checked;
            selectItem[6] = SD_Card_Format.Checked;
            selectItem[7] = RTC.Checked;
            selectItem[8] = Uart.Checked;
            selectItem[9] = SerialNumber.Checked;
            selectItem[10] = Print_Test.Checked;
        }

        /// <summary>
        /// Returns the shared static array itself, not a copy. Any change a caller makes to it is
        /// seen by later calls, until the next Submit overwrites indices 0 to 10.
        /// </summary>
        public bool[] GetselectItem()
        {
            return selectItem;
        }

        /// <summary>
        /// Only ticks the checkboxes. Nothing reaches the ini file or selectItem until Submit is
        /// clicked.
        /// </summary>
        private void Select_All_Click(object sender, EventArgs e)
        {
            Version_Checksum.Checked = true;
            DipSwitch.Checked = true;
            Button.Checked = true;
            Sensor.Checked = true;
            LED.Checked = true;
            AD_Value.Checked = true;
            SD_Card_Format.Checked = true;
            RTC.Checked = true;
            Uart.Checked = true;
            SerialNumber.Checked = true;
            Print_Test.Checked = true;
        }

        /// <summary>
        /// Mirror of Select_All_Click. It clears the same eleven boxes and likewise persists
        /// nothing.
        /// </summary>
        private void Select_None_Click(object sender, EventArgs e)
        {
            Version_Checksum.Checked = false;
            DipSwitch.Checked = false;
            Button.Checked = false;
            Sensor.Checked = false;
            LED.Checked = false;
            AD_Value.Checked = false;
            SD_Card_Format.Checked = false;
            RTC.Checked = false;
            Uart.Checked = false;
            SerialNumber.Checked = false;
            Print_Test.Checked = false;
            
        }

        /// <summary>
        /// Runs after InitializeComponent, so these texts and this font replace the designer's
        /// English captions and Times New Roman font. Because the checkboxes are AutoSize, each one
        /// resizes to fit its new text and font.
        /// </summary>
        private void SelectTestItem_Load(object sender, EventArgs e)
        {

            Select_All.Text = AutoTest.select_all;
            Select_None.Text = AutoTest.select_none;
            Version_Checksum.Text = AutoTest.version_Checksum;
            DipSwitch.Text = AutoTest.dipSwitch;
            Button.Text = AutoTest.button;
            Sensor.Text = AutoTest.sensor;
            LED.Text = AutoTest.led;
            AD_Value.Text = AutoTest.ad_test;
            SD_Card_Format.Text = AutoTest.sd_Card_Format;
            RTC.Text = AutoTest.rtc;
            Uart.Text = AutoTest.uart;
            Print_Test.Text = AutoTest.print_Test;
            SerialNumber.Text = AutoTest.machineNumber;
            Submit.Text = AutoTest.submit;

            Select_All.Font = AutoTest.GetFont;
            Select_None.Font = AutoTest.GetFont;
            Version_Checksum.Font = AutoTest.GetFont;
            DipSwitch.Font = AutoTest.GetFont;
            Button.Font = AutoTest.GetFont;
            Sensor.Font = AutoTest.GetFont;
            LED.Font = AutoTest.GetFont;
            AD_Value.Font = AutoTest.GetFont;
            SD_Card_Format.Font = AutoTest.GetFont;
            RTC.Font = AutoTest.GetFont;
            Uart.Font = AutoTest.GetFont;
            Print_Test.Font = AutoTest.GetFont;
            SerialNumber.Font = AutoTest.GetFont;
            Submit.Font = AutoTest.GetFont;
            

            // A box is checked only when the loaded value is exactly "true"; C# string == is
            // case-sensitive, so "True" or any other text leaves it unchecked. The third argument
            // is "true" for every key except Uart_Check.
            if (AutoTest.Load_Config.Load_Config_ini("Select_Test_Item", "Version_Checksum_Check", "true") == "true")
                Version_Checksum.Checked = true;
            else
                Version_Checksum.Checked = false;

            
            if (AutoTest.Load_Config.Load_Config_ini("Select_Test_Item", "DipSwitch_Check", "true") == "true")
                DipSwitch.Checked = true;
            else
                DipSwitch.Checked = false;

            if (AutoTest.Load_Config.Load_Config_ini("Select_Test_Item", "Button_Check", "true") == "true")
                Button.Checked = true;
            else
                Button.Checked = false;

            if (AutoTest.Load_Config.Load_Config_ini("Select_Test_Item", "Sensor_Check", "true") == "true")
                Sensor.Checked = true;
            else
                Sensor.Checked = false;

            if (AutoTest.Load_Config.Load_Config_ini("Select_Test_Item", "LED_Check", "true") == "true")
                LED.Checked = true;
            else
                LED.Checked = false;

            if (AutoTest.Load_Config.Load_Config_ini("Select_Test_Item", "AD_Check", "true") == "true")
                AD_Value.Checked = true;
            else
                AD_Value.Checked = false;

            if (AutoTest.Load_Config.Load_Config_ini("Select_Test_Item", "SD_Card_Format_Check", "true") == "true")
                SD_Card_Format.Checked = true;
            else
                SD_Card_Format.Checked = false;

            if (AutoTest.Load_Config.Load_Config_ini("Select_Test_Item", "RTC_Check", "true") == "true")
                RTC.Checked = true;
            else
                RTC.Checked = false;

            // Unlike the other items, the third argument here is "false".
            if (AutoTest.Load_Config.Load_Config_ini("Select_Test_Item", "Uart_Check", "false") == "true")
                Uart.Checked = true;
            else
                Uart.Checked = false;

            if (AutoTest.Load_Config.Load_Config_ini("Select_Test_Item", "SerialNumber_Check", "true") == "true")
                SerialNumber.Checked = true;
            else
                SerialNumber.Checked = false;

            if (AutoTest.Load_Config.Load_Config_ini("Select_Test_Item", "Print_Test_Check", "true") == "true")
                Print_Test.Checked = true;
            else
                Print_Test.Checked = false;

        }

    }
}
