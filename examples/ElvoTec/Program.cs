/*
 * Fills the MainForm name arrays that comboChose reads, opens comboChose for types 1 and 2 and
 * then FlashDriveForm modally, printing after each what the dialog wrote back into MainForm, and
 * finally draws four barcodes to PNG files.
 */
using System;
using System.Drawing;
using ElvoTec;

// Example: plays the main window's part for the ElvoTec dialogs, then saves each barcode as a PNG.
static class Program
{
    [STAThread]
    static void Main()
    {
        MainForm.PrinterGp5FileNameArray = new[] { "Ticket.gp5", "Label.gp5" };
        MainForm.PrinterGp5MFileNameArray = new[] { "Ticket_M.gp5", "Label_M.gp5" };
        MainForm.PrinterXmlFileNameArray = new[] { "Ticket.xml", "Label.xml" };
        var at = new Point(100, 100);
        var size = new Size(600, 400);

        foreach (int type in new[] { 1, 2 })
        {
            // Cleared before each dialog so the printed flag shows this run's answer, not the
            // previous type's.
            MainForm.isSaveGp5Agree = false;
            new comboChose(type, 0, at, size).ShowDialog();
            Console.WriteLine("comboChose type {0}: agreed {1}, {2} {3} {4} {5}", type, MainForm.isSaveGp5Agree,
                MainForm.PrinterGp5FileName, MainForm.PrinterGp5MFileName, MainForm.PrinterXmlFileName, MainForm.FormatString);
        }

        new FlashDriveForm(at, size).ShowDialog();
        Console.WriteLine("FlashDriveForm: selected {0}, path {1}", MainForm.isSelectFlashDrive, MainForm.gp5DefaultPath);

        // Each bitmap is written to the current working folder under a fixed name, replacing any
        // earlier file.
        new Code39Barcode.Code39().DrawCode39Bitmap(false, "CODE39", 1f, 600, 100, 96f, true).Save("code39.png");
        new EAN13Barcode.EAN13().DrawEan13Bitmap(false, "590123412345", 1f, 300, 100, 96f).Save("ean13.png");
        new EAN8Barcode.EAN8().DrawEan8Bitmap(false, "5512345", 1f, 300, 100, 96f).Save("ean8.png");
        new ITF25Barcode.ITF25().DrawItf25Bitmap(false, "1234", 1f, 300, 100, 96f, true).Save("itf25.png");
        Console.WriteLine("saved code39.png ean13.png ean8.png itf25.png");
    }
}
