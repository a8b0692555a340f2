/*
 * Counts the installed printers, found through a WMI query, whose caption contains a fixed
 * substring. If at least one matches, it picks an interface mode: from the INI file beside the
 * executable when there are no arguments, or from the second argument when the first is "ShortCut"
 * or "Installer", which is then saved back to the INI. "USB" runs Form1, while "COM" runs Form2
 * and then Form1 as two message loops in turn. Any other mode shows an error box. Each path that
 * finishes returns ReturnCode.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Management;
using System.IO.Ports;
namespace WindowsFormsApplication1
{
    static class Program
    {
        /// <summary>
        /// Copies the INI value into retVal, filling at most size characters including the
        /// terminator. If the key or file is missing, it copies def.
        /// </summary>
        [DllImport("kernel32", CharSet=CharSet.Unicode)]
        static extern int GetPrivateProfileString(string section,
        string key,string def, StringBuilder retVal,int size,string filePath);
        /// <summary>
        /// Creates the file, section or key as needed, and overwrites any existing value for the
        /// key.
        /// </summary>
        [DllImport("kernel32", CharSet=CharSet.Unicode)]
        private static extern long WritePrivateProfileString(string section,
        string key,string val, string filePath);

        /// <summary>
        /// This file only reads it, and each return from Main passes it out as the process exit
        /// code.
        /// </summary>
        public static int ReturnCode = 0;
        /// <summary>
        /// Used as both the buffer capacity and the nSize argument, so values longer than 9
        /// characters are cut off. "USB" and "COM" fit.
        /// </summary>
        private static int size=10;
        public static string Interface_Mode;
        static byte printer_count = 0;
        /// <summary>
        /// Built once when the type is initialised, so the INI is looked up in the startup folder,
        /// not the current directory.
        /// </summary>
        static string Ini_path = Application.StartupPath+ "\\SP Set Up.ini";
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            try
            {
                // Obtain all printer information from the WMI class
                ManagementObjectSearcher printers = new ManagementObjectSearcher("root\\CIMV2","SELECT * FROM WIN32_Printer");
                // Retrieve the results from the query
                foreach (ManagementObject printer in printers.Get())
                {
                    // Contains is an ordinal, case-sensitive match, so the caption must match the
                    // letter case exactly.
                    if (printer["Caption"].ToString().Contains("ICT Smart Printer"))
                    {
                        printer_count++;
                    }  
                }
                if (printer_count > 0)
                {
                    if (args.Length == 0)
                    {
                        StringBuilder Mode = new StringBuilder(size);
                        // A missing key or file yields the empty default, which falls through to
                        // the error message below.
                        GetPrivateProfileString("Connect Mode", "Mode", "", Mode, size, Ini_path);
                        Program.Interface_Mode = Convert.ToString(Mode);

                        if (Program.Interface_Mode == "USB")
                        {
                            Application.Run(new Form1());
                        }
                        else if (Program.Interface_Mode == "COM")
                        {
                            // Application.Run blocks, so Form1's loop starts only after Form2's
                            // loop ends.
                            Application.Run(new Form2());
                            Application.Run(new Form1());
                        }
                        else
                        {
                            string message = "Interface mode is Wrong...\r\n";
                            // args is empty in this branch, so the joined text is empty.
                            message = message + "args= " + string.Join(" ", args) + "\r\n";
                            message = message + "Interface Mode= " + Program.Interface_Mode;
                            MessageBox.Show(message, "Interface setting Fail",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    else if (args[0] == "ShortCut")
                    {
                        // Without a second argument the mode is empty and the error branch is
                        // taken.
                        Program.Interface_Mode = args.Length > 1 ? args[1] : "";
                        if (Program.Interface_Mode == "USB")
                        {
                            WritePrivateProfileString("Connect Mode", "Mode", "USB", Ini_path);
                            Application.Run(new Form1());
                        }
                        else if (Program.Interface_Mode == "COM")
                        {
                            WritePrivateProfileString("Connect Mode", "Mode", "COM", Ini_path);
                            Application.Run(new Form2());
                            Application.Run(new Form1());
                        }
                        else
                        {
                            string message = "Interface mode is Wrong...\r\n";
                            message = message + "args= " + args[0] + "\r\n";
                            message = message + "Interface Mode= " + Program.Interface_Mode;
                            MessageBox.Show(message, "Interface setting Fail",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    else if (args[0] == "Installer")
                    {
                        Program.Interface_Mode = args.Length > 1 ? args[1] : "";
                        if (Program.Interface_Mode == "USB")
                        {
                            WritePrivateProfileString("Connect Mode", "Mode", "USB", Ini_path);
                            Application.Run(new Form1());
                        }
                        else if (Program.Interface_Mode == "COM")
                        {
                            WritePrivateProfileString("Connect Mode", "Mode", "COM", Ini_path);
                            // Passes "Installer", the value just matched, to Form2.
                            Application.Run(new Form2(args[0]));

                            // Checked only after Form2's message loop has ended, so Form1 opens in
                            // installer mode only if ReturnCode is still 0 at that point.
                            if (ReturnCode == 0)
                            {
                                Application.Run(new Form1());
                            }
                        }
                        else
                        {
                            string message = "Interface mode is Wrong...\r\n";
                            message = message + "args= " + args[0] + "\r\n";
                            message = message + "Interface Mode= " + Program.Interface_Mode;
                            MessageBox.Show(message, "Interface setting Fail",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    // An unrecognised first argument also reaches this line without showing any
                    // form.
                    return ReturnCode;
                }
                else
                {
                    // With no matching printer, nothing is displayed and only the exit code is
                    // returned.
                    return ReturnCode;
                }
            }
            catch (ManagementException e)
            {
                // Only failures of the WMI query or its enumeration are caught here. Other
                // exceptions leave Main uncaught.
                MessageBox.Show(e.Message);
                MessageBox.Show("(5) ReturnStr = "+ ReturnCode.ToString(), "Scan Port Fail",
                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return ReturnCode;
            }
        }
    }
}
