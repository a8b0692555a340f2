using System;
using System.Drawing;
using Product_Name_Edit;

// Example: opens the Product_Name_Edit flash-drive dialog as its main window would and prints what it handed back.
static class Program
{
    [STAThread]
    static void Main()
    {
        new FlashDriveForm(new Point(100, 100), new Size(600, 400)).ShowDialog();
        Console.WriteLine("FlashDriveForm: selected {0}, path {1}", MainForm.isSelectFlashDrive, MainForm.PenDrivePath);
    }
}
