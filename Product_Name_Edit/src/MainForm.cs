namespace Product_Name_Edit
{
    /// <summary>
    /// The main window's members that FlashDriveForm reads and sets.
    /// </summary>
    public static class MainForm
    {
        public class DisplayText
        {
            public string NotFlashDrive = "No flash drive found.";
        }

        public static DisplayText ToolDisplayText = new DisplayText();
        public static bool isSelectFlashDrive;
        public static string PenDrivePath;
    }
}
