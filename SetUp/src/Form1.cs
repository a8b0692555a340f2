/*
 * Sets up a printer queue on Windows for a printer attached by serial or USB. It finds the
 * installed queue named SP1_Printer_Name, finds the port the printer answers on, points the queue
 * at that port and writes the port's serial settings to the registry. In COM mode each attempt
 * opens one port at one baud rate and sends the two-byte query 1B 54; RS232RxFun collects the
 * reply on a background thread while TimeOutWatch waits on another, and whichever finishes first
 * decides the next step. A valid reply goes to ShowRX, which checks model and firmware and hands
 * off to PrinterScanOkAndSetPort, while a timeout posts SerialPort_Scan for the next baud rate or
 * port. In USB mode the port name comes from a device key in the registry, polled by timer2_Tick
 * until it appears, and PrinterScanOkAndSetPort_new then registers that port with the Local Port
 * monitor. Printers and ports are listed through WMI, and most paths end by closing the form.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using Microsoft.Win32;
using System.Drawing;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        //定義接收事件的delegate
        public delegate void PortScan_Invoke(byte portIndex, byte brIndex);

        /// <summary>
        /// Appended to the window title in Form1_Load, so the title ends with this text including
        /// its leading space.
        /// </summary>
        public static string AP_Version = " V6.5.0";


        //64位元的OS路徑差別
        private const string Path_Installprinter_x64 =
             @"C:\Program Files (x86)\ICT\SmartPrinter\installprinter.cmd";


        //定義:  ICT Printer在Printers and Faxes畫面上顯示名稱
        private const string SP1_Printer_Name = "ICT Smart Printer";


        /// <summary>
        /// Character counts for the inline strings of DeletePortData: MAX_PORTNAME_LEN sizes
        /// sztPortName and MAX_NETWORKNAME_LEN sizes sztName.
        /// </summary>
        private const int MAX_PORTNAME_LEN = 64;

        private const int MAX_NETWORKNAME_LEN = 49;

        private const int MAX_SNMP_COMMUNITY_STR_LEN = 33;

        private const int MAX_QUEUENAME_LEN = 33;

        private const int MAX_IPADDR_STR_LEN = 16;



        private const int RESERVED_BYTE_ARRAY_SIZE = 540;

        #region portmonitor.cs

        //---------------------------------------------------------------------
        // Port monitor RAW structures
        // Information about the DeletePort command to send to the monitor
        //---------------------------------------------------------------------


        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct DeletePortData
        {
            /// <summary>
            /// Marshalled as a fixed array of MAX_PORTNAME_LEN UTF-16 characters inside the
            /// structure rather than as a pointer, so DeletePrinterPort can copy the whole struct
            /// into one unmanaged buffer with StructureToPtr. ByValTStr always keeps room for a
            /// terminating null, so a name longer than 63 characters is cut.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PORTNAME_LEN)]
            public String sztPortName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_NETWORKNAME_LEN)]
            public String sztName;           // empty
            /// <summary>
            /// DeletePrinterPort sets this to 1 and dwReserved to 0 before the structure is copied
            /// out.
            /// </summary>
            public UInt32 dwVersion;         // Version of the structure
            public UInt32 dwReserved;        // reserved parameter; set to 0.
        }
        // Security access rights used in the DeletePort call
        private enum PrinterAccess
        {
            ServerAdmin = (0x00000001),   // Server Admin  
            ServerEnum = (0x00000002),   // Server Enum
            PrinterAdmin = (0x00000004),   // Printer Admin
            PrinterUse = (0x00000008),   // Printer Use
            JobAdmin = (0x00000010),   // Job Admin
            JobRead = (0x00000020),   // Job Read
            StandardRightsRequired = (0x000F0000),
            /// <summary>
            /// Combines to 0x000F000C, that is 0x000F0000 | 0x8 | 0x4. The OpenPrinter calls in
            /// this file request ServerAdmin instead.
            /// </summary>
            PrinterAllAccess = (StandardRightsRequired | PrinterUse |
                                 PrinterAdmin)
        }

        // Structure used in the OpenPrinter call
        private struct PrinterDefaults
        {
            /// <summary>
            /// Both callers leave the two pointers as IntPtr.Zero, so no data type and no device
            /// mode are passed to OpenPrinter; only DesiredAccess carries a value.
            /// </summary>
            public IntPtr pDataType;
            public IntPtr pDevMode;
            public PrinterAccess DesiredAccess;
        }


        #endregion

        #region dllimport

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Copies the value into retVal, at most size characters including the terminator, or
        /// copies def when the section or key is missing; the return value is the number of
        /// characters copied.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]//for setting
        private static extern long WritePrivateProfileSection(string section, String lpString, string filePath);

        /// <summary>
        /// Opening the name ",XcvMonitor Local Port" returns a handle to the Local Port monitor
        /// itself rather than to a printer, which XcvDataW then drives with named commands.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "OpenPrinter")]
        private static extern bool OpenPrinter(
          String printerName,
          out IntPtr phPrinter,
          ref PrinterDefaults printerDefaults);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter")]
        private static extern bool ClosePrinter(IntPtr phPrinter);

        /// <summary>
        /// Sends a named command with an input buffer to a monitor handle. The return value reports
        /// whether the call went through, while pdwStatus carries the monitor's own result code, so
        /// the callers here test both.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Unicode)]
        private static extern bool XcvDataW
        (
            IntPtr hXcv,
            string pszDataName,
            IntPtr pInputData,
            uint cbInputData,
            out IntPtr pOutputData,
            uint cbOutputData,
            out uint pcbOutputNeeded,
            out uint pdwStatus
        );

        #endregion

        #region  Def

        //Stopwatch sw
        private Stopwatch sw = new Stopwatch();
        //設定逾時長度
        private double ExpectTimeOutms = 1000;
        //逾時狀態
        private bool TimeThreadStop = true;


        /// <summary>
        /// Baud rates tried in order. TimeOutWatch wraps BR_Index when it reaches Length - 1, so a
        /// scan steps through indices 0 to 3 (115200, 38400, 19200, 9600); UART_Enable and the USB
        /// path use index 0.
        /// </summary>
        private int[] SetBaudRate = { 115200, 38400, 19200, 9600, 115200 };


        //為了讓COM port知道，接收到幾個字元
        private UInt32 RS232_RX_Cnt = 0;

        /// <summary>
        /// Receive loop thread. Every successful open aborts the previous one and starts a new one,
        /// so at most one is running at a time.
        /// </summary>
        private Thread RS232RxThread;

        /// <summary>
        /// Filled by SerialPort_Open from SerialPort.GetPortNames; only its length is checked,
        /// while the scan itself walks SerialPortList.
        /// </summary>
        private string[] serialPorts;

        /// <summary>
        /// Port of the attempt whose reply is awaited, set just before the query is sent; ShowRX
        /// appends a colon to it to form ScanOK_PortName.
        /// </summary>
        private string PortName_Testing;

        /// <summary>
        /// Empty until ShowRX accepts a reply, then for example "COM3:". SerialPort_Close and
        /// button3_Click clear the port and baud boxes only while it is still empty.
        /// </summary>
        private string ScanOK_PortName = "";

        private char[] tmpChar = new char[10];

        /// <summary>
        /// Indexed by OsType_Index, which Form1_Load sets to a value from 0 to 4.
        /// </summary>
        private string[] OSType = { "XP", "Win7", "Win8", "Win8.1", "Win10" };


        /// <summary>
        /// Counted up by timer1_Tick every 500 ms.
        /// </summary>
        private uint timer_cnt = 0;
        /// <summary>
        /// Buffer length passed to GetPrivateProfileString in ConnectPortDetect, so the mode value
        /// read there holds at most 9 characters.
        /// </summary>
        private int size = 10;

        #endregion

        #region Struct

        /// <summary>
        /// One serial port as WMI reports it. port_no is 1-based, port_name is the WMI Name, which
        /// contains "(COM", and port_number is the DeviceID such as "COM3", the value the scan
        /// actually opens.
        /// </summary>
        struct SerialPort_Info
        {
            public byte port_no;
            public string port_name;
            public string port_number;
        }

        /// <summary>
        /// Fixed at 32 entries; GetSerialPort writes entry port_count - 1 for each match, and
        /// port_count says how many entries are valid.
        /// </summary>
        private SerialPort_Info[] SerialPortList = new SerialPort_Info[32];//32

        /// <summary>
        /// One printer queue as read from Win32_Printer; port_number holds the queue's PortName,
        /// for example "COM3:", and shared its Shared flag.
        /// </summary>
        struct printer_Info
        {
            public byte printer_no;
            public string printer_name;
            public string driver_name;
            public string port_number;
            public bool shared;
        }

        /// <summary>
        /// Fixed at 32 entries and filled from index 0 by GetPrinterPort; printer_count says how
        /// many entries are valid.
        /// </summary>
        private printer_Info[] PrinterList = new printer_Info[32];//32


        #endregion





        //管理物件操作
        ManagementScope oManagementScope;

        /// <summary>
        /// Counts of valid entries in PrinterList and SerialPortList. Both are bytes, and both Get
        /// methods append at the current count, so each caller zeroes the count before calling
        /// GetPrinterPort or GetSerialPort.
        /// </summary>
        private byte printer_count;
        private byte port_count;

        /// <summary>
        /// ProtocolTest becomes true when a reply's model name is one of those ShowRX accepts.
        /// ProtocolTestEnable marks a query as sent and pending; RS232RxFun and TimeOutWatch clear
        /// it, and SerialPort_Scan skips its port and baud log lines while it is set.
        /// </summary>
        private bool ProtocolTest;
        private bool ProtocolTestEnable;

        /// <summary>
        /// The four five-character ASCII fields of a reply, which ShowRX takes from bytes 5-9,
        /// 10-14, 15-19 and 20-24.
        /// </summary>
        private string PrinterName_ModelName;
        private string PrinterName_SystemVer;
        private string PrinterName_InterfaceVer;
        private string PrinterName_RecognizeVer;

        /// <summary>
        /// Set when opening the port the queue already uses fails (see SerialPort_ChangeSetting).
        /// While it is set, SerialPort_Scan reports that port and closes the form, and
        /// SerialPort_Close and button3_Click also close the form.
        /// </summary>
        private bool IsComPortOccupied;
        private string ComPortOccupied_Name;

        /// <summary>
        /// True only when addPrinterList found a queue with the expected name and driver; both scan
        /// modes stop and close the form without it.
        /// </summary>
        private bool IsGP58PrinterExisting;

        /// <summary>
        /// 0 for XP and 1 to 4 for Win7, Win8, Win8.1 and Win10; SearchComPortPos4VCP chooses which
        /// registry value to test from it.
        /// </summary>
        private byte OsType_Index;

        /// <summary>
        /// Script that button_PrinterScan_Click runs when the queue is missing; Form1_Load switches
        /// it to the x86 program folder on 64-bit systems.
        /// </summary>
        private string Path_installprintercmd="";
        /// <summary>
        /// Set after the install script has created the queue; the first scan attempt at port 0 and
        /// baud index 0 then waits 3000 ms instead of 1000.
        /// </summary>
        private bool IsAddNewPrinter;

        /// <summary>
        /// Registry path of the USB device key, and the PortName read from its Device Parameters
        /// subkey, for example "COM5", without a trailing colon.
        /// </summary>
        private string Path_VCPforICT;
        private string PortName_VCP;
        /// <summary>
        /// "USB" or "COM", taken from Program.Interface_Mode; any other value makes AutoScan_Start
        /// report a setup error and close the form.
        /// </summary>
        private string Connect_Mode;

        /// <summary>
        /// Appended to Application.StartupPath, so the leading backslash separates the folder from
        /// the file name.
        /// </summary>
        private const string INI_Name = "\\SP Set Up.ini";

        /// <summary>
        /// IsPortScanning gates everything timer2_Tick does; PortScanCount counts its ticks from 0
        /// and sets the blink phase and the poll interval.
        /// </summary>
        private bool IsPortScanning = false;
        private int PortScanCount;

        /// <summary>
        /// Set once the USB port has been assigned; timer2_Tick then watches for the port to
        /// disappear instead of searching for it.
        /// </summary>
        private bool IsUSBPortPlugIn;

        /// <summary>
        /// Ports DeletePrinterPort moves the queue to, in this order, before retrying a delete the
        /// monitor refused.
        /// </summary>
        private string[] LPT_PortArray = { "LPT1:", "LPT2:", "LPT3:" };


        /// <summary>
        /// Timeout watchdog thread. Every start site creates one only when this is null, and
        /// SerialPort_Scan aborts and clears it first, so each attempt has at most one.
        /// </summary>
        private Thread TimeOutThread;


        /// <summary>
        /// Receive buffer filled by RS232RxFun and read by ShowRX; RS232_RX_Cnt is its fill level
        /// and the next write position.
        /// </summary>
        private byte[] tmpbyte = new Byte[1024];
        /// <summary>
        /// Indices into PrinterList of the queues on a given port, written from index 0 by
        /// SearchIctPrinterAtComX; it holds at most 10.
        /// </summary>
        private byte[] Buff_PRNSearchedIndex = new byte[10];
        /// <summary>
        /// Firmware number ShowRX builds from characters 1 to 4 of the system version field.
        /// </summary>
        private int SystemVer_Value;
        /// <summary>
        /// Current position of the COM scan: an index into SerialPortList and an index into
        /// SetBaudRate. TimeOutWatch advances both, and every new scan resets them to 0.
        /// </summary>
        private byte Port_Index;
        private byte BR_Index;
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The string argument is not used; this builds the form exactly as the parameterless
        /// constructor does.
        /// </summary>
        public Form1(string value)
        {
            InitializeComponent();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            AutoScan_Start();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Color form_color;
            // Alpha 255 with a pale color. The three prompt labels get the same color so they do
            // not show the default control background over the form.
            form_color = Color.FromArgb(255, 245, 253, 254);
            BackColor = form_color;
            label15.BackColor = form_color;
            label17.BackColor = form_color;
            label18.BackColor = form_color;


            Text+= AP_Version;

            // Win32_OperatingSystem describes the running system; its Version starts with the
            // kernel version, for example "6.1.7601" on Win7, which the branches below match.
            ManagementObjectSearcher osSearcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_OperatingSystem");

            textBox_OsVersion.Text = "";

            // 32-bit default path; each 64-bit branch below replaces it with the x86 program
            // folder path.
            Path_installprintercmd = @"C:\Program Files\ICT\SmartPrinter\installprinter.cmd";

            foreach (ManagementObject instance in osSearcher.Get())
            {
                // The tests run in this order and the first match wins. The XP branch does not
                // read OSArchitecture, so the bit box stays empty and the 32-bit script path is
                // kept.
                if (instance["Version"].ToString().Contains("5.1"))
                {
                    OsType_Index = 0;
                    textBox_OsVersion.Text = OSType[OsType_Index];
                    textBox_Bit.Text = "";
                }
                else if (instance["Version"].ToString().Contains("6.1"))
                {
                    OsType_Index = 1;
                    textBox_OsVersion.Text = OSType[OsType_Index];
                    if (instance["OSArchitecture"].ToString().Contains("32"))
                        textBox_Bit.Text = "32";
                    else
                    {
                        textBox_Bit.Text = "64";
                        Path_installprintercmd = Path_Installprinter_x64;
                    }
                }
                else if (instance["Version"].ToString().Contains("6.2"))
                {
                    OsType_Index = 2;
                    textBox_OsVersion.Text = OSType[OsType_Index];
                    if (instance["OSArchitecture"].ToString().Contains("32"))
                        textBox_Bit.Text = "32";
                    else
                    {
                        textBox_Bit.Text = "64";
                        Path_installprintercmd = Path_Installprinter_x64;
                    }
                }
                else if (instance["Version"].ToString().Contains("6.3"))
                {
                    OsType_Index = 3;
                    textBox_OsVersion.Text = OSType[OsType_Index];
                    if (instance["OSArchitecture"].ToString().Contains("32"))
                        textBox_Bit.Text = "32";
                    else
                    {
                        textBox_Bit.Text = "64";
                        Path_installprintercmd = Path_Installprinter_x64;
                    }
                }
                else if (instance["Version"].ToString().Contains("10."))
                {
                    OsType_Index = 4;
                    textBox_OsVersion.Text = OSType[OsType_Index];
                    if (instance["OSArchitecture"].ToString().Contains("32"))
                        textBox_Bit.Text = "32";
                    else
                    {
                        textBox_Bit.Text = "64";
                        Path_installprintercmd = Path_Installprinter_x64;
                    }
                }
                else
                {
                    // Any other version, for example "6.0", shows the supported list and closes
                    // the form while it is still loading.
                    MessageBox.Show("Supported Operation System :\n\n    (1)Win7-32/64bit;\n\n    (2)Win8-32/64bit;\n\n    (3)Win8.1-32/64bit\n\n    (4)Win10-32/64bit", " Supported OS", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Close();
                    return;
                }
            }

            // Read here and again by RS232_refresh; ConnectPortDetect can also set it from the INI
            // file.
            Connect_Mode = Program.Interface_Mode;

            // SerialPort_Open opens nothing; it only lists the system's port names and clears
            // RS232_RX_Cnt, so the IsOpen test below closes a port only if one was left open.
            SerialPort_Open();

            if (serialPort1.IsOpen == true)
                serialPort1.Close();
            // Both lists are built with zeroed counters; printer_count is still 0 here as a field
            // default.
            port_count = 0;
            GetSerialPort();
            GetPrinterPort();
            addPrinterList();

        }

        private void AutoScan_Start()
        {
            // Called from Shown, so the form is on screen before any scan message box. Both modes
            // require the queue to exist (IsGP58PrinterExisting, set by addPrinterList during Load),
            // and otherwise the application closes. A mode other than "USB" or "COM" also closes
            // it.
            if (Connect_Mode == "USB")
            {
                label17.Visible = false;
                label18.Text = "Connect printer to PC then power on.";
                if (IsGP58PrinterExisting == false)
                {
                    MessageBox.Show("Smart Printer isn't found!", "Smart Printer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    SerialPort_Close();
                    Close();
                    return;
                }

                // While IsPortScanning is set, timer2_Tick keeps polling for the USB port every 2
                // seconds if the first check below fails.
                button4.Enabled = false;
                button4.Text = "Auto\nScanning";
                IsPortScanning = true;
                PortScanCount = 0;

                // If the device key is already present, the port is assigned now; otherwise the
                // form stays up and timer2_Tick retries.
                if (SearchComPortPos4VCP() == true)
                {
                    PrinterScanOkAndSetPort_new(PortName_VCP);
                    return;
                }

            }
            else if (Connect_Mode == "COM")
            {
                label17.Visible = true;
                button_PrinterScan.Enabled = false;
                button_PrinterScan.Text = "Auto\nScanning";
                IsPortScanning = true;
                PortScanCount = 0;

                // Rebuilds the port and printer lists, so IsGP58PrinterExisting reflects the current
                // queues.
                RS232_refresh();


                if (IsGP58PrinterExisting == false)
                {
                    MessageBox.Show("Smart Printer isn't found!", "Smart Printer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    SerialPort_Close();
                    Close();
                    return;
                }

                // UART_Enable returns false only when opening comboBox1's port throws; a 1000 ms
                // watchdog is then armed so the scan still moves on.
                if (UART_Enable() == false)
                {
                    ExpectTimeOutms = 1000;
                    TimeThreadStop = false;

                    if (TimeOutThread == null)
                    {
                        TimeOutThread = new Thread(() => TimeOutWatch());

                        TimeOutThread.Priority = ThreadPriority.Highest;
                        sw.Reset();
                        sw.Start();
                        TimeOutThread.Start();
                    }
                }

                if (IsComPortOccupied == true)
                {
                    return;
                }

                richTextBox3.Clear();
                richTextBox3.AppendText("Serial Port Sacn Start-up....\r\n");
                ProtocolTest = false;
                ProtocolTestEnable = false;


                // Every scan starts at the first listed port and the first baud rate, 115200.
                Port_Index = 0;
                BR_Index = 0;

                textBox_model.Text = "";
                textBox_chksum.Text = "";
                textBox_port.Text = "";
                richTextBox1.AppendText("before SerialPort_Scan ....\r\n");
                richTextBox1.AppendText(" Port_Index : " + Convert.ToString(Port_Index) + "\r\n");
                richTextBox1.AppendText(" BR_Index : " + Convert.ToString(BR_Index) + "\r\n");
                SerialPort_Scan(Port_Index, BR_Index);

            }
            else
            {
                MessageBox.Show("Set Up.ini isn't exited ...\n\nPlease reinstall Smart Printer Tool and Driver !!", "Set Up.ini Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                SerialPort_Close();
                Close();
                return;
            }

        }

        private void ConnectPortDetect()
        {
            // Reads the Mode key of the [Connect Mode] section of the INI file beside the
            // executable; a missing file or key gives an empty string.
            StringBuilder mode = new StringBuilder(size);

            String iniPath = Application.StartupPath + INI_Name;

            GetPrivateProfileString("Connect Mode", "Mode", "", mode, size, iniPath);
            Connect_Mode = Convert.ToString(mode);

            button5.ImageList = imageList1;
            // USB mode shows button4 and COM mode shows button_PrinterScan; images 0 and 1 of
            // imageList1 mark the mode on button5, and any other mode hides button5.
            if (Connect_Mode == "USB")
            {
                button5.ImageIndex = 0;
                button_PrinterScan.Visible = false;
                button_PrinterScan.Enabled = false;
                button4.Visible = true;
                button4.Enabled = true;
            }
            else if (Connect_Mode == "COM")
            {
                button5.ImageIndex = 1;
                button_PrinterScan.Visible = true;
                button_PrinterScan.Enabled = true;
                button4.Visible = false;
                button4.Enabled = false;

            }
            else
                button5.Visible = false;

            button_PrinterScan.Text = "Auto Scan Start";
            button4.Text = "Auto Scan Start";
        }


        /// <summary>
        /// Stops the port and restores the idle button states. Cancelling the progress worker
        /// matters because RunWorkerCompleted shows its no-printer message only when e.Cancelled is
        /// false.
        /// </summary>
        private void SerialPort_Close()
        {
            serialPort1.Dispose();
            serialPort1.Close();
            button3.Enabled = false;
            button1.Enabled = true;
            refresh.Enabled = true;
            comboBox1.Enabled = true;
            button_PrinterScan.Enabled = true;
            button_PrinterScan.Text = "Auto Scan Start";
            button4.Enabled = true;
            button4.Text = "Auto Scan Start";
            if (backgroundWorker1.WorkerSupportsCancellation == true)
            {
                // Cancel the asynchronous operation.
                backgroundWorker1.CancelAsync();
            }
            // The port and baud boxes are cleared only when no port was accepted, so a successful
            // result stays visible.
            if (ScanOK_PortName == "")
            {
                textBox_port.Text = "";
                textBox_BR.Text = "";
            }
            button_PrinterScan.Text = "Auto Scan Start";

            // With the occupied flag set, closing the port also closes the form.
            if (IsComPortOccupied == true)

                Close();
        }

        private bool SerialPort_Open()
        {
            // Returns false when the system reports no serial port names; nothing is opened either
            // way.
            serialPorts = SerialPort.GetPortNames();
            if (serialPorts.Length <= 0)
            {
                return false;
            }
            RS232_RX_Cnt = 0;
            return true;
        }

        /// <summary>
        /// Reopens serialPort1 on Port_Name at baudrate with 8 data bits, no parity and one stop
        /// bit, then restarts the receive thread. Returns true without opening anything when no
        /// ports are listed (port_count 0), and false when Open throws, for example because another
        /// program holds the port.
        /// </summary>
        private bool SerialPort_ChangeSetting(String Port_Name, int baudrate)
        {
            if (port_count < 1)
                return true;

            Application.DoEvents(); //將控制權交給Windows作業系統

            // The port has to be closed before PortName or BaudRate change; closing also ends the
            // old receive loop at its IsOpen check.
            if (serialPort1.IsOpen == true)
            {
                serialPort1.Close();
            }

            //設定傳輸參數
            serialPort1.PortName = Port_Name;
            serialPort1.BaudRate = baudrate;
            serialPort1.Parity = Parity.None;
            serialPort1.StopBits = StopBits.One;
            serialPort1.DataBits = 8;

            try
            {
                //開啟傳輸埠
                serialPort1.Open();
            }
            catch
            {
                // The queue's own port comes from textBox_PortNumber, for example "COM3:" gives
                // "COM3". If that very port fails to open it is recorded as occupied, and
                // SerialPort_Scan acts on the flag at its next call.
                String comport = textBox_PortNumber.Text.Substring(0, 4); //board ID欄位 可提取最前面4個位置
                if (String.Compare(Port_Name, comport) == 0)
                {
                    IsComPortOccupied = true;
                    ComPortOccupied_Name = Port_Name;
                }
                else
                {
                    IsComPortOccupied = false;
                }
                return false;
            }

            RS232_RX_Cnt = 0;
            // The previous receive thread is aborted before a new one starts, so only one thread
            // reads into tmpbyte.
            if (RS232RxThread != null)
                RS232RxThread.Abort();
            RS232RxThread = new Thread(new ThreadStart(RS232RxFun));
            RS232RxThread.IsBackground = true;
            RS232RxThread.Start();


            return true;
        }

        /// <summary>
        /// Opens the port selected in comboBox1 at 115200, 8 data bits, no parity, one stop bit,
        /// and starts the receive thread. Returns false only when Open throws; no ports (port_count
        /// 0) and any other exception both return true, the latter after running button3_Click and
        /// showing the message.
        /// </summary>
        private bool UART_Enable()
        {
            try
            {
                if (port_count < 1)
                    return true;

                if (serialPort1.IsOpen == true)
                {
                    serialPort1.Close();
                }

                //設定傳輸參數
                serialPort1.PortName = comboBox1.Text;
                serialPort1.BaudRate = SetBaudRate[0];
                serialPort1.Parity = Parity.None;
                serialPort1.StopBits = StopBits.One;
                serialPort1.DataBits = 8;

                try
                {
                    Application.DoEvents(); //將控制權交給Windows作業系統
                    //開啟傳輸埠
                    serialPort1.Open();
                }
                catch
                {
                    return false;                 
                }
                RS232_RX_Cnt = 0;
                IsComPortOccupied = false;
                if (RS232RxThread != null)
                    RS232RxThread.Abort();
                RS232RxThread = new Thread(new ThreadStart(RS232RxFun));
                RS232RxThread.IsBackground = true;
                RS232RxThread.Start();
                // Locks the manual port choice while the port is open; button3_Click and
                // SerialPort_Close unlock it.
                button1.Enabled = false;
                comboBox1.Enabled = false;
                button3.Enabled = true;

                return true;

            }
            catch (Exception m)
            {
                this.Invoke(new EventHandler(button3_Click));
                MessageBox.Show(m.Message);
                return true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            UART_Enable();
        }


        /// <summary>
        /// 字串轉16進制位元組數值
        /// </summary>
        /// <param name="input">字串</param>
        /// <returns>位元組數值</returns>
        public static byte[] StringToBytes(string input)
        {
            // Each two hex digits become one byte, so "1B54" gives {0x1B, 0x54}. An odd length
            // throws, and so does a pair that is not hex, with a message naming the 1-based
            // position of that pair.
            int inputLength = input.Length;
            if (inputLength % 2 != 0)
            {
                throw new Exception("输入的字符串长度有误，必须是偶数。");
            }
            byte[] bytes = new byte[inputLength / 2];
            for (int i = 0; i < inputLength / 2; i++)
            {
                if (!byte.TryParse(input.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out bytes[i]))
                {
                    throw new Exception(string.Format("在位置{0}处的字符无法转换为16进制字节", i * 2 + 1));
                }
            }
            return bytes;
        }

        /// <summary>
        /// 16進制位元組轉字串
        /// </summary>
        /// <param name="input">16進制位元組</param>
        /// <returns>字串</returns>
        public static string BytesToString(byte[] input)
        {
            // Inverse of StringToBytes with upper-case digits: {0x1B, 0x54} gives "1B54", and an
            // empty array gives an empty string.
            StringBuilder sb = new StringBuilder();

            foreach (byte b in input)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 將接收緩衝取出後的行為，byte to ascii
        /// </summary>
        private void ShowRX(object sender, System.EventArgs e)
        {
            // Runs on the UI thread through Invoke from RS232RxFun after a complete reply.
            // Clearing the count first lets the next reply fill tmpbyte from index 0.
            RS232_RX_Cnt = 0;//確定進來後，就準備將接收清空
            textBox_model.Text = "";
            textBox_chksum.Text = "";


            PrinterName_ModelName = "";
            PrinterName_SystemVer = "";
            PrinterName_InterfaceVer = "";
            PrinterName_RecognizeVer = "";

            // Reply layout after the 5-byte header: four 5-character ASCII fields at bytes 5-9,
            // 10-14, 15-19 and 20-24, then two checksum bytes at 25 and 26.
            for (byte i = 5; i < 10; i++)
            {
                PrinterName_ModelName = PrinterName_ModelName + Convert.ToChar(tmpbyte[i]);///ASCII字符串,此处是 Model name
            }

            for (byte i = 10; i < 15; i++)
            {
                PrinterName_SystemVer = PrinterName_SystemVer + Convert.ToChar(tmpbyte[i]);///ASCII字符串,此处是 System version
            }

            for (byte i = 15; i < 20; i++)
            {
                PrinterName_InterfaceVer = PrinterName_InterfaceVer + Convert.ToChar(tmpbyte[i]);///ASCII字符串,此处是 Interface  version
            }

            for (byte i = 20; i < 25; i++)
            {
                PrinterName_RecognizeVer = PrinterName_RecognizeVer + Convert.ToChar(tmpbyte[i]);///ASCII字符串,此处是 Recognize version
            }

            textBox_model.Text = PrinterName_ModelName + PrinterName_SystemVer + PrinterName_InterfaceVer + PrinterName_RecognizeVer;
            // The two checksum bytes are only shown, as four hex digits; nothing here compares
            // them with the data.
            textBox_chksum.Text = String.Format("{0:X2}", tmpbyte[25]) + String.Format("{0:X2}", tmpbyte[26]);

            // Characters 1 to 4 of the system version are read as digits 0-9 or letters A-Z
            // (10-35) after ToUpper and weighted 1000, 100, 10 and 1; character 0 is skipped.
            // Example: "V0012" gives 0*1000 + 0*100 + 1*10 + 2 = 12, and "V00A3" gives 10*10 + 3 =
            // 103.
            SystemVer_Value = 0;
            char mychar;
            mychar = Convert.ToChar(PrinterName_SystemVer.Substring(1, 1).ToUpper());
            if (mychar >= 0x41)
            {
                mychar = (char)(mychar - 0x41);
                SystemVer_Value = SystemVer_Value + ((mychar + 10)) * 1000;
            }
            else
            {
                mychar = (char)(mychar - 0x30);
                SystemVer_Value = SystemVer_Value + (mychar) * 1000;
            }

            mychar = Convert.ToChar(PrinterName_SystemVer.Substring(2, 1).ToUpper());
            if (mychar >= 0x41)
            {
                mychar = (char)(mychar - 0x41);
                SystemVer_Value = SystemVer_Value + ((mychar + 10)) * 100;
            }
            else
            {
                mychar = (char)(mychar - 0x30);
                SystemVer_Value = SystemVer_Value + (mychar) * 100;
            }

            mychar = Convert.ToChar(PrinterName_SystemVer.Substring(3, 1).ToUpper());
            if (mychar >= 0x41)
            {
                mychar = (char)(mychar - 0x41);
                SystemVer_Value = SystemVer_Value + ((mychar + 10)) * 10;
            }
            else
            {
                mychar = (char)(mychar - 0x30);
                SystemVer_Value = SystemVer_Value + (mychar) * 10;
            }

            mychar = Convert.ToChar(PrinterName_SystemVer.Substring(4, 1).ToUpper());

            if (mychar >= 0x41)
            {
                mychar = (char)(mychar - 0x41);
                SystemVer_Value = SystemVer_Value + ((mychar + 10));
            }
            else
            {
                mychar = (char)(mychar - 0x30);
                SystemVer_Value = SystemVer_Value + (mychar);
            }

            richTextBox3.AppendText("    System Version: " + PrinterName_SystemVer.Substring(1, 4) + "\r\n");

            // Two model names at or below a firmware number (12 and 7 respectively) are refused:
            // the form hides, button3_Click closes the port and the form closes.
            if ((PrinterName_ModelName == "PELSARIA3" && SystemVer_Value <= 12) || (PrinterName_ModelName == "GP58V" && SystemVer_Value <= 7))
            {
                if (backgroundWorker1.WorkerSupportsCancellation == true)
                {
                    // Cancel the asynchronous operation.
                    backgroundWorker1.CancelAsync();
                }

                this.Hide();
                MessageBox.Show(" Your Printer F/W Version is:  " + PrinterName_SystemVer + PrinterName_InterfaceVer+ "\r\n\r\n Printer Port Tooling isn't supported !! ", " Printer F/W Version Issue ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Invoke(new EventHandler(button3_Click));
                Close();
                return;
            }

            // Only the model names listed here pass. RS232RxFun stopped the watchdog before this
            // call, so a reply that fails here posts no further scan attempt.
            switch (PrinterName_ModelName)
            {
                case "PELSARIA3":
                case "GP58V":
                case "G58VE":
                case "SP1BX":
                case "SP1V#":
                case "SP1VE":
                case "SP1VR":
                    ProtocolTest = true;
                    break;

                default:
                    ProtocolTest = false;
                    ProtocolTestEnable = false;
                    ScanOK_PortName = "";
                    break;

                    // end switch
            }

            richTextBox3.AppendText("    Protocal Test: " + (ProtocolTest == true ? " PASS " : " NG") + "\r\n");
            if (ProtocolTest == true)
            {
              // A passing reply fixes the port for the queue: PortName_Testing "COM3" becomes
              // "COM3:", the colon form used as a queue's PortName.
              IsComPortOccupied = false;
              ScanOK_PortName = PortName_Testing + ":";
              textBox_port.Text = ScanOK_PortName;

              SearchIctPrinterAtComX(ScanOK_PortName);
              // PrinterScanOkAndSetPort closes the form on success and on failure alike.
              PrinterScanOkAndSetPort();
             
              SerialPort_Close();
            
            }

        }

        /// <summary>
        /// Runs on a background thread that is started after each successful open. It reads one
        /// byte at a time into tmpbyte. Bytes past its 1024th slot are dropped and not counted, so
        /// RS232_RX_Cnt never exceeds 1024. The loop ends only when the port is closed. It then
        /// sets TimeThreadStop, so a waiting TimeOutWatch exits without moving the scan on.
        /// </summary>
        private void RS232RxFun()
        {
            while (true)
            {
                try
                {
                    if (serialPort1 != null)
                    {
                        if (serialPort1.IsOpen == false) break;
                        // Bytes are read one at a time. The frame test below runs each time the
                        // driver buffer is drained, so a reply split across several reads is
                        // tested again after every chunk until it is complete.
                        if (serialPort1.BytesToRead > 0)
                        {
                            byte rxByte = (byte)serialPort1.ReadByte();
                            if (RS232_RX_Cnt < tmpbyte.Length)
                            {
                                tmpbyte[RS232_RX_Cnt] = rxByte;
                                RS232_RX_Cnt++;
                            }
                            if ((serialPort1.BytesToRead == 0))
                            {
                                ProtocolTestEnable = false;
                                // A frame starts 00 7F 80 FF, and byte 4 gives the length between
                                // the header and the two checksum bytes. Example: a 27-byte reply
                                // needs byte 4 = 27 - 5 - 2 = 20, which matches the fields ShowRX
                                // reads up to index 26.
                                if (tmpbyte[0] == 0x00)
                                {
                                    if (tmpbyte[1] == 0x7f)
                                    {
                                        if (tmpbyte[2] == 0x80)
                                        {
                                            if (tmpbyte[3] == 0xff)
                                            {
                                                if (tmpbyte[4] == (RS232_RX_Cnt - 5 - 2))
                                                {
                                                    // Stopping the watchdog before handing the frame to
                                                    // the UI thread keeps TimeOutWatch from posting
                                                    // another attempt for this one.
                                                    TimeThreadStop = true;
                                                    sw.Stop();

                                                    // Invoke blocks this thread until ShowRX returns, so
                                                    // no further bytes are read while the reply is being
                                                    // handled.
                                                    this.Invoke(new EventHandler(ShowRX));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The UI thread can close the port between the IsOpen check and a read, which then
                // throws one of these; the loop ends as it does when it sees the port closed.
                catch (InvalidOperationException)
                {
                    break;
                }
                catch (System.IO.IOException)
                {
                    break;
                }
            }

            TimeThreadStop = true;
            sw.Stop();
            ProtocolTestEnable = false;
        }

        /// <summary>
        /// Sends the two-byte query 1B 54 and arms the watchdog with ExpectTimeOutms. RS232_RX_Cnt
        /// is cleared after the write so counting starts with the answer. If the port is closed, or
        /// the write throws, only the watchdog is armed, so the scan still advances after the
        /// timeout.
        /// </summary>
        private void SerialPort_ProtocolTestCommand()
        {
            byte[] buffer = new byte[2];
            if (serialPort1.IsOpen == true)
            { //讀取單一逾時,並切換速度
                buffer[0] = 0x1b;
                buffer[1] = 0x54;

                try
                {
                    serialPort1.Write(buffer, 0, 2);
                    RS232_RX_Cnt = 0;
                }
                catch //串列埠無作用的時候,進入逾時程序,計時
                {
                    // An ExpectTimeOutms of 0 would arm no watchdog, and the scan would then wait
                    // for a reply alone.
                    if (ExpectTimeOutms != 0)
                    {
                        TimeThreadStop = false;

                        if (TimeOutThread == null)
                        {
                            TimeOutThread = new Thread(() => TimeOutWatch());

                            TimeOutThread.Priority = ThreadPriority.Highest;
                            sw.Reset();
                            sw.Start();
                            TimeOutThread.Start();
                        }
                    }
                    return;
                }

            }

            if (ExpectTimeOutms != 0)
            {
                TimeThreadStop = false;

                if (TimeOutThread == null)
                {
                    TimeOutThread = new Thread(() => TimeOutWatch());

                    TimeOutThread.Priority = ThreadPriority.Highest;
                    sw.Reset();
                    sw.Start();
                    TimeOutThread.Start();
                }
            }
        }

        //逾時跳出的情況
        private void TimeOutWatch()
        {
            // Runs on its own high-priority thread and polls every 10 ms until the stopwatch
            // passes ExpectTimeOutms or TimeThreadStop is set. Only a real timeout advances the
            // indices and posts the next SerialPort_Scan; a stop request just lets the thread end.
            PortScan_Invoke PT_Scan = new PortScan_Invoke(SerialPort_Scan);
            while (sw.Elapsed.TotalMilliseconds < ExpectTimeOutms && TimeThreadStop == false)
            {
                Thread.Sleep(10);
            }
            // Worked sequence with two ports: (0,0) (0,1) (0,2) (0,3), then (1,0) to (1,3), then
            // back to (0,0). The scan keeps cycling until a reply is accepted, the form closes, or
            // TimeThreadStop is set elsewhere, as RunWorkerCompleted does.
            if (TimeThreadStop == false)
            {
                RS232_RX_Cnt = 0;
                ProtocolTestEnable = false;

                //***********
                // 換 baudrate 次數
                //***********
                if (++BR_Index >= SetBaudRate.Length - 1)
                {
                    BR_Index = 0;

                    // 換 port
                    if (++Port_Index >= port_count)
                    {
                        Port_Index = 0;
                        BR_Index = 0;
                        // Wrapping past the last port with the occupied flag set stops the
                        // watchdog; the call posted below then reports the occupied port and
                        // closes the form.
                        if (IsComPortOccupied == true)
                        {
                            TimeThreadStop = true;
                            sw.Stop();
                        }
                    }

                }

                // 如果至少有一個COM port
                if (port_count >= 1)
                {
                    // This is not the UI thread, and SerialPort_Scan touches controls, so the call
                    // is posted with BeginInvoke. The posted call aborts TimeOutThread and sets it
                    // to null. That is what lets the next attempt start a fresh watchdog, because
                    // every start site creates one only when TimeOutThread is null.
                    this.BeginInvoke(PT_Scan, Port_Index, BR_Index);
                }
                // Marks this watchdog as finished; the next one is created by the posted
                // SerialPort_Scan.
                TimeThreadStop = true;
            }

        }

        //Port: 輸入目前有幾個port可使用
        //BR  : 輸入BaudRate Comand
        //ProtocolTestEnable : 在按下測試後就發傳票
        //ProtocolTest       : 都沒有作用的話,需設定為初始為 "true"

        private void SerialPort_Scan(byte portIndex, byte brIndex)
        {

            // An occupied queue port ends the whole scan: the form hides, names the port and
            // closes.
            if (IsComPortOccupied == true)
            {
                this.Hide();
                MessageBox.Show(ComPortOccupied_Name + " had been set for Smart Printer... ", " Printer Port Scan", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                SerialPort_Close();
                Close();
                return;
            }

            // The previous watchdog must be gone before a new one can start, because every start
            // site creates a thread only when TimeOutThread is null.
            if (TimeOutThread != null)
            {
                TimeOutThread.Abort();
                TimeOutThread = null;
            }

            // While no query is pending, the port and baud rate are logged and shown. The port
            // header is logged only on its first baud rate (brIndex == 0).
            if (ProtocolTestEnable == false)
            {
                if (brIndex == 0)
                {
                    richTextBox3.AppendText("Port " + Convert.ToString(portIndex) + ".)   " + SerialPortList[portIndex].port_number + "\r\n");
                    comboBox1.Text = SerialPortList[portIndex].port_number;
                }

                richTextBox3.AppendText("    BaudRate: " + Convert.ToString(SetBaudRate[brIndex]) + "\r\n");
                textBox_port.Text = SerialPortList[portIndex].port_number;
                textBox_BR.Text = Convert.ToString(SetBaudRate[brIndex]);
            }
            richTextBox3.AppendText("    Protocal Test: " + (ProtocolTest == true ? " PASS " : " NG") + "\r\n");

            // A port that cannot be opened still gets a watchdog, so the scan moves on after the
            // timeout without sending anything.
            if (SerialPort_ChangeSetting(SerialPortList[portIndex].port_number, SetBaudRate[brIndex]) == false)
            {
                // The first attempt after the install script ran waits 3000 ms; every other
                // attempt waits 1000 ms.
                if ((IsAddNewPrinter == true) && (Port_Index == 0) && (BR_Index == 0))
                    ExpectTimeOutms = 3000;
                else
                    ExpectTimeOutms = 1000;
                TimeThreadStop = false;

                if (TimeOutThread == null)
                {
                    TimeOutThread = new Thread(() => TimeOutWatch());

                    TimeOutThread.Priority = ThreadPriority.Highest;
                    sw.Reset();
                    sw.Start();
                    TimeOutThread.Start();
                }
            }
            else
            {
                // Recorded before sending so that ShowRX knows which port answered.
                PortName_Testing = SerialPortList[portIndex].port_number;

                //Sent 1B54
                //我们发送命令到打印机，然后会接收到相应的返回参数。发送的前一个字节为一直为0x1b，之后字节详细看下面的列表。
                //打印机反馈全部数据，第一个字节开始依次0x00,0x7f,0x80,0xff,反馈数据总长度（单位字节），打印机内码版本，协议版本（3字节），后面就是具体功能支持标记（都是字母，大写表示支持，小写表示不支持）。

                //54(T)：获取协议版本及打印机信息
                if ((IsAddNewPrinter == true) && (Port_Index == 0) && (BR_Index == 0))
                    ExpectTimeOutms = 3000;
                else
                    ExpectTimeOutms = 1000;
                SerialPort_ProtocolTestCommand();
                // Set after sending; RS232RxFun clears it when it drains the buffer and
                // TimeOutWatch clears it before posting the next attempt.
                ProtocolTestEnable = true;
            }


        }

        private void richTextBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            richTextBox1.Clear();
        }
        private void richTextBox2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            richTextBox2.Clear();
        }

        private void RS232_refresh()
        {
            // Clears the logs and fields, then rebuilds both lists. The counters are zeroed before
            // each Get call because those methods append. addPrinterList recomputes
            // IsGP58PrinterExisting and reselects the queue.
            richTextBox1.Clear();
            richTextBox2.Clear();
            richTextBox3.Clear();

            textBox_model.Text = "";
            textBox_chksum.Text = "";
            textBox_port.Text = "";
            textBox_PTR_Name.Text = "";
            textBox_Drv_Name.Text = "";
            textBox_Shared.Text = "";
            textBox_PortNumber.Text = "";
            textBox_BR.Text = "";

            IsComPortOccupied = false;
            button_PrinterScan.BackColor = SystemColors.Control;
            SerialPort_Open();

            port_count = 0;
            GetSerialPort();

            printer_count = 0;
            GetPrinterPort();
            addPrinterList();

            Port_Index = 0;
            BR_Index = 0;

            // Reset to Program.Interface_Mode, replacing any value ConnectPortDetect read from the
            // INI file.
            Connect_Mode = Program.Interface_Mode;

        }

        private void refresh_Click(object sender, EventArgs e)
        {
            RS232_refresh();
        }

        private void radioButton_ICT_Click(object sender, EventArgs e)
        {
            // Both filter buttons rebuild in the same way; GetPrinterPort reads radioButton_ALL to
            // choose between all queues and those whose caption contains SP1_Printer_Name.
            richTextBox2.Clear();
            printer_count = 0;
            GetPrinterPort();
            addPrinterList();
        }

        private void radioButton_ALL_Click(object sender, EventArgs e)
        {
            richTextBox2.Clear();
            printer_count = 0;
            GetPrinterPort();
            addPrinterList();
        }

        private void radioButton_Serial_ICT_Click(object sender, EventArgs e)
        {
            // GetSerialPort applies no filter, so both serial handlers rebuild the same full list.
            richTextBox1.Clear();
            port_count = 0;
            GetSerialPort();
        }

        private void radioButton_Serial_All_Click(object sender, EventArgs e)
        {
            richTextBox1.Clear();
            port_count = 0;
            GetSerialPort();
        }





        private void timer1_Tick(object sender, EventArgs e)
        {
            timer_cnt++;


        }

        private void GetSerialPort()
        {
            try
            {
                //並且搜尋全部裝置(select *)
                ManagementObjectSearcher Searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM WIN32_SerialPort");

                // Only devices whose WMI Name contains "(COM" are taken, in the order WMI returns
                // them. Entries are appended at port_count, which the caller zeroes first, and the
                // array has room for 32.
                foreach (ManagementObject instance in Searcher.Get()) //查詢後，符合條件者，再用集合器去尋找。
                {
                    if (instance["Name"].ToString().Contains("(COM"))
                    {
                        // port_count is incremented inside the log line, so the entry just logged
                        // is stored at index port_count - 1.
                        richTextBox1.AppendText("Used Port " + Convert.ToString(port_count = (byte)(port_count + 1)) + ":\r\n");

                        richTextBox1.AppendText("Name :\r\n      " + instance["Name"].ToString() + "\r\n\r\n");
                        richTextBox1.AppendText("Port Number :\r\n      " + instance["DeviceID"].ToString() + "\r\n\r\n");

                        richTextBox1.AppendText("-------------------\r\n");

                        richTextBox1.ScrollToCaret();  //將捲軸至於最下方

                        SerialPortList[port_count - 1].port_no = (port_count);
                        SerialPortList[port_count - 1].port_name = instance["Name"].ToString();
                        SerialPortList[port_count - 1].port_number = instance["DeviceID"].ToString();

                    }
                }

                // comboBox1 is rebuilt only when at least one port was found; with none, it keeps
                // its old items. The first port is selected, and UART_Enable opens whichever is
                // selected.
                if (port_count >= 1)

                {
                    comboBox1.Items.Clear();
                    for (int i = 0; i < port_count; i++)
                    {
                        comboBox1.Items.Add(SerialPortList[i].port_number);
                    }
                    comboBox1.SelectedIndex = 0;
                }
            }
            catch (ManagementException ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        private void GetPrinterPort()
        {

            try
            {
                //並且搜尋全部裝置(select *)
                ManagementObjectSearcher Searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM WIN32_Printer");
                // PrinterList is cleared here but printer_count is not; callers zero it so that
                // the list fills from index 0.
                Array.Clear(PrinterList, 0, PrinterList.Length);
                //查詢後，符合條件者，再用集合器去尋找。
                foreach (ManagementObject instance in Searcher.Get())
                {
                    // With ALL checked every queue is recorded; otherwise only queues whose
                    // Caption contains SP1_Printer_Name, which also includes longer names that
                    // contain it.
                    if (radioButton_ALL.Checked == true)
                    {
                        richTextBox2.AppendText("Printer " + Convert.ToString(printer_count = (byte)(printer_count + 1)) + ":\r\n");

                        richTextBox2.AppendText("Name :\r\n      " + instance["Name"].ToString() + "\r\n\r\n");
                        richTextBox2.AppendText("Port Name :\r\n      " + instance["PortName"].ToString() + "\r\n\r\n");
                        richTextBox2.AppendText("Driver Name :\r\n      " + instance["DriverName"].ToString() + "\r\n\r\n");
                        richTextBox2.AppendText("Shared :\r\n      " + instance["Shared"].ToString() + "\r\n");

                        richTextBox2.AppendText("-----------------------------\r\n");

                        richTextBox2.ScrollToCaret();  //將捲軸至於最下方

                        PrinterList[printer_count - 1].printer_no = (printer_count);
                        PrinterList[printer_count - 1].printer_name = instance["Name"].ToString();
                        PrinterList[printer_count - 1].driver_name = instance["DriverName"].ToString();
                        PrinterList[printer_count - 1].port_number = instance["PortName"].ToString();
                        // Shared is cast straight to bool from the WMI property value.
                        PrinterList[printer_count - 1].shared = (bool)instance["Shared"];

                    }
                    else if ((instance["Caption"].ToString().Contains(SP1_Printer_Name)))
                    {
                        richTextBox2.AppendText("Printer " + Convert.ToString(printer_count = (byte)(printer_count + 1)) + ":\r\n");

                        richTextBox2.AppendText("Name :\r\n      " + instance["Name"].ToString() + "\r\n\r\n");
                        richTextBox2.AppendText("Port Name :\r\n      " + instance["PortName"].ToString() + "\r\n\r\n");
                        richTextBox2.AppendText("Driver Name :\r\n      " + instance["DriverName"].ToString() + "\r\n\r\n");
                        richTextBox2.AppendText("Shared :\r\n      " + instance["Shared"].ToString() + "\r\n\r\n");

                        richTextBox2.AppendText("-----------------------------\r\n");

                        richTextBox2.ScrollToCaret();  //將捲軸至於最下方

                        PrinterList[printer_count - 1].printer_no = (printer_count);
                        PrinterList[printer_count - 1].printer_name = instance["Name"].ToString();
                        PrinterList[printer_count - 1].driver_name = instance["DriverName"].ToString();
                        PrinterList[printer_count - 1].port_number = instance["PortName"].ToString();
                        PrinterList[printer_count - 1].shared = (bool)instance["Shared"];
                    }

                }
            }
            catch (ManagementException ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void button2_Click(object sender, EventArgs e)
        {
            // All three fields must be filled before the queue's port is changed; the first empty
            // one gets focus with its text selected.
            if (textBox_PTR_Name.Text == "")
            {
                MessageBox.Show("Printer Name Check Error - Name is Empty", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBox_PTR_Name.Focus();
                textBox_PTR_Name.Select(0, textBox_PTR_Name.TextLength);
                return;
            }

            if (textBox_PortNumber.Text == "")
            {
                MessageBox.Show("Connected Port Check Error - Name is Empty", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBox_PortNumber.Focus();
                textBox_PortNumber.Select(0, textBox_PortNumber.TextLength);
                return;
            }

            if (textBox_Drv_Name.Text == "")
            {
                MessageBox.Show("Connected Port Check Error - Name is Empty", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBox_Drv_Name.Focus();
                textBox_Drv_Name.Select(0, textBox_Drv_Name.TextLength);
                return;
            }
            SetPrinterPortNumber(textBox_PTR_Name.Text, textBox_PortNumber.Text);

            // Reloads the list with the current filter so the new port shows in the boxes.
            if (radioButton_ALL.Checked == true)
                this.Invoke(new EventHandler(radioButton_ALL_Click));
            else
                this.Invoke(new EventHandler(radioButton_ICT_Click));
        }

        private void button_AddPrinter_Click(object sender, EventArgs e)
        {
            if (textBox_PTR_Name.Text == "")
            {
                MessageBox.Show("Printer Name Check Error - Name is Empty", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBox_PTR_Name.Focus();
                textBox_PTR_Name.Select(0, textBox_PTR_Name.TextLength);
                return;
            }

            if (textBox_PortNumber.Text == "")
            {
                MessageBox.Show("Connected Port Check Error - Name is Empty", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBox_PortNumber.Focus();
                textBox_PortNumber.Select(0, textBox_PortNumber.TextLength);
                return;
            }

            if (textBox_Drv_Name.Text == "")
            {
                MessageBox.Show("Connected Port Check Error - Name is Empty", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBox_Drv_Name.Focus();
                textBox_Drv_Name.Select(0, textBox_Drv_Name.TextLength);
                return;
            }
            // The shared status comes from textBox_Shared, which the Enable and Disable radio
            // buttons set to "Enable" or "Disable".
            PrinterPort_AddNewPrinter(textBox_PTR_Name.Text, textBox_Drv_Name.Text, textBox_PortNumber.Text, textBox_Shared.Text);
            if (radioButton_ALL.Checked == true)
                this.Invoke(new EventHandler(radioButton_ALL_Click));
            else
                this.Invoke(new EventHandler(radioButton_ICT_Click));

        }

        private void PrinterPort_AddNewPrinter(string PrinterName, string PrinterDriver, string PortName, string Sharedstatus)
        {
            try
            {
                // Creates or updates a Win32_Printer instance in root\CIMV2 with EnablePrivileges
                // set on the connection.
                ConnectionOptions oConnection = new ConnectionOptions();
                oConnection.EnablePrivileges = true;

                ManagementScope oManagementScope = new ManagementScope(@"\root\CIMV2", oConnection);
                oManagementScope.Connect();

                ManagementClass managementClass = new ManagementClass(oManagementScope, new ManagementPath("Win32_Printer"), null);

                ManagementObject managementObject = managementClass.CreateInstance();
                
                managementObject["Name"] = PrinterName;

                // An empty or null port name falls back to "LPT1:", and a name without a trailing
                // colon gets one, so "COM3" becomes "COM3:".
                if (PortName == null || PortName.Length == 0)
                {
                    managementObject["PortName"] = "LPT1:";
                }
                else
                {
                    if (PortName[PortName.Length - 1] != ':')
                        managementObject["PortName"] = PortName + ":";

                    else
                        managementObject["PortName"] = PortName;
                }

                managementObject["DriverName"] = PrinterDriver;
                managementObject["DeviceID"] = PrinterName;
                // Only "Enable" or "Disable" set Shared; any other text leaves the property unset.
                // A shared queue uses its own name as its share name.
                if (Sharedstatus == "Enable")
                {
                    managementObject["Shared"] = true;
                    managementObject["ShareName"] = PrinterName;
                }
                else if (Sharedstatus == "Disable")
                {
                    managementObject["Shared"] = false;
                }

                // The "UseAmendedQualifiers" flag translates to the
                // WBEM_FLAG_USE_AMENDED_QUALIFIERS flag which is specified
                // to retrieve the amended qualifier information.
                PutOptions myPutOptions = new PutOptions();
                // UpdateOrCreate writes over an existing queue of the same name instead of
                // failing.
                myPutOptions.Type = PutType.UpdateOrCreate;
                myPutOptions.UseAmendedQualifiers = true;

                managementObject.Put(myPutOptions);

                richTextBox3.AppendText("New Printer [ " + PrinterName + " ] has been added successfuly \r\n");
                richTextBox3.AppendText("--------------------------------------\r\n");
                richTextBox3.ScrollToCaret();  //將捲軸至於最下方
            }

            catch (ManagementException ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Assigns portName to every Win32_Printer whose name matches. Returns true whenever no
        /// exception is thrown, also when no queue matched; any exception logs a failure and
        /// returns false.
        /// </summary>
        public bool SetPrinterPortNumber(string printerName, string portName)
        {
            try
            {
                ConnectionOptions oConnection = new ConnectionOptions();
                oConnection.EnablePrivileges = true;

                ManagementScope oScope = new ManagementScope(@"\root\CIMV2", oConnection);
                oScope.Connect();

                ManagementClass managementClass = new ManagementClass(oScope, new ManagementPath("Win32_Printer"), null);

                SelectQuery oSelectQuery = new SelectQuery();

                // Backslashes and single quotes are escaped so the printer name stays inside the
                // quoted WQL literal.
                oSelectQuery.QueryString = "SELECT * FROM Win32_Printer \r\n                WHERE Name = '" + printerName.Replace(@"\", @"\\").Replace("'", @"\'") + "'";


                // The search runs in the scope held by the oManagementScope field; oScope above is
                // used only for managementClass.
                ManagementObjectSearcher oSearch = new ManagementObjectSearcher(
                   oManagementScope, oSelectQuery);

                ManagementObjectCollection oCols = oSearch.Get();

 
 
                foreach (ManagementObject oPrinter in oCols)
                {
                    // The query already filters on Name = printerName; this Contains test repeats
                    // that check on each result.
                    if ((oPrinter["Name"].ToString().Contains(printerName)))
                    {
                        PutOptions oPutOptions = new PutOptions();
                        oPutOptions.Type = PutType.UpdateOrCreate;
                        oPutOptions.UseAmendedQualifiers = true;

                        oPrinter.Properties["PortName"].Value = portName;
                        oPrinter.Put(oPutOptions);
                        richTextBox3.AppendText("Printer [ " + printerName + " ] is set successfully...\r\n");
                        richTextBox3.AppendText(  "New Port Name is: " + portName + "\r\n");
                
                        richTextBox3.AppendText("--------------------------------------\r\n");
                    }
                }
                return true;
            }
            catch 
            {
                richTextBox3.AppendText("Set Printer [ " + printerName + " ] is fail...\r\n");
                richTextBox3.AppendText("New Port Name is: " + portName + "\r\n");

                richTextBox3.AppendText("--------------------------------------\r\n");
                return false;
            }
        }

        public void SetPrinterName(string printerName, string newName)
        {
            try
            {
                // Stores its default-path scope in the oManagementScope field, which the searches
                // in SetPrinterPortNumber and DeletePrinter also use.
                oManagementScope = new ManagementScope(System.Management.ManagementPath.DefaultPath);
                oManagementScope.Connect();

                SelectQuery oSelectQuery = new SelectQuery();
                oSelectQuery.QueryString = "SELECT * FROM Win32_Printer " +
  "WHERE Name = '" + printerName.Replace(@"\", @"\\").Replace("'", @"\'") + "'";

                ManagementObjectSearcher oSearch = new ManagementObjectSearcher(oManagementScope, oSelectQuery);

                ManagementObjectCollection oCols = oSearch.Get();

                if (oCols.Count != 0)
                {
                    foreach (ManagementObject oPrinter in oCols)
                    {
                        // RenamePrinter is called once on each matching queue with the new name.
                        oPrinter.InvokeMethod("RenamePrinter", new object[] { newName });
                    }
                }
            }
            catch (ManagementException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // 刪除印表機 物件 Name
        private bool DeletePrinter(string printerName)
        {
            // Deletes every queue named printerName and logs each one; with no match it logs that
            // nothing was deleted. Returns false only on a ManagementException.
            try
            {
                ConnectionOptions oConnection = new ConnectionOptions();
                oConnection.EnablePrivileges = true;

                ManagementScope oScope = new ManagementScope(@"\root\CIMV2", oConnection);
                oScope.Connect();

                ManagementClass managementClass = new ManagementClass(oScope, new ManagementPath("Win32_Printer"), null);

                SelectQuery oSelectQuery = new SelectQuery();

                oSelectQuery.QueryString = "SELECT * FROM Win32_Printer " +
                "WHERE Name = '" + printerName.Replace(@"\", @"\\").Replace("'", @"\'") + "'";

                ManagementObjectSearcher oSearch = new ManagementObjectSearcher(
                   oManagementScope, oSelectQuery);

                ManagementObjectCollection oCols = oSearch.Get();

                if (oCols.Count != 0)
                {
                    foreach (ManagementObject oPrinter in oCols)
                    {
                        oPrinter.Delete();
                        richTextBox3.AppendText("Printer [ " + printerName + " ] is deleted successfully...\r\n");
                        richTextBox3.AppendText("--------------------------------------\r\n");
                    }
                }
                else
                {
                    richTextBox3.AppendText("Without any Printer to be delted...Confirm again, please!!\r\n");
                    richTextBox3.AppendText("--------------------------------------\r\n");
                }
                return true;
            }
            catch (ManagementException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        private void SetParameter4SerialPort(string portName, string baudrate)
        {
            int i;

            try
            {
                // Each value under this Ports key is named after a port and holds its settings
                // string. Opening it for writing under HKLM needs administrator rights.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Ports", true);
                if (key != null)
                {
                    string[] valueNames = key.GetValueNames();
                    for (i = 0; i < valueNames.Length; i++)
                    {
                        Console.WriteLine("COM Port [" + i.ToString() + "]= " + valueNames[i]);

                        if (valueNames[i] == portName)
                        {
                            // Example: portName "COM5:" and baudrate "115200" store
                            // "115200,n,8,1,x" as the value named "COM5:". Both branches store the
                            // same value, so the port is written whether or not it was already
                            // listed.
                            string newValue = baudrate + @",n,8,1,x";
                            key.SetValue(portName, newValue);
                            break;
                        }

                    }
                    if (i >= valueNames.Length)
                    {
                        string newValue = baudrate + @",n,8,1,x";
                        key.SetValue(portName, newValue);
                    }
                    key.Close();

                }
            }
            catch (ManagementException ex)
            {
                MessageBox.Show(ex.Message);
                SerialPort_Close();
                Close();
            }
        }

        /// <summary>
        /// 將printer新增清單
        /// </summary>
        private void addPrinterList()
        {
            // Rebuilds comboBox2 in PrinterList order. IsGP58PrinterExisting becomes true only when
            // a printer has exactly the name SP1_Printer_Name and the expected driver name; that
            // printer's details then fill the text boxes.
            comboBox2.Text = "";
            comboBox2.Items.Clear();
            // BeginUpdate and EndUpdate bracket the adds so the list redraws once.
            comboBox2.BeginUpdate();
            IsGP58PrinterExisting = false;

            for (int i = 1; i <= printer_count; i++)
            {
                comboBox2.Items.Add(PrinterList[i - 1].printer_name);

                if (PrinterList[i - 1].printer_name.ToString() == SP1_Printer_Name
                    && PrinterList[i - 1].driver_name.ToString() == "Smart_Printer")
                {

                    IsGP58PrinterExisting = true;

                    // If several queues match, the last one stays selected and fills the boxes.
                    comboBox2.SelectedIndex = i - 1;
                    textBox_PTR_Name.Text = PrinterList[i - 1].printer_name;
                    textBox_Drv_Name.Text = PrinterList[i - 1].driver_name;
                    textBox_Shared.Text = PrinterList[i - 1].shared == true ? "Enable" : "Disable";
                    if (PrinterList[i - 1].shared == true)
                    {
                        radioButton_Enable.Checked = true;
                        radioButton_Disable.Checked = false;
                    }
                    else
                    {
                        radioButton_Disable.Checked = true;
                        radioButton_Enable.Checked = false;
                    }

                    textBox_PortNumber.Text = PrinterList[i - 1].port_number;
                }
            }
            comboBox2.EndUpdate();
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex indexes PrinterList directly. This holds because addPrinterList adds
            // the items in PrinterList order.
            textBox_PTR_Name.Text = PrinterList[comboBox2.SelectedIndex].printer_name;
            textBox_Drv_Name.Text = PrinterList[comboBox2.SelectedIndex].driver_name;
            textBox_Shared.Text = PrinterList[comboBox2.SelectedIndex].shared == true ? "Enable" : "Disable";
            if (PrinterList[comboBox2.SelectedIndex].shared == true)
            {
                radioButton_Enable.Checked = true;
                radioButton_Disable.Checked = false;
            }
            else
            {
                radioButton_Disable.Checked = true;
                radioButton_Enable.Checked = false;
            }
            textBox_PortNumber.Text = PrinterList[comboBox2.SelectedIndex].port_number;
        }

        private void radioButton_Enable_Click(object sender, EventArgs e)
        {
            textBox_Shared.Text = "Enable";
        }

        private void radioButton_Disable_Click(object sender, EventArgs e)
        {
            textBox_Shared.Text = "Disable";
        }

        private void button_PrinterScan_Click(object sender, EventArgs e)
        {
            button_PrinterScan.Enabled = false;
            button_PrinterScan.Text = "Auto\nScanning";

            // Answering No runs button3_Click, which closes the port and restores the buttons.
            DialogResult result = MessageBox.Show("Printer's Port will be set ...\n\n Check and confirm following items :\n\n      (1) Is Printer Power on ?\n\n      (2) Make sure connectiond between PC and Printer ?\n\n      (3) Make sure dip switch 7 is 'ON' ?", "Printer Setting", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            if (result == DialogResult.No)
            {
                this.Invoke(new EventHandler(button3_Click));
                return;
            }

            // The lists are rebuilt first, so IsGP58PrinterExisting reflects the queues present
            // now.
            RS232_refresh();


            backgroundWorker1.WorkerReportsProgress = true;

            // Assign the event handler for the DoWork event, once however often the button is
            // clicked, and only then start the worker.
            backgroundWorker1.DoWork -= new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.ProgressChanged -= new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            backgroundWorker1.WorkerSupportsCancellation = true;
            // The worker is the overall time limit: 2000 steps of 10 ms, about 20 seconds,
            // reported to progressBar1, whose range is set to match.
            backgroundWorker1.RunWorkerAsync();

            progressBar1.Maximum = 2000;
            progressBar1.Minimum = 0;

            // Without the queue, the install script runs first. The receive thread is stopped and
            // the port closed before it, and WaitForExit blocks the UI thread until the script
            // ends.
            if (IsGP58PrinterExisting == false)
            {
                try
                {
                    if (RS232RxThread != null)
                        RS232RxThread.Abort();

                    if (serialPort1.IsOpen == true)
                    {
                        serialPort1.Close();
                    }


                    //添加印表機
                    #region    "install"

                    //Hide console
                    ProcessStartInfo proc = new ProcessStartInfo(Path_installprintercmd);
                    proc.UseShellExecute = false;

                    //start the process
                    Process exe = Process.Start(proc);
                    exe.WaitForExit();


                    if (exe != null)
                    {
                        exe.Close();
                        exe.Dispose();
                        exe = null;
                    }

                    // The printer list is reloaded so that addPrinterList can recompute
                    // IsGP58PrinterExisting from what the script installed.
                    if (radioButton_ALL.Checked == true)
                        this.Invoke(new EventHandler(radioButton_ALL_Click));
                    else
                        this.Invoke(new EventHandler(radioButton_ICT_Click));
                    // A queue found after the script sets IsAddNewPrinter, which gives the first
                    // attempt 3000 ms; otherwise the progress bar resets and no scan is started.
                    if (IsGP58PrinterExisting == true)
                    {
                        IsAddNewPrinter = true;
                    }
                    else
                    {
                        backgroundWorker1.WorkerReportsProgress = false;
                        progressBar1.Refresh();
                        progressBar1.Value = 0;
                        MessageBox.Show("Add Printer Fail... Please Install Smart Printer Driver!", "Add New Printer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    #endregion
                }
                catch
                {
                    // Any exception while starting or waiting for the script, for example a
                    // missing .cmd file, ends the same way as a missing queue.
                    backgroundWorker1.WorkerReportsProgress = false;
                    progressBar1.Refresh();
                    progressBar1.Value = 0;
                    MessageBox.Show("Add Printer Fail - Please Install Smart Printer Driver!", "Add New Printer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            // From here the steps match the COM branch of AutoScan_Start.
            if (UART_Enable() == false)
            {
                ExpectTimeOutms = 1000;
                TimeThreadStop = false;

                if (TimeOutThread == null)
                {
                    TimeOutThread = new Thread(() => TimeOutWatch());

                    TimeOutThread.Priority = ThreadPriority.Highest;
                    sw.Reset();
                    sw.Start();
                    TimeOutThread.Start();
                }
            }

            if (IsComPortOccupied == true)
            {
                return;
            }

            richTextBox3.Clear();
            richTextBox3.AppendText("Serial Port Sacn Start-up....\r\n");
            ProtocolTest = false;
            ProtocolTestEnable = false;


            Port_Index = 0;
            BR_Index = 0;

            textBox_model.Text = "";
            textBox_chksum.Text = "";
            textBox_port.Text = "";
            richTextBox1.AppendText("before SerialPort_Scan ....\r\n");
            richTextBox1.AppendText(" Port_Index : " + Convert.ToString(Port_Index) + "\r\n");
            richTextBox1.AppendText(" BR_Index : " + Convert.ToString(BR_Index) + "\r\n");
            SerialPort_Scan(Port_Index, BR_Index);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            SerialPort_Close();
            button3.Enabled = false;
            button1.Enabled = true;
            refresh.Enabled = true;
            comboBox1.Enabled = true;
            button_PrinterScan.Enabled = true;
            button_PrinterScan.Text = "Auto Scan Start";
            button4.Enabled = true;
            button4.Text = "Auto Scan Start";
            if (backgroundWorker1.WorkerSupportsCancellation == true)
            {
                // Cancel the asynchronous operation.
                backgroundWorker1.CancelAsync();
            }
            if (ScanOK_PortName == "")
            {
                textBox_port.Text = "";
                textBox_BR.Text = "";
            }
            button_PrinterScan.Text = "Auto Scan Start";

            if (IsComPortOccupied == true)

                Close();
        }

        private void PrinterScanOkAndSetPort()
        {
            // Reloads PrinterList, then assigns ScanOK_PortName to the first queue named exactly
            // SP1_Printer_Name. On success the baud rate shown in textBox_BR is written to the
            // Ports key, for example "COM3:" with 19200 gives "19200,n,8,1,x".
            if (radioButton_ALL.Checked == true)
                this.Invoke(new EventHandler(radioButton_ALL_Click));
            else
                this.Invoke(new EventHandler(radioButton_ICT_Click));

            for (int i = 0; i < printer_count; i++)
            {
                if (PrinterList[i].printer_name.Equals(SP1_Printer_Name))
                {

                    if (SetPrinterPortNumber(PrinterList[i].printer_name, ScanOK_PortName) == true)
                    {
                        SetParameter4SerialPort(ScanOK_PortName, textBox_BR.Text);

                        if (radioButton_ALL.Checked == true)
                            this.Invoke(new EventHandler(radioButton_ALL_Click));
                        else
                            this.Invoke(new EventHandler(radioButton_ICT_Click));

                        richTextBox3.AppendText("Port Name for Communication OK :      " + ScanOK_PortName + "\r\n");
                        button_PrinterScan.Text = "Auto Scan Completed!";

                        if (backgroundWorker1.WorkerSupportsCancellation == true)
                        {
                            // Cancel the asynchronous operation.
                            backgroundWorker1.CancelAsync();
                        }
                        // Clearing the flag stops timer2_Tick before the form hides.
                        IsPortScanning = false;
                        this.Hide();
                        MessageBox.Show(" Printer Port setting is OK...\r\n\r\n Printer Driver Installation is Completed !! ", " Printer Port Scan", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SerialPort_Close();
                        Close();
                        return;

                    }
                    else
                    {
                        richTextBox3.AppendText(PrinterList[i].printer_name + "  Set Port Name :  " + ScanOK_PortName + " is Fail...\r\n");
                    }
                }
            }
            // Reached when no queue has exactly that name or every assignment failed; the form
            // closes in this case too.
            MessageBox.Show("Printer Port Auto Scan is Fail....\n\n Check connection mode and power please !!", "Smart Printer Port", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            richTextBox3.AppendText("  Set Port Name :  " + ScanOK_PortName + " is Fail...\r\n");
            SerialPort_Close();
            Close();
        }

        // 增加本機連接埠
        private void AddLocalPort(string portName)
        {
            // Get a handle for the monitor
            IntPtr hPrinter = IntPtr.Zero;
            // Requests ServerAdmin access on the monitor handle, which the AddPort command needs.
            PrinterDefaults printerDefaults = new PrinterDefaults()
            {
                pDataType = IntPtr.Zero,
                pDevMode = IntPtr.Zero,
                DesiredAccess = PrinterAccess.ServerAdmin,
            };

            const string PORTMON = ",XcvMonitor Local Port";

            // A failure to open the monitor throws to the caller before any buffer is allocated.
            if (!OpenPrinter(PORTMON, out hPrinter, ref printerDefaults))
                throw new Exception("Could not open printer for the monitor Local Port !");

            uint bufferSize;
            IntPtr pBuffer;
            uint bytesReturned, status;
            IntPtr responseBuffer;

            try
            {
                // Ensure it is a string ending with NULL
                if (!portName.EndsWith("\0"))
                {
                    portName += "\0";
                }

                // The port name is sent as UTF-16 with its terminator: "COM5:" plus NUL is 6
                // characters, so 12 bytes.
                bufferSize = (uint)(portName.Length * sizeof(char));
                // Set up the input buffer
                pBuffer = Marshal.AllocHGlobal((int)bufferSize);

                try
                {
                    Marshal.Copy(portName.ToCharArray(), 0, pBuffer, portName.Length);

                    // The call can succeed while the monitor refuses the port: status then holds
                    // its error. A port that is already there (183) is the one wanted.
                    if (!XcvDataW(hPrinter, "AddPort", pBuffer,
                                bufferSize, out responseBuffer, 0, out bytesReturned, out status) || (status != 0 && status != 183))
                    {
                        throw new Exception("Could not add port (error code " + status + ")!");
                    }
                }
                finally
                {
                    // The buffer is freed whether the call succeeds or throws, and the outer
                    // finally closes the monitor handle.
                    Marshal.FreeHGlobal(pBuffer);
                }
            }
            finally
            {
                ClosePrinter(hPrinter);
            }

        }

        // 刪除 printer 連接埠
        private void DeletePrinterPort(string portName)
        {
            // Get a handle for the Port Monitor

            IntPtr hPrinter = IntPtr.Zero;
            // Opens the same Local Port monitor handle as AddLocalPort, with the same access.
            PrinterDefaults printerDefaults = new PrinterDefaults()
            {
                pDataType = IntPtr.Zero,
                pDevMode = IntPtr.Zero,
                DesiredAccess = PrinterAccess.ServerAdmin,
            };

            const string PORTMON = ",XcvMonitor Local Port";


            if (!OpenPrinter(PORTMON, out hPrinter, ref printerDefaults))
                throw new Exception("Could not open printer for the monitor Local Port !");

            // Set up the DeletePortData structure

            DeletePortData dpData = new DeletePortData()
            {
                sztPortName = portName,
                dwVersion = 1,
                dwReserved = 0,
            };

            // Set up the input buffer
            uint bufferSize = (uint)Marshal.SizeOf(dpData);
            IntPtr pBuffer = Marshal.AllocHGlobal((int)bufferSize);
            // The struct, with its inline name strings, is copied into unmanaged memory as the
            // input of DeletePort.
            Marshal.StructureToPtr(dpData, pBuffer, true);

            IntPtr responseBuffer;
            uint bytesReturned, status;

            try
            {
                try
                {
                    // Call the function
                    // As with AddPort, the monitor's refusal comes back in status.
                    if (!XcvDataW(hPrinter, "DeletePort", pBuffer,
                                    bufferSize, out responseBuffer, 0, out bytesReturned, out status) || status != 0)
                    {
                        // If the delete is refused, the queue is moved to LPT1:, LPT2: and LPT3:
                        // in turn, retrying the delete after each move and stopping at the first
                        // success. When all three fail, the exception thrown below is caught
                        // inside this method, so callers get no error.
                        int i;
                        for (i = 0; i < LPT_PortArray.Length; i++)
                        {
                            if (SetPrinterPortNumber(SP1_Printer_Name, LPT_PortArray[i]))
                            {
                                if (XcvDataW(hPrinter, "DeletePort", pBuffer,
                                     bufferSize, out responseBuffer, 0, out bytesReturned, out status) && status == 0)
                                {
                                    break;
                                }
                            }
                        }
                        if (i >= LPT_PortArray.Length)
                            throw new Exception("Could not delete COM Port: " + portName);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    Marshal.FreeHGlobal(pBuffer);
                }
            }
            finally
            {
                ClosePrinter(hPrinter);
            }
        }

        // 查詢注冊表中是否有過期 port
        private void SearchExistingPrinterPort(string portName)
        {
            int i;

            try
            {
                // Calls DeletePrinterPort for a Ports value whose name equals portName exactly.
                // PrinterScanOkAndSetPort_new passes the bare name, for example "COM5", so a
                // "COM5:" entry does not match.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Ports", true);
                if (key != null)
                {
                    string[] valueNames = key.GetValueNames();
                    for (i = 0; i < valueNames.Length; i++)
                    {
                        Console.WriteLine("COM Port [" + i.ToString() + "]= " + valueNames[i]);

                        if (valueNames[i] == portName)
                        {
                            DeletePrinterPort(portName);
                        }
                    }
                    key.Close();
                }
            }
            catch (ManagementException ex)
            {
                MessageBox.Show(ex.Message);
                SerialPort_Close();
                Close();
            }

        }

        private void button_DelPrinter_Click(object sender, EventArgs e)
        {
            // Deletes the queue named SP1_Printer_Name and, when no ManagementException occurred,
            // reloads the list with the current filter.
            if (DeletePrinter(SP1_Printer_Name) == true)
            {
                if (radioButton_ALL.Checked == true)
                    this.Invoke(new EventHandler(radioButton_ALL_Click));
                else
                    this.Invoke(new EventHandler(radioButton_ICT_Click));

            }
        }


        private void SearchIctPrinterAtComX(string port_number)
        {
            // Collects the PrinterList indices whose port equals port_number, for example "COM3:",
            // from the start of Buff_PRNSearchedIndex. The buffer holds 10 entries, so an eleventh
            // match would index past its end and throw.
            byte count = 0;
            Array.Clear(Buff_PRNSearchedIndex, 0, Buff_PRNSearchedIndex.Length);
            for (byte i = 0; i < printer_count; i++)
            {
                if (PrinterList[i].port_number == port_number)
                {
                    Buff_PRNSearchedIndex[count++] = i;

                }
            }
        }

        private void richTextBox3_TextChanged(object sender, EventArgs e)
        {
            // Moves the caret to the end on every change, so the log stays scrolled to its newest
            // line.
            richTextBox3.SelectionStart = richTextBox3.TextLength;
            richTextBox3.ScrollToCaret();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event.
            BackgroundWorker worker = sender as BackgroundWorker;

            // Runs on a worker thread; testing CancellationPending before each 10 ms step lets a
            // cancel end it within one step. progressBar1.Maximum is 2000, as set by
            // button_PrinterScan_Click.
            for (int i = 0; i < progressBar1.Maximum; i++)
            {
                // Check for a cancellation request.
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }

                // Delay a while to allow the cancellation request
                // to arrive, then report the progress.
                Thread.Sleep(10);

                backgroundWorker1.ReportProgress(i);
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Receives step numbers 0 to 1999, within the bar's range of 0 to 2000.
            progressBar1.Value = e.ProgressPercentage;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reached only when the 20 seconds ran out without a cancel, since the success path
            // cancels the worker first. Setting TimeThreadStop ends a waiting TimeOutWatch, so the
            // scan does not advance further.
            if (e.Cancelled == false && e.Error == null)
            {

                TimeThreadStop = true;
                sw.Stop();
                MessageBox.Show("Without any Printer is Connected....\n\n Check and confirm following items :\n\n      (1) Printer's Power is on ?\n\n      (2) Connect cable is plugged in wrong port ?\n\n      (3) Connect cable is plugged in Com port which's occupied?\n", " Printer Port Scan", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // The bar is reset whether the worker was cancelled or ran out.
            backgroundWorker1.WorkerReportsProgress = false;
            progressBar1.Refresh();
            progressBar1.Value = 0;
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)//autoscan
        {
            // Setting TimeThreadStop ends a waiting TimeOutWatch, so it posts no further scan step.
            e.Cancel = false;
            TimeThreadStop = true;
            sw.Stop();
            Dispose();
            Close();
        }


        private bool SearchComPortPos4VCP()
        {
            // Looks for the USB device's instance key under HKLM. On XP LocationInformation must
            // equal a fixed text; on the other systems FriendlyName must contain one. A match
            // reads PortName from the Device Parameters subkey into PortName_VCP, for example
            // "COM5", and returns true.
            Boolean found = false;

            Path_VCPforICT = @"SYSTEM\CurrentControlSet\Enum\USB\Vid_0483&Pid_A000\00000000050C";
            try
            {

                RegistryKey key = Registry.LocalMachine.OpenSubKey(Path_VCPforICT);
                if (key != null)
                {
                    switch (OsType_Index)
                    {
                        case 0://WinXP
                            if (key.GetValue("LocationInformation").ToString() == "ICT GP-58 III")
                            {
                                key.Close();
                                Path_VCPforICT = @"SYSTEM\CurrentControlSet\Enum\USB\Vid_0483&Pid_A000\00000000050C\Device Parameters";
                                RegistryKey key2 = Registry.LocalMachine.OpenSubKey(Path_VCPforICT);
                                PortName_VCP = key2.GetValue("PortName").ToString();
                                richTextBox1.AppendText("Port Name of VCP (ICT Smart Printer) :      " + PortName_VCP + "\r\n");
                                key2.Close();
                                found = true;
                            }
                            else
                            {
                                key.Close();
                                found = false;
                            }
                            break;
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            if (key.GetValue("FriendlyName").ToString().Contains("ICT SP Virtual COM Port"))
                            {
                                key.Close();
                                Path_VCPforICT = @"SYSTEM\CurrentControlSet\Enum\USB\Vid_0483&Pid_A000\00000000050C\Device Parameters";
                                RegistryKey key2 = Registry.LocalMachine.OpenSubKey(Path_VCPforICT);
                                PortName_VCP = key2.GetValue("PortName").ToString();
                                richTextBox1.AppendText("Port Name of VCP (ICT Smart Printer) :      " + PortName_VCP + "\r\n");
                                key2.Close();
                                found = true;
                            }
                            else
                            {
                                key.Close();
                                found = false;
                            }
                            break;

                        default:
                            found = false;
                            break;
                    }
                    return found;
                }
                else
                {
                    key.Close();
                    return false;
                }
            }
            catch
            {
                // A missing value or subkey makes a GetValue or ToString call throw, which lands
                // here and returns false.
                return false;
            }
        }

        private void PrinterScanOkAndSetPort_new(string port_name)
        {
            // "COM5" becomes "COM5:". A Ports entry with the bare name is deleted first. The colon
            // form is then added through the Local Port monitor, assigned to the queue and given
            // "115200,n,8,1,x". Afterwards IsUSBPortPlugIn tells timer2_Tick to wait for the
            // printer to be unplugged.
            string comport_name = port_name + ":";

            if (radioButton_ALL.Checked == true)
                this.Invoke(new EventHandler(radioButton_ALL_Click));
            else
                this.Invoke(new EventHandler(radioButton_ICT_Click));

            // Deleting the bare-name entry first leaves only the colon form, which AddLocalPort
            // creates next.
            SearchExistingPrinterPort(port_name);

            for (int i = 0; i < printer_count; i++)
            {
                if (PrinterList[i].printer_name.Equals(SP1_Printer_Name))
                {
                    // AddLocalPort accepts a port that already exists (status 183), so running
                    // again on the same port still passes.
                    AddLocalPort(comport_name);

                    if (SetPrinterPortNumber(PrinterList[i].printer_name, comport_name) == true)
                    {
                        SetParameter4SerialPort(comport_name, SetBaudRate[0].ToString());

                        if (radioButton_ALL.Checked == true)
                            this.Invoke(new EventHandler(radioButton_ALL_Click));
                        else
                            this.Invoke(new EventHandler(radioButton_ICT_Click));
                        // The prompt switches to asking for the printer to be unplugged, and from
                        // now on timer2_Tick blinks label15.
                        label15.Text = "Please remove Smart Printer...";
                        label17.Visible = false;
                        label18.Visible = false;
                        label15.ForeColor = Color.DarkViolet;
                        IsUSBPortPlugIn = true;
                        return;
                    }

                }
            }
        }
        private void button4_Click(object sender, EventArgs e)
        {
            // Manual USB scan. Answering No closes the application. ScanPortShow runs only if
            // IsPortScanning is already false, and the application closes at the end in every case.
            button4.Enabled = false;
            button4.Text = "Auto\nScanning";
            DialogResult result = MessageBox.Show("Printer's Port will be set ...\n\n Check and confirm following items :\n\n      (1) Is Printer Power on ?\n\n      (2) Make sure connectiond between PC and Printer ?\n\n", "Printer Setting", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            if (result == DialogResult.No)
            {
                SerialPort_Close();
                Close();
                return;
            }

            if (SearchComPortPos4VCP() == true)
            {
                PrinterScanOkAndSetPort_new(PortName_VCP);

                if (IsPortScanning == false)
                {
                    ScanPortShow();
                }

            }


            SerialPort_Close();
            Close();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms. While IsPortScanning is set, odd ticks show the prompt labels and
            // even ticks hide them, so they blink with a 2-second period. In USB mode every second
            // tick either polls the registry for the virtual port, or, once a port has been
            // assigned, checks whether that port is still listed. When it is gone, the printer has
            // been unplugged and the application finishes.
            bool isPortListed = false;
            if (IsPortScanning == true)
            {
                // label16 shows the count before the increment, so the first tick shows 0.
                label16.Text = Convert.ToString(PortScanCount);
                PortScanCount++;
                if (Connect_Mode == "USB")
                {
                    if (IsUSBPortPlugIn == true)
                    {
                        if ((PortScanCount & 1) == 1)
                        {
                            label15.Visible = true;
                        }
                        else label15.Visible = false;
                    }
                    else
                    {
                        if ((PortScanCount & 1) == 1)
                        {
                            label18.Visible = true;
                        }
                        else label18.Visible = false;
                    }
                    // Every even count, that is every 2 seconds at the 1000 ms interval.
                    if (PortScanCount % 2 == 0)
                    {
                        richTextBox3.AppendText("Search count is  :      " + PortScanCount + "\r\n");
                        if (IsUSBPortPlugIn == false)
                        {
                            if (SearchComPortPos4VCP() == true)
                            {

                                PrinterScanOkAndSetPort_new(PortName_VCP);
                                return;
                            }
                        }
                        else
                        {
                            // Rebuilds SerialPortList from WMI; the assigned port counts as still
                            // present while any listed DeviceID contains PortName_VCP, for example
                            // "COM5".
                            SerialPort_Open();

                            port_count = 0;
                            GetSerialPort();
                            if (port_count >= 1)
                            {
                                for (int i = 0; i < port_count; i++)
                                {
                                    if (SerialPortList[i].port_number.Contains(PortName_VCP))
                                    {
                                        isPortListed = true;
                                    }
                                }
                                if (isPortListed == false)
                                {
                                    IsPortScanning = false;
                                    ScanPortShow();
                                    return;
                                }

                            }
                            else
                            {
                                // No serial port at all also counts as unplugged.
                                IsPortScanning = false;
                                ScanPortShow();
                                return;
                            }
                        }
                    }

                }
                else
                {
                    // In COM mode this only blinks the prompt. TimeOutWatch drives the scan itself.
                    if (ProtocolTest == false)
                    {
                        if ((PortScanCount & 1) == 1)
                        {
                            label17.Visible = true;
                            label18.Visible = true;
                        }
                        else
                        {
                            label17.Visible = false;
                            label18.Visible = false;
                        }
                    }

                }
            }

        }

        private void ScanPortShow()
        {
            // Clears the counter and hides the form so the message box stands alone, then closes
            // the port and the form.
            label16.Text = "";
            this.Hide();
            MessageBox.Show(" Printer Port setting is OK...\r\n\r\n Printer Driver Installation is Completed !! ", " Printer Port Scan", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            SerialPort_Close();
            Close();
        }

        private void button_DeletePort_Click(object sender, EventArgs e)
        {

        }


        //--------------------------------------------------
    }
}
