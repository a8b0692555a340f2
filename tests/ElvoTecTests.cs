/*
 * Tests the comboChose dialog and the two FlashDriveForm dialogs through the static fields of
 * MainForm that they read and set. Open fills the file name arrays and clears isSaveGp5Agree
 * first, so each test starts from the same state.
 */
using System.Drawing;
using System.Windows.Forms;
using ElvoTec;
using Xunit;

public class ElvoTecTests
{
    static comboChose Open(int type, int subType)
    {
        MainForm.PrinterGp5FileNameArray = new[] { "A.gp5", "B.gp5" };
        MainForm.PrinterGp5MFileNameArray = new[] { "A_M.gp5", "B_M.gp5" };
        MainForm.PrinterXmlFileNameArray = new[] { "AX.xml", "BX.xml" };
        MainForm.isSaveGp5Agree = false;
        MainForm.ToolDisplayText.FormatLabelText = "Layout:";
        var dialog = new comboChose(type, subType, new Point(0, 0), new Size(800, 600));
        dialog.Show();
        return dialog;
    }

    [Fact]
    public void Type_1_lists_the_names_and_hands_back_the_chosen_index()
    {
        // Type 1 lists the xml names without extension; choosing index 1 takes all three file
        // names from that index and sets FormatString to the name plus '_'.
        var dialog = Open(1, 1);
        var combo = Ui.Get<ComboBox>(dialog, "comboBox");
        Assert.Equal(new object[] { "AX", "BX" }, new object[] { combo.Items[0], combo.Items[1] });
        Assert.Equal("Layout:", Ui.Get<Label>(dialog, "Format_Label").Text);
        combo.SelectedIndex = 1;
        Ui.Get<Button>(dialog, "OK_Button").PerformClick();
        Assert.True(MainForm.isSaveGp5Agree);
        Assert.Equal("B.gp5", MainForm.PrinterGp5FileName);
        Assert.Equal("B_M.gp5", MainForm.PrinterGp5MFileName);
        Assert.Equal("BX.xml", MainForm.PrinterXmlFileName);
        Assert.Equal("BX_", MainForm.FormatString);
    }

    [Fact]
    public void Type_2_pads_the_serial_number_and_closing_without_OK_does_not_agree()
    {
        // Type 2 pads the number to three digits, 7 giving 007; the names are set even when the
        // dialog closes without OK, which leaves isSaveGp5Agree false.
        var dialog = Open(2, 0);
        Ui.Get<NumericUpDown>(dialog, "numericUpDown1").Value = 7;
        dialog.Close();
        Assert.False(MainForm.isSaveGp5Agree);
        Assert.Equal("007.gp5", MainForm.PrinterGp5FileName);
        Assert.Equal("007_M.gp5", MainForm.PrinterGp5MFileName);
        Assert.Equal("007.xml", MainForm.PrinterXmlFileName);
        Assert.Equal("007_", MainForm.FormatString);
    }

    [Fact]
    public void Flash_drive_dialogs_say_so_and_close_when_no_FAT32_drive_is_there()
    {
        // With no FAT32 drive present, each dialog gives only its own not-found text and leaves
        // its isSelectFlashDrive false.
        Ui.Watch();
        MainForm.ToolDisplayText.PrinterSettingsNotFlashDrive = "no drive ElvoTec";
        Product_Name_Edit.MainForm.ToolDisplayText.NotFlashDrive = "no drive Product_Name_Edit";
        new FlashDriveForm(new Point(0, 0), new Size(800, 600)).ShowDialog();
        new Product_Name_Edit.FlashDriveForm(new Point(0, 0), new Size(800, 600)).ShowDialog();
        Assert.Equal(new[] { "no drive ElvoTec", "no drive Product_Name_Edit" }, Ui.Messages);
        Assert.False(MainForm.isSelectFlashDrive);
        Assert.False(Product_Name_Edit.MainForm.isSelectFlashDrive);
    }
}
