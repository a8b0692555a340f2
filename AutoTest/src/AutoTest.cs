/*
 * Loads localized text and fonts into the main test form, then writes test results as rows in
 * dataGridView1. Load_All_Language_ini fills the form's string fields, and the result methods use
 * those fields as row labels. Each result method adds rows and bumps the shared OK_cnt and
 * Error_cnt counters, so those counters count rows marked success or error. Judge_Ver_Is_New is a
 * static helper that ranks two version strings character by character against the Ver_Index table.
 * Load_All_Language_ini must run before any result method, or the row labels are still unset.
 */
using AutoLocationXPanel;
using System;
using System.IO;					//ini
using System.Drawing;
using System.Runtime.InteropServices; //dll
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class AutoTest : Form
    {
        #region ------Applications and Form load --
        /// <summary>
        /// Re-reads the font setting and every UI string for the chosen language, so it can be
        /// called again when the language changes. Fonts are applied first, then the menu markers,
        /// menu texts, control texts and the string fields the test steps use later. Nearly every
        /// call passes the language name, a key that usually matches the field or control name, and
        /// English text.
        /// </summary>
        private void Load_All_Language_ini(string Select_Language)
        {
            //幫所有字體更換.
             GetFont = GetFont_Setting();
            // Controls holds only the form's direct children, so nested controls such as those
            // inside groupBox_notice are not reached here and are set one by one below.
            foreach (Control ctl in this.Controls) ctl.Font = GetFont;
            // The Start button gets a bold font 6 points larger than the base size. With a 9-point
            // setting, it becomes 15-point bold.
            Start_Test.Font = new Font(GetFont.Name, GetFont.Size + 6, FontStyle.Bold);
            Select_TestItem.Font = GetFont;
            FW_Ver_label.Font = GetFont;
            Firmware_version.Font = GetFont;
            UserChecksum_label.Font = GetFont;
            User_checksum.Font = GetFont;
            Default_Checksum_label.Font = GetFont;
            Default_checksum.Font = GetFont;
            Machine_Select_label.Font = GetFont;
            Machine_Select_comboBox.Font = GetFont;
            label6.Font = GetFont;
            groupBox_notice.Font = GetFont;
            // The notice group box's children are nested one level down, so they need their own
            // loop to get the base font.
            foreach (Control ctl in groupBox_notice.Controls) 
                ctl.Font = GetFont;

            // Menu items are not in the Controls collection, so the menu item font has to be set
            // directly.
            otherToolStripMenuItem.Font = GetFont;
            label1.Font = GetFont;
            RS232_comboBox.Font = GetFont;
            Message.Font = GetFont;
            // The result label is emphasized the same way as the Start button, at base size plus 6
            // and bold.
            TestResult_label.Font = new Font(GetFont.Name, GetFont.Size + 6, FontStyle.Bold);
            //menu                      
            switch (Select_Language)
            {
                // The selected language's menu item gets a "* " prefix and the other gets spaces,
                // so the two texts stay aligned. Any other language name leaves both menu texts as
                // they were.
                case "PELSARIA_Language_Global":
                    globalToolStripMenuItem.Text = "* Global";
                    chineseToolStripMenuItem.Text = "   CHT";
                    break;

                case "PELSARIA_Language_CHT":
                    globalToolStripMenuItem.Text = "   Global";
                    chineseToolStripMenuItem.Text = "* CHT";
                    break;
            }

            // Menu texts come after the marker switch, and each comes from the language file.
            otherToolStripMenuItem.Text = Load_Language_ini(Select_Language, "otherToolStripMenuItem", "Other Functions");
            testModeToolStripMenuItem.Text = Load_Language_ini(Select_Language, "testModeToolStripMenuItem", "Test Mode");
            gP58IIISeriesAllInOneToolToolStripMenuItem.Text = Load_Language_ini(Select_Language, "gP58IIISeriesAllInOneToolToolStripMenuItem", "GP58III Series All-In-One Tool");
            fontSettingToolStripMenuItem.Text = Load_Language_ini(Select_Language, "fontSettingToolStripMenuItem", "Font setting");
            writeSerialNumberToolStripMenuItem.Text = Load_Language_ini(Select_Language, "writeSerialNumberToolStripMenuItem", "Write Serial Number");
            dipSwitchToolStripMenuItem.Text = Load_Language_ini(Select_Language, "dipSwitchToolStripMenuItem", "DIP Switch Setup");

            //  user interface
            FW_Ver_label.Text = Load_Language_ini(Select_Language, "FW_Ver_label", "Firmware Version");
            UserChecksum_label.Text = Load_Language_ini(Select_Language, "UserChecksum_label", "User Checksum");
            Default_Checksum_label.Text = Load_Language_ini(Select_Language, "Default_Checksum_label", "Default Checksum");
            Machine_Select_label.Text = Load_Language_ini(Select_Language, "Machine_Select_label", "Machine Type");
            Start_Test.Text = Load_Language_ini(Select_Language, "Start_Test", "Start");
            Select_TestItem.Text = Load_Language_ini(Select_Language, "Select_TestItem", "Option");
            Skip_button.Text = Load_Language_ini(Select_Language, "Skip_button", "Skip>>");
            // These set the grid's column headers. Every result row added later fills these three
            // columns in this order: item, status, result image.
            Test_Item.HeaderText = Load_Language_ini(Select_Language, "Test_Item", "Test Item");
            Status.HeaderText = Load_Language_ini(Select_Language, "Status", "Status");
            Result.HeaderText = Load_Language_ini(Select_Language, "Result", "Result");
            // Test Item(automatic)
            Clear_InitCode = Load_Language_ini(Select_Language, "Clear_InitCode", "Clear InitialCode");
            // The testing and finished fields are the status cell values the result methods write
            // into column 1.
            testing = Load_Language_ini(Select_Language, "testing", "testing");
            finished = Load_Language_ini(Select_Language, "finished", "finished");
            Check_Boot1_Ver = Load_Language_ini(Select_Language, "Check_Boot1_Ver", "Check Bootloader1 Version:");
            Check_Boot1_Checksum = Load_Language_ini(Select_Language, "Check_Boot1_Checksum", "Check Bootloader1 Checksum:");
            Check_Boot2_Ver = Load_Language_ini(Select_Language, "Check_Boot2_Ver", "Check Bootloader2 Version:");
            Check_Boot2_Checksum = Load_Language_ini(Select_Language, "Check_Boot2_Checksum", "Check Bootloader2 Checksum:");
            Check_FW_Ver = Load_Language_ini(Select_Language, "Check_FW_Ver", "Check Firmware Version:");
            Check_User_Checksum = Load_Language_ini(Select_Language, "Check_User_Checksum", "Check User Checksum:");
            Check_Default_checksum = Load_Language_ini(Select_Language, "Check_Default_checksum", "Check Default checksum:");
            Check_Hardmware_Ver = Load_Language_ini(Select_Language, "Check_Hardmware_Ver", "Check Hardmware Version:");
            Check_Dip1_7_OFF = Load_Language_ini(Select_Language, "Check_Dip1_7_OFF", "Check Dip1~Dip7 OFF");
            Check_Dip1_3_OFF = Load_Language_ini(Select_Language, "Check_Dip1_3_OFF", "Check Dip1~Dip3 OFF");
            Check_DIP1_ON_others_OFF = Load_Language_ini(Select_Language, "Check_DIP1_ON_others_OFF", "Check DIP1 ON others OFF");
            Check_DIP2_ON_others_OFF = Load_Language_ini(Select_Language, "Check_DIP2_ON_others_OFF", "Check DIP2 ON others OFF");
            Check_DIP3_ON_others_OFF = Load_Language_ini(Select_Language, "Check_DIP3_ON_others_OFF", "Check DIP3 ON others OFF");
            Check_DIP4_ON_others_OFF = Load_Language_ini(Select_Language, "Check_DIP4_ON_others_OFF", "Check DIP4 ON others OFF");
            Check_DIP5_ON_others_OFF = Load_Language_ini(Select_Language, "Check_DIP5_ON_others_OFF", "Check DIP5 ON others OFF");
            Check_DIP6_ON_others_OFF = Load_Language_ini(Select_Language, "Check_DIP6_ON_others_OFF", "Check DIP6 ON others OFF");
            Check_DIP7_ON_others_OFF = Load_Language_ini(Select_Language, "Check_DIP7_ON_others_OFF", "Check DIP7 ON others OFF");
            Check_Button1 = Load_Language_ini(Select_Language, "Check_Button1", "Check Button1");
            Check_Button2 = Load_Language_ini(Select_Language, "Check_Button2", "Check Button2");
            Check_Coin_Button = Load_Language_ini(Select_Language, "Check_Coin_Button", "Check Coin Button");
            Check_Panel_Button = Load_Language_ini(Select_Language, "Check_Panel_Button", "Check Panel ButtonZ");
            Check_Note_Button = Load_Language_ini(Select_Language, "Check_Note_Button", "Check Note Button");
            Check_Payout_Button = Load_Language_ini(Select_Language, "Check_Payout_Button", "Check Payout Button");
            Check_SDCard_Remove = Load_Language_ini(Select_Language, "Check_SDCard_Remove", "Check SDCard Remove");
            Check_SDCard_Inserted = Load_Language_ini(Select_Language, "Check_SDCard_Inserted", "Check SDCard Inserted");
            Check_Thermal_paper_Remove = Load_Language_ini(Select_Language, "Check_Thermal_paper_Remove", "Check Thermal paper Remove");
            Check_Thermal_paper_Inserted = Load_Language_ini(Select_Language, "Check_Thermal_paper_Inserted", "Check Thermal paper Inserted");
            Check_Thermal_head_Pull_Up = Load_Language_ini(Select_Language, "Check_Thermal_head_Pull_Up", "Check Thermal head Pull Up");
            Check_Thermal_head_Close = Load_Language_ini(Select_Language, "Check_Thermal_head_Close", "Check Thermal head Close");
            Check_NNx_LowLevel_Remove = Load_Language_ini(Select_Language, "Check_NNx_LowLevel_Remove", "Check paper roll Remove");
            Check_NNx_LowLevel_Detect = Load_Language_ini(Select_Language, "Check_NNx_LowLevel_Detect", "Check paper roll Inserted");
            Check_Ticket_LED_ON = Load_Language_ini(Select_Language, "Check_Ticket_LED_ON", "Check if Ticket LED is turned on");
            // Each Message_ string is the yes/no question paired with the Check_ label above it.
            // Yes_Button and No_Button hold the answer texts.
            Message_Ticket_LED_ON = Load_Language_ini(Select_Language, "Message_Ticket_LED_ON", "Is Ticket LED light?");
            Check_Ticket_LED_OFF = Load_Language_ini(Select_Language, "Check_Ticket_LED_OFF", "Check if Ticket LED is turned off");
            Message_Ticket_LED_OFF = Load_Language_ini(Select_Language, "Message_Ticket_LED_OFF", "Is Ticket LED off?");
            Check_Error_LED_ON = Load_Language_ini(Select_Language, "Check_Error_LED_ON", "Check if Error LED is turned on");
            Message_Error_LED_ON = Load_Language_ini(Select_Language, "Message_Error_LED_ON", "Is Error LED light?");
            Check_Error_LED_OFF = Load_Language_ini(Select_Language, "Check_Error_LED_OFF", "Check if Error LED is turned off");
            Message_Error_LED_OFF = Load_Language_ini(Select_Language, "Message_Error_LED_OFF", "Is Error LED off?");
            Check_Green_LED_ON = Load_Language_ini(Select_Language, "Check_Green_LED_ON", "Check if Green LED is turned on");
            Message_Green_LED_ON = Load_Language_ini(Select_Language, "Message_Green_LED_ON", "Is Green LED light?");
            Check_Green_LED_OFF = Load_Language_ini(Select_Language, "Check_Green_LED_OFF", "Check if Green LED is turned off");
            Message_Green_LED_OFF = Load_Language_ini(Select_Language, "Message_Green_LED_OFF", "Is Green LED off?");
            Check_Red_LED_ON = Load_Language_ini(Select_Language, "Check_Red_LED_ON", "Check if Red LED is turned on");
            Message_Red_LED_ON = Load_Language_ini(Select_Language, "Message_Red_LED_ON", "Is Red LED light?");
            Check_Red_LED_OFF = Load_Language_ini(Select_Language, "Check_Red_LED_OFF", "Check if Red LED is turned off");
            Message_Red_LED_OFF = Load_Language_ini(Select_Language, "Message_Red_LED_OFF", "Is Red LED off?");
            Check_Print_LED_ON = Load_Language_ini(Select_Language, "Check_Print_LED_ON", "Check if Print LED is turned on");
            Message_Print_LED_ON = Load_Language_ini(Select_Language, "Message_Print_LED_ON", "Is Print LED light?");
            Check_Print_LED_OFF = Load_Language_ini(Select_Language, "Check_Print_LED_OFF", "Check if Print LED is turned off");
            Message_Print_LED_OFF = Load_Language_ini(Select_Language, "Message_Print_LED_OFF", "Is Print LED off?");
            Yes_Button = Load_Language_ini(Select_Language, "Yes_Button", "Yes");
            No_Button = Load_Language_ini(Select_Language, "No_Button", "No");
            Check_Button_AD = Load_Language_ini(Select_Language, "Check_Button_AD", "Check Button AD");
            Check_Thermal_Header_AD = Load_Language_ini(Select_Language, "Check_Thermal_Header_AD", "Check Thermal header AD");
            Check_SDCard_Format = Load_Language_ini(Select_Language, "Check_SDCard_Format", "Check SDCard Format");
            Check_Write_RTC = Load_Language_ini(Select_Language, "Check_Write_RTC", "Check RTC: Write RTC test..");
            Check_Read_RTC = Load_Language_ini(Select_Language, "Check_Read_RTC", "Check RTC: Read RTC test..");
            Check_RTC = Load_Language_ini(Select_Language, "Check_RTC", "Check RTC");
            // This label is followed by a measured deviation in seconds when the RTC step reports.
            Check_RTC_deviation = Load_Language_ini(Select_Language, "Check_RTC_deviation", "Check RTC => deviation value(sec):");

            // RTC_Wait and second are separate pieces so a countdown number can go between them.
            RTC_Wait = Load_Language_ini(Select_Language, "RTC_Wait", "RTC Test: Please wait");
            second = Load_Language_ini(Select_Language, "second", "second");
            Check_Fixture_LED = Load_Language_ini(Select_Language, "Check_Fixture_LED", "Check Uart: Please check Fixture LED");
            Message_Fixture_LED = Load_Language_ini(Select_Language, "Message_Fixture_LED", "Are both Fixture LED on?");
            Check_Uart1_Uart6_status = Load_Language_ini(Select_Language, "Check_Uart1_Uart6_status", "Check Uart: Check Uart1 & Uart6 status..");
            Check_Uart1_Uart3_status = Load_Language_ini(Select_Language, "Check_Uart1_Uart3_status", "Check Uart: Check Uart1 & Uart3 status..");
            Uart1_OK = Load_Language_ini(Select_Language, "Uart1_OK", "Check Uart:  Uart1 OK ");
            Uart6_OK = Load_Language_ini(Select_Language, "Uart6_OK", "Check Uart:  Uart6 OK");
            Uart3_OK = Load_Language_ini(Select_Language, "Uart3_OK", "Check Uart:  Uart3 OK");
            Uart1_Fail = Load_Language_ini(Select_Language, "Uart1_Fail", "Check Uart:  Uart1 Fail");
            Uart6_Fail = Load_Language_ini(Select_Language, "Uart6_Fail", "Check Uart:  Uart6 Fail");
            Uart3_Fail = Load_Language_ini(Select_Language, "Uart3_Fail", "Check Uart:  Uart3 Fail");
            Write_Machine_Number = Load_Language_ini(Select_Language, "Write_Machine_Number", "Write Serial Number");
            Read_Machine_Number = Load_Language_ini(Select_Language, "Read_Machine_Number", "Read Serial Number");
            Check_Machine_Number = Load_Language_ini(Select_Language, "Check_Machine_Number", "Check Serial Number:");
            Check_Machine_Number_Skip = Load_Language_ini(Select_Language, "Check_Machine_Number_Skip", "Check Serial Number:  Skip");
            write_InitialCode = Load_Language_ini(Select_Language, "write_InitialCode", "Write InitialCode");
            read_InitialCode = Load_Language_ini(Select_Language, "read_InitialCode", "Product activation");
            Not_necessary_write_init = Load_Language_ini(Select_Language, "Not_necessary_write_init", "Test is fail , it is not necessary to write initialCode!");
            Print_test = Load_Language_ini(Select_Language, "Print_test", "Print test");
            Print_test_error = Load_Language_ini(Select_Language, "Print_test_error", "Print test error");
            Roller = Load_Language_ini(Select_Language, "Roller", "Roller");
            Cutter = Load_Language_ini(Select_Language, "Cutter", "Cutter");
            Temperature = Load_Language_ini(Select_Language, "Temperature", "Temperature");
            Anti_pulling = Load_Language_ini(Select_Language, "Anti_pulling", "Anti-drag");
            PaperOut_mask = Load_Language_ini(Select_Language, "PaperOut_mask", "PaperOut");
            PrintPaper = Load_Language_ini(Select_Language, "PrintPaper", "Print paper");
            Print_test_SKIP = Load_Language_ini(Select_Language, "Print_test_SKIP", "Print test:  Skip");
            // These two strings are the final verdict texts for the whole run.
            Result_Success = Load_Language_ini(Select_Language, "Result_Success", "Success");
            Result_NG = Load_Language_ini(Select_Language, "Result_NG", "NG");
            select_all = Load_Language_ini(Select_Language, "select_all", "Select All");
            select_none = Load_Language_ini(Select_Language, "select_none", "Select None");
            //Option(manual)
            testItem_group = Load_Language_ini(Select_Language, "testItem_group", "Test Item");
            version_Checksum = Load_Language_ini(Select_Language, "version_Checksum", "Version and Checksum");
            dipSwitch = Load_Language_ini(Select_Language, "dipSwitch", "DipSwitch");
            button = Load_Language_ini(Select_Language, "button", "Button");
            sensor = Load_Language_ini(Select_Language, "sensor", "Sensor");
            led = Load_Language_ini(Select_Language, "led", "LED");
            ad_test = Load_Language_ini(Select_Language, "ad_test", "AD Value");
            sd_Card_Format = Load_Language_ini(Select_Language, "sd_Card_Format", "SD_Card_Format");
            rtc = Load_Language_ini(Select_Language, "rtc", "RTC");
            uart = Load_Language_ini(Select_Language, "uart", "Uart");
            print_Test = Load_Language_ini(Select_Language, "print_Test", "Print_Test");
            machineNumber = Load_Language_ini(Select_Language, "machineNumber", "MachineNumber");
            //Write Serial Number
            submit = Load_Language_ini(Select_Language, "Submit_button", "Submit");
            Mode_Label = Load_Language_ini(Select_Language, "Mode_Label", "Mode:");
            Password_Label = Load_Language_ini(Select_Language, "Password_Label", "Password:");
            submit_button = Load_Language_ini(Select_Language, "submit_button", "Submit");
            cancel_button = Load_Language_ini(Select_Language, "cancel_button", "Cancel");
            Input_Machinenumber_Form = Load_Language_ini(Select_Language, "Input_Machinenumber_Form", "Serial number test");
            Input_Machinenumber = Load_Language_ini(Select_Language, "Input_Machinenumber", "Please input Machine number!");
            SerialNum_Write_Button = Load_Language_ini(Select_Language, "SerialNum_Write_Button", "Write");
            SerialNum_Read_Button = Load_Language_ini(Select_Language, "SerialNum_Read_Button", "Read");
            Print_result = Load_Language_ini(Select_Language, "Print_result", "How about the output for printing?");
            //warning 
            factory_mode_warning_1 = Load_Language_ini(Select_Language, "factory_mode_warning_1", "Only for factory production!");
            factory_mode_warning_2 = Load_Language_ini(Select_Language, "factory_mode_warning_2", "Auto test will need test fixture in factory mode.");
            factory_mode_warning_3 = Load_Language_ini(Select_Language, "factory_mode_warning_3", "We are not responsible for any equipment problems due to inappopriate operation!");

            // The notice group's title is loaded from the key notice_group, which differs from the
            // field naming used elsewhere.
            groupBox_notice.Text = Load_Language_ini(Select_Language, "notice_group", "notice");
            notice_message_1 = Load_Language_ini(Select_Language, "notice_message_1", "(1)  Please connect UART fixture before power on");
            notice_message_2 = Load_Language_ini(Select_Language, "notice_message_2", "(2)  Please turn on the RTC switch.");
            // Both notice lines are joined with CRLF into one label. The label is not
            // auto-wrapped, so it shows as two lines.
            label6.Text = notice_message_1 + "\r\n" + notice_message_2;
            CheckPaperOut_Remove = Load_Language_ini(Select_Language, "CheckPaperOut_Remove", "Remove paper");
        }

        #endregion
        #region ------Function Sub or Def--
        #region -----Ver
        /// <summary>
        /// Compares two version strings and tells whether Ver_2 is newer than, older than, or the
        /// same as Ver_1. Identical strings return Same at once. Otherwise characters 6–9, then
        /// 11–14, are ranked by their index in Ver_Index, and the first position where the ranks
        /// differ decides the result. Both strings need at least 15 characters, or Substring
        /// throws. machine_ver is not read.
        /// </summary>
        public static Judge_Ver Judge_Ver_Is_New(string Ver_1, string Ver_2, byte machine_ver)
        {
            // Exact string equality is checked first, so identical strings of any length return
            // Same without any Substring calls.
            if (Ver_1 == Ver_2)
                return Judge_Ver.Same;

            // Each pair of arrays keeps one slot per compared position, 4 for software and 4 for
            // hardware. Each slot is read only in the loop step that fills it.
            string[] Ver_available = new string[4];
            int[] Ver_available_index = new int[4];

            string[] Ver_factory = new string[4];
            int[] Ver_factory_index = new int[4];

            string[] Ver_available_hardware = new string[4];
            int[] Ver_available_index_hardware = new int[4];

            string[] Ver_factory_hardware = new string[4];
            int[] Ver_factory_index_hardware = new int[4];
            int i = 0, j = 0;
            //software
            for (int loc = 6; loc <= 9; loc++)
            {
                // One character is taken at a time, and its rank is its position in Ver_Index. A
                // character missing from Ver_Index gets -1, so it ranks below every listed
                // character.
                Ver_available[i] = Ver_1.Substring(loc, 1);
                Ver_available_index[i] = Array.IndexOf(Ver_Index, Ver_available[i]);
                Ver_factory[i] = Ver_2.Substring(loc, 1);
                Ver_factory_index[i] = Array.IndexOf(Ver_Index, Ver_factory[i]);
                // The first position with a higher rank in Ver_2 returns New, and a lower rank
                // returns Old. For example, if position 6 ties and at position 7 Ver_1 ranks 3 and
                // Ver_2 ranks 5, the result is New and later positions are never looked at.
                if (Ver_factory_index[i] > Ver_available_index[i])
                {
                    return Judge_Ver.New;
                }
                else if (Ver_factory_index[i] < Ver_available_index[i])
                {
                    return Judge_Ver.Old;
                }
                i++;
            }
            //hardware
            for (int loc = 11; loc <= 14; loc++)
            {
                // The hardware part is compared the same way over positions 11–14, and only when
                // all four software positions tie. Position 10 is never compared.
                Ver_available_hardware[j] = Ver_1.Substring(loc, 1);
                Ver_available_index_hardware[j] = Array.IndexOf(Ver_Index, Ver_available_hardware[j]);
                Ver_factory_hardware[j] = Ver_2.Substring(loc, 1);
                Ver_factory_index_hardware[j] = Array.IndexOf(Ver_Index, Ver_factory_hardware[j]);
                if (Ver_factory_index_hardware[j] > Ver_available_index_hardware[j])
                {
                    return Judge_Ver.New;
                }
                else if (Ver_factory_index_hardware[j] < Ver_available_index_hardware[j])
                {
                    return Judge_Ver.Old;
                }
                j++;
            }
            // This is reached only when the strings differ but all eight compared positions have
            // equal rank, so the difference lies outside positions 6–9 and 11–14. Such pairs are
            // reported as Old.
            return Judge_Ver.Old;
        }
        #endregion
        #region -----Show_Message
        /// <summary>
        /// Runs whenever rows are added. It scrolls so the newest row is at the top of the visible
        /// area and writes 1-based numbers into the new rows' headers. If two rows are added
        /// starting at index 4, their headers become "5" and "6".
        /// </summary>
        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Rows.Count - 1 is the last row index. Assigning it on every add keeps the latest
            // result in view while a test runs.
            dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows.Count - 1;
            for (int ix = 0; ix < e.RowCount; ix++)
                dataGridView1.Rows[e.RowIndex + ix].HeaderCell.Value = (e.RowIndex + ix + 1).ToString();
        }
        /// <summary>
        /// Adds a fixed two-cell row. Unlike the result methods, it does not change OK_cnt or
        /// Error_cnt.
        /// </summary>
        private void Show_Main(Object sender, EventArgs e)
        {
            dataGridView1.Rows.Add("檢查", "OK");
        }
        /// <summary>
        /// Reports the clear-initial-code step in two phases. A "testing" call adds a row with a
        /// blank result image. A later "finished" or "error" call rewrites the status and image of
        /// whatever row is last and bumps the matching counter. If another row was added in
        /// between, that other row is the one overwritten. Any other Status value does nothing.
        /// </summary>
        private void Show_Clear_InitialCode(string Status)
        {
            switch (Status)
            {
                case "testing":
                    dataGridView1.Rows.Add(Clear_InitCode, testing, Resource1.Blank);
                    break;
                case "finished":
                    // RowCount - 1 targets the row added by the "testing" call, on the condition
                    // that nothing was added after it.
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressSuccess;
                    OK_cnt++;
                    break;
                case "error":
                    // An error still shows "finished" as the status. Only the result image and
                    // Error_cnt tell it apart from success.
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressError;
                    Error_cnt++;
                    break;
            }
        }
        /// <summary>
        /// Handles only "finished". It adds four rows: firmware version, user checksum, default
        /// checksum and hardware type, and each row bumps either OK_cnt or Error_cnt, so the two
        /// together grow by exactly 4. Each read value is compared with the form's expected value,
        /// and guest_mode passes all three text checks whatever was read.
        /// </summary>
        private void Show_Version(string Status)
        {
            string Comm_Firmware;
            string user_Checksum;
            string Default_Checksum_def;
            string hardware_Version;
            Boolean Version_Change = false;
            switch (Status)
            {
                
                case "finished":

                    // The row label is the localized prefix, a space, then the value read from the
                    // device, so the actual reading is visible even on a pass.
                    Comm_Firmware = "";
                    Comm_Firmware += Check_FW_Ver + " ";
                    Comm_Firmware += Read_Firmware_Ver;
                    // The comparison is exact, ordinal and case-sensitive string equality with the
                    // text box. An extra space or a different letter case in either one counts as
                    // a mismatch.
                    if ((Read_Firmware_Ver == Firmware_version.Text || TestMode_ini == "guest_mode"))//正常流程
                    {
                        dataGridView1.Rows.Add(Comm_Firmware, finished, Resource1.ProgressSuccess);
                        OK_cnt++;
                    }
                    else
                    {
                        dataGridView1.Rows.Add(Comm_Firmware, finished, Resource1.ProgressError);
                        Error_cnt++;
                    }

                    user_Checksum = "";
                    user_Checksum += Check_User_Checksum + " ";
                    user_Checksum += Read_User_Checksum;
                    if ((Read_User_Checksum == User_checksum.Text || TestMode_ini == "guest_mode"))//正常流程
                    {
                        dataGridView1.Rows.Add(user_Checksum, finished, Resource1.ProgressSuccess);
                        OK_cnt++;
                    }
                    else
                    {
                        dataGridView1.Rows.Add(user_Checksum, finished, Resource1.ProgressError);
                        Error_cnt++;
                    }

                    Default_Checksum_def = "";
                    Default_Checksum_def += Check_Default_checksum + " ";
                    Default_Checksum_def += Read_Default_Checksum;
                    if ((Read_Default_Checksum == Default_checksum.Text || TestMode_ini == "guest_mode"))//正常流程
                    {
                        dataGridView1.Rows.Add(Default_Checksum_def, finished, Resource1.ProgressSuccess);
                        OK_cnt++;
                    }
                    else
                    {
                        dataGridView1.Rows.Add(Default_Checksum_def, finished, Resource1.ProgressError);
                        Error_cnt++;
                    }

                    // The hardware row is built in three steps: a type name from Machine_Ver and
                    // Printer_Name, an anti-drag suffix, then a check that the machine type
                    // selected in the combo box fits the reported Machine_Ver.
                    Version_Change = false;
                    hardware_Version = "";
                    hardware_Version += Check_Hardmware_Ver + " ";



                    // Machine version verify
                    if (Machine_Ver == 1) //case PELSARIA
                    {
                        // For the codes that branch on it, Printer_Name 0 picks the first label
                        // and any other value picks the "SP1" label. Codes 2 and 9–11 ignore
                        // Printer_Name.
                        if (Printer_Name == 0)      //smart
                            hardware_Version += "PELSARIA III BDx";
                        else
                            hardware_Version += "SP1 BDx";
                    }
                    else if (Machine_Ver == 2) //case Open SP
                    {
                        hardware_Version += "GP-58 3.75";
                    }
                    else if (Machine_Ver == 3) //case NNx
                    {
                        if (Printer_Name == 0)      //smart
                            hardware_Version += "GP-58 III NNx";
                        else
                            hardware_Version += "SP1 NNx";
                    }
                    else if (Machine_Ver == 4) //case BNx
                    {
                        if (Printer_Name == 0)      //smart
                            hardware_Version += "GP-58 III BNx";
                        else
                            hardware_Version += "SP1 BNx";
                    }
                    else if (Machine_Ver == 5 || Machine_Ver == 6) //case GP-58III VARx
                    {
                        if (Printer_Name == 0)      //smart
                            hardware_Version += "GP-58 V";
                        else
                            hardware_Version += "SP1 V";
                    }
                    else if (Machine_Ver == 7 || Machine_Ver == 8) //case GP-58III VEx
                    {
                        if (Printer_Name == 0)      //smart
                            hardware_Version += "GP-58 VE";
                        else
                            hardware_Version += "SP1 VE";
                    }
                    else if (Machine_Ver == 9)               //SP1 VR or SP1 VM
                        hardware_Version += "SP1 VR/MR";
                    else if (Machine_Ver == 10)               //SP1 VL
                        hardware_Version += "SP1 VL";
                    else if (Machine_Ver == 11)               //SP1 VLS
                        hardware_Version += "SP1 VLS";
                    else
                        hardware_Version += "Unknow";

                    // Only AntiPull == 1 counts as anti-drag. Every other value, including 0 or an
                    // unset field, shows "(not anti-drag)".
                    if (AntiPull == 1)
                        hardware_Version += "  (anti-drag)";
                    else
                        hardware_Version += "  (not anti-drag)";

                    // For codes 5, 10 and 11, the four checks together pass only when
                    // SelectedIndex equals Machine_Ver. For example, Machine_Ver 10 with
                    // SelectedIndex 5 trips the second check, and SelectedIndex 3 trips the first.
                    if (Machine_Ver == 5 || Machine_Ver == 10 || Machine_Ver == 11)
                    {
                        if (Machine_Select_comboBox.SelectedIndex != 5 && Machine_Select_comboBox.SelectedIndex != 10 && Machine_Select_comboBox.SelectedIndex != 11)
                        {
                            Version_Change = true;
                        }

                        if (Machine_Select_comboBox.SelectedIndex == 5 && Machine_Ver != 5)
                        {
                            Version_Change = true;
                        }
                        if (Machine_Select_comboBox.SelectedIndex == 10 && Machine_Ver != 10)
                        {
                            Version_Change = true;
                        }
                        if (Machine_Select_comboBox.SelectedIndex == 11 && Machine_Ver != 11)
                        {
                            Version_Change = true;
                        }
                    }
                    else if (Machine_Ver == 6)
                    {
                        if (Machine_Select_comboBox.SelectedIndex != 6)
                        {
                            Version_Change = true;
                        }
                    }
                    else if (Machine_Ver == 7)
                    {
                        if (Machine_Select_comboBox.SelectedIndex != 7)
                        {
                            Version_Change = true;
                        }
                    }
                    else if (Machine_Ver == 8)
                    {
                        if (Machine_Select_comboBox.SelectedIndex != 8)
                        {
                            Version_Change = true;
                        }
                    }
                    else if (Machine_Ver == 9)
                    {
                        if (Machine_Select_comboBox.SelectedIndex != 9)
                        {
                            Version_Change = true;
                        }
                    }
                    else if (Machine_Ver == 4)
                    {
                        // Code 4 accepts two combo selections, index 3 or 4. Every other listed
                        // code needs its own index.
                        if (Machine_Select_comboBox.SelectedIndex != 3 && Machine_Select_comboBox.SelectedIndex != 4)
                        {
                            Version_Change = true;
                        }
                    }
                    else
                    {
                        // Every other code, including 0-3 and anything above 11, is checked
                        // against Hardware_Ver rather than Machine_Ver. This relies on the combo
                        // box item order matching those values.
                        if (Machine_Select_comboBox.SelectedIndex != Hardware_Ver)
                        {
                            Version_Change = true;
                        }
                    }

                    // Selecting combo index 4 sets No_Battery, whatever the device reported. This
                    // method only ever sets it to true and never clears it.
                    if (Machine_Select_comboBox.SelectedIndex == 4)
                    {
                        No_Battery = true;
                    }

                    // A type mismatch is flagged and failed only in ict_factory mode. In other
                    // modes, the row passes and shows no error text. The suffix is appended with
                    // no separating space.
                    if (Version_Change == true && TestMode_ini == "ict_factory")
                    {
                        hardware_Version += "Version Error";
                    }

                    // Machine_Ver 0 fails in every mode, including guest_mode. Any other code
                    // fails only on a type mismatch in ict_factory mode.
                    if (Machine_Ver == 0 || (Version_Change == true && TestMode_ini == "ict_factory"))//fail test  
                    {
                        dataGridView1.Rows.Add(hardware_Version, finished, Resource1.ProgressError);
                        Error_cnt++;
                    }
                    else //正常流程
                    {
                        dataGridView1.Rows.Add(hardware_Version, finished, Resource1.ProgressSuccess);
                        OK_cnt++;
                    }



                    break;
            }
        }
        /// <summary>
        /// Handles only "finished". It adds four rows, each with the localized label and the value
        /// read: bootloader 1 version and checksum, then bootloader 2 version and checksum. Nothing
        /// is compared, so all four rows are marked success and OK_cnt grows by 4 on every call.
        /// </summary>
        private void Boot_Version(string Status)
        {
            string Comm_Boot1_ver;
            string Comm_Boot1_Checksum;
            string Comm_Boot2_ver;
            string Comm_Boot2_Checksum;

            switch (Status)
            {
                case "finished":
                    //Comm_Boot1_ver
                    Comm_Boot1_ver = "";
                    Comm_Boot1_ver += Check_Boot1_Ver + " ";
                    Comm_Boot1_ver += Read_Boot1_Ver;
                    // These rows are always marked success. They record the readings and never
                    // affect Error_cnt.
                    dataGridView1.Rows.Add(Comm_Boot1_ver, finished, Resource1.ProgressSuccess);
                    OK_cnt++;
                    //Comm_Boot1_Checksum
                    Comm_Boot1_Checksum = "";
                    Comm_Boot1_Checksum += Check_Boot1_Checksum + " ";
                    Comm_Boot1_Checksum += Read_Boot1_Checksum;
                    dataGridView1.Rows.Add(Comm_Boot1_Checksum, finished, Resource1.ProgressSuccess);
                    OK_cnt++;
                    //Comm_Boot2_ver
                    Comm_Boot2_ver = "";
                    Comm_Boot2_ver += Check_Boot2_Ver + " ";
                    Comm_Boot2_ver += Read_Boot2_Ver;
                    dataGridView1.Rows.Add(Comm_Boot2_ver, finished, Resource1.ProgressSuccess);
                    OK_cnt++;
                    //Comm_Boot2_Checksum
                    Comm_Boot2_Checksum = "";
                    Comm_Boot2_Checksum += Check_Boot2_Checksum + " ";
                    Comm_Boot2_Checksum += Read_Boot2_Checksum;
                    dataGridView1.Rows.Add(Comm_Boot2_Checksum, finished, Resource1.ProgressSuccess);
                    OK_cnt++;

                    break;
            }
        }

        #endregion
        #endregion
    }
}
