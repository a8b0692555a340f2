using System.Drawing;

namespace ElvoTec
{
    /// <summary>
    /// The main window's members that the dialogs read and set: the caller fills the texts, the
    /// font and the name arrays, and reads back what a dialog handed over.
    /// </summary>
    public static class MainForm
    {
        public class DisplayText
        {
            public string PrinterSettingsNotFlashDrive = "No flash drive found.";
            public string SerialNoLabelText = "Serial Number:";
            public string FormatLabelText = "Format:";
        }

        public static DisplayText ToolDisplayText = new DisplayText();
        public static Font displayFont;

        public static bool isSelectFlashDrive;
        public static string gp5DefaultPath;

        public static string[] PrinterGp5FileNameArray;
        public static string[] PrinterGp5MFileNameArray;
        public static string[] PrinterXmlFileNameArray;
        public static bool isSaveGp5Agree;
        public static string PrinterGp5FileName;
        public static string PrinterGp5MFileName;
        public static string PrinterXmlFileName;
        public static string FormatString;
    }
}
