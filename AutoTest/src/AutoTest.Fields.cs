/*
 * Holds the shared state and startup of the test form: enums for version checks, feature levels
 * and pictures, machine-type codes, language texts kept as statics so the dialogs can read them,
 * and the per-run state of the serial test. The constructor builds the designer controls, reads
 * the test mode and the eleven test-item flags from Config.ini, and applies the guest layout. It
 * then calls List_RS232 and only after that Load_All_Language_ini. The string statics and GetFont
 * are null until assigned, so the dialogs that read them in their constructors must be created
 * after that.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Common_conf;
using multiLingualFont;

namespace WindowsFormsApplication1
{
    public enum Judge_Ver { Same, New, Old }
    public enum Support_F { Old, New_Fun_1th, New_Fun_2th }
    public enum LED_Pic
    {
        PanelLED_Green, PanelLED_Red, PanelLED_OFF, PBoard_TicketLED_ON, PBoard_ErrorLED_ON, PBoard_LED_OFF,
        PELSARIA_V_Button_LED_ON, PELSARIA_V_Button_LED_OFF, UartTest_Board
    }

    /// <summary>
    /// Machine type codes, as Main_Loop sets them from the version reply.
    /// </summary>
    public static class AutoTestTool
    {
        /// <summary>
        /// Inside AutoTest the name Machine_Ver means the byte field, so these constants must be
        /// reached as AutoTestTool.Machine_Ver.
        /// </summary>
        public static class Machine_Ver
        {
            public const byte B2 = 2, B3 = 3, B4 = 4, C1 = 7, C2 = 8;
            /// <summary>
            /// The codes are not grouped by letter: A1 and A2 are 5 and 6, C1 and C2 take 7 and 8,
            /// and A3 to A5 continue at 9 to 11.
            /// </summary>
            public const byte A1 = 5, A2 = 6, A3 = 9, A4 = 10, A5 = 11;
        }
    }

    public partial class AutoTest : Form
    {
        public delegate void MyInvoke(string Status);
        public delegate void MyInvoke2(string Status, string Value);
        public delegate void MyInvoke3(string Status, int AD1, int AD2);

        /// <summary>Settings beside the exe: the test mode and the guest test items.</summary>
        public static Config Write_Config = new Config(Path.Combine(Application.StartupPath, "Config.ini"));
        /// <summary>
        /// Both names hold the one Config instance, so every read and write goes to the same
        /// Config.ini beside the exe; assigning a new Config to one of them later would not change
        /// the other.
        /// </summary>
        public static Config Load_Config = Write_Config;

        /// <summary>Texts of the loaded language, filled by Load_All_Language_ini; the dialogs read them too.</summary>
        public static string Clear_InitCode, testing, finished, Check_Boot1_Ver, Check_Boot1_Checksum, Check_Boot2_Ver,
            Check_Boot2_Checksum, Check_FW_Ver, Check_User_Checksum, Check_Default_checksum,
            Check_Hardmware_Ver, Check_Dip1_7_OFF, Check_Dip1_3_OFF, Check_DIP1_ON_others_OFF,
            Check_DIP2_ON_others_OFF, Check_DIP3_ON_others_OFF, Check_DIP4_ON_others_OFF,
            Check_DIP5_ON_others_OFF, Check_DIP6_ON_others_OFF, Check_DIP7_ON_others_OFF, Check_Button1,
            Check_Button2, Check_Coin_Button, Check_Panel_Button, Check_Note_Button, Check_Payout_Button,
            Check_SDCard_Remove, Check_SDCard_Inserted, Check_Thermal_paper_Remove,
            Check_Thermal_paper_Inserted, Check_Thermal_head_Pull_Up, Check_Thermal_head_Close,
            Check_NNx_LowLevel_Remove, Check_NNx_LowLevel_Detect, Check_Ticket_LED_ON, Message_Ticket_LED_ON,
            Check_Ticket_LED_OFF, Message_Ticket_LED_OFF, Check_Error_LED_ON, Message_Error_LED_ON,
            Check_Error_LED_OFF, Message_Error_LED_OFF, Check_Green_LED_ON, Message_Green_LED_ON,
            Check_Green_LED_OFF, Message_Green_LED_OFF, Check_Red_LED_ON, Message_Red_LED_ON,
            Check_Red_LED_OFF, Message_Red_LED_OFF, Check_Print_LED_ON, Message_Print_LED_ON,
            Check_Print_LED_OFF, Message_Print_LED_OFF, Yes_Button, No_Button, Check_Button_AD,
            Check_Thermal_Header_AD, Check_SDCard_Format, Check_Write_RTC, Check_Read_RTC, Check_RTC,
            Check_RTC_deviation, RTC_Wait, second, Check_Fixture_LED, Message_Fixture_LED,
            Check_Uart1_Uart6_status, Check_Uart1_Uart3_status, Uart1_OK, Uart6_OK, Uart3_OK, Uart1_Fail,
            Uart6_Fail, Uart3_Fail, Write_Machine_Number, Read_Machine_Number, Check_Machine_Number,
            Check_Machine_Number_Skip, write_InitialCode, read_InitialCode, Not_necessary_write_init,
            Print_test, Print_test_error, Roller, Cutter, Temperature, Anti_pulling, PaperOut_mask,
            PrintPaper, Print_test_SKIP, Result_Success, Result_NG, select_all, select_none, testItem_group,
            version_Checksum, dipSwitch, button, sensor, led, ad_test, sd_Card_Format, rtc, uart, print_Test,
            machineNumber, submit, Mode_Label, Password_Label, submit_button, cancel_button,
            Input_Machinenumber_Form, Input_Machinenumber, SerialNum_Write_Button, SerialNum_Read_Button,
            Print_result, factory_mode_warning_1, factory_mode_warning_2, factory_mode_warning_3,
            notice_message_1, notice_message_2, CheckPaperOut_Remove;
        /// <summary>
        /// InputBox and Print_test_box copy this into their Font when constructed, so assigning a
        /// new font here later does not reach a dialog that is already open.
        /// </summary>
        public static Font GetFont;

        /// <summary>
        /// Firmware versions from which a model offers the newer test items: 20 characters, the
        /// software version at positions 6-9 and the hardware version at 11-14, each character
        /// ranked by its place in Ver_Index.
        /// </summary>
        private static string SP1V_NewFW_1th = "SP1V#_1200_0100_0000";
        /// <summary>
        /// The two SP1V thresholds differ only in the software part, 1200 against 1300; all four
        /// thresholds share the hardware part 0100.
        /// </summary>
        private static string SP1V_NewFW_2th = "SP1V#_1300_0100_0000";
        private static string GP58VE_NewFW_1th = "GP58E_1200_0100_0000";
        private static string SP1BNx_NewFW_1th = "SP1BN_1200_0100_0000";
        /// <summary>
        /// Ranks run from 0 to 35: digits keep their own value and letters follow, so 'A' ranks 10
        /// and 'C' ranks 12, above any digit.
        /// </summary>
        private static string[] Ver_Index = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
            "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
        /// <summary>The SP1 machine types that command 0x1F stores and 0x20 reads back.</summary>
        private static string SP1_VL_Machine_Code = "VL001";
        private static string SP1_VLS_Machine_Code = "VLS01";

        private string TestMode_ini, TestMode_old, Select_Language, current_path, AllInOneTool_path;
        private int Form_Height;
        /// <summary>
        /// Indexed in the order of the keys array in the constructor, 0 for Version_Checksum_Check
        /// through 10 for Print_Test_Check; the two sizes must match or the loading loop runs past
        /// the end.
        /// </summary>
        private bool[] SelectTest = new bool[11];

        // The device state of a test run.
        private byte[] tmpbyte = new byte[1000];
        private int RS232_RX_Cnt, RS232_Send_cnt;
        private byte RS232_Checksum;
        /// <summary>
        /// Volatile so that a thread polling this flag sees each write from another thread rather
        /// than a cached value.
        /// </summary>
        private volatile bool Respond_Finish;
        private int timer1_cnt, timer1_RTC_cnt, retry_cnt;
        private int Test_Step, Command_Step, DipSwitch_Step, Button_Step, Sensor_Step, LED_Step, AD_Step, SD_Step, RTC_Step, SerialNum_Step;
        private int OK_cnt, Warning_cnt, Error_cnt;
        private byte Machine_Ver, Hardware_Ver, AntiPull, Printer_Name;
        private int Machine_Select_Combo;
        private Support_F Support_NewFunction;
        private bool Skip, No_Battery, Raster_Err, Cutter_Err, Temperature_Err, Drag_Err, Print_Err;
        private string Read_Firmware_Ver, Read_User_Checksum, Read_Default_Checksum, Read_SP1_V_Machine_Code,
            Read_Boot1_Ver, Read_Boot1_Checksum, Read_Boot2_Ver, Read_Boot2_Checksum, Serialnum_Write;
        private DateTime currentTime, Current1, Current2;
        private byte PC_year, PC_month, PC_day, PC_hour, PC_minute, PC_second;
        private int year, month, day, hour, minute, RTC_Cnt;
        private bool RTC_Test;
        private ulong RTC_deviation;
        private Thread MainThread, RS232RxThread;
        private DialogResult YesNo;
        private Show_Picture_Form Show_Pic_Form;

        public AutoTest()
        {
            InitializeComponent();
            // Taken before the guest branch changes Height, so it keeps the full designer height;
            // with the notice box at 80 pixels, the guest form ends up 80 pixels shorter.
            Form_Height = this.Height;

            // When Config.ini or its Mode key is missing this gives guest_mode, so a first start
            // opens in the guest layout.
            TestMode_ini = Load_Config.Load_Config_ini("Mode_Select", "Mode", "guest_mode");
            TestMode_old = TestMode_ini;
            // The match is exact and case-sensitive; any other value, such as Guest_mode, keeps
            // the full designer layout.
            if (TestMode_ini == "guest_mode")
            {
                // The guest layout, as testModeToolStripMenuItem_Click sets it.
                Firmware_version.Enabled = false;
                User_checksum.Enabled = false;
                Default_checksum.Enabled = false;
                Machine_Select_comboBox.Enabled = false;
                Select_TestItem.Visible = true;
                this.Height = Form_Height - groupBox_notice.Height;
                groupBox_notice.Visible = false;
            }

            string[] keys = { "Version_Checksum_Check", "DipSwitch_Check", "Button_Check", "Sensor_Check", "LED_Check", "AD_Check",
                              "SD_Card_Format_Check", "RTC_Check", "Uart_Check", "SerialNumber_Check", "Print_Test_Check" };
            // Uart alone defaults to off, as in SelectTestItem.
            for (int i = 0; i < keys.Length; i++)
                SelectTest[i] = Load_Config.Load_Config_ini("Select_Test_Item", keys[i], i == 8 ? "false" : "true") == "true";

            // Startup always selects the global language section.
            Select_Language = "PELSARIA_Language_Global";
            List_RS232();
            Load_All_Language_ini(Select_Language);
        }

        /// <summary>
        /// Reads key from the language file's section, or gives def when the file, the section or
        /// the key is missing.
        /// </summary>
        private static string Load_Language_ini(string section, string key, string def)
        {
            // A new Config per call rereads Language.ini for every key, so loading all texts reads
            // the file once per text, and edits made while running show up on the next lookup.
            return new Config(Path.Combine(Application.StartupPath, "Language.ini")).Load_Config_ini(section, key, def);
        }

        /// <summary>
        /// The font saved by the font-settings program, or the system's default font when none is
        /// saved.
        /// </summary>
        private static Font GetFont_Setting()
        {
            return FontSettings.getHotKeyFont() ?? SystemFonts.DefaultFont;
        }
    }
}
