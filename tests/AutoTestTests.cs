/*
 * Drives the AutoTest form through its private members: test mode behind its password, saved test
 * items, the language switch, menu commands, starting without a serial port, version ranking, and
 * the rows the result grid gets. The mode and item tests delete Config.ini first so they begin
 * from the form's defaults, then open a second form in the same test to read back what the first
 * one saved. The functions handed to Ui.Watch each act on one dialog type and return
 * DialogResult.OK for any other form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

public class AutoTestTests
{
    /// <summary>
    /// Deleting this file makes Load_Config_ini fall back to its third argument, which is why the
    /// mode reads as "none" right after a fresh start.
    /// </summary>
    static string ConfigFile = Path.Combine(Application.StartupPath, "Config.ini");

    /// <summary>
    /// The form is shown and not only constructed, because Visible on a child such as
    /// groupBox_notice stays false while its parent is hidden; callers dispose the form with using.
    /// </summary>
    static AutoTest Open()
    {
        var form = new AutoTest();
        form.Show();
        return form;
    }

    // Answers the Test_Mode dialog as an operator: picks the mode, types the password, submits.
    static Func<Form, string, DialogResult> ChooseMode(int index, string password)
    {
        return (f, text) =>
        {
            var dialog = f as Test_Mode;
            // Any form other than Test_Mode is answered with OK and left untouched.
            if (dialog == null) return DialogResult.OK;
            var combo = Ui.Get<ComboBox>(dialog, "comboBox_Mode");
            combo.SelectedIndex = index;
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, which
            // WinForms raises only for a user's pick, so the protected raiser is called to act as
            // one.
            Ui.Call(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
            Ui.Get<TextBox>(dialog, "textBox_Password").Text = password;
            var submit = Ui.Get<Button>(dialog, "Submit_button");
            // When Submit stays disabled after these inputs, Cancel is clicked instead, so the
            // dialog closes either way and the test can go on to its checks.
            if (submit.Enabled) submit.PerformClick(); else Ui.Get<Button>(dialog, "Cancel_button").PerformClick();
            return DialogResult.None;
        };
    }

    [Fact]
    public void Test_mode_switches_layout_and_is_saved_behind_the_factory_password()
    {
        File.Delete(ConfigFile);
        using (var form = Open())
        {
            // Form_Height is the full height; in the default mode the notice group box is hidden
            // and the form is shorter by exactly its height.
            int full = Ui.Get<int>(form, "Form_Height");
            var notice = Ui.Get<GroupBox>(form, "groupBox_notice");
            Assert.Equal(full - notice.Height, form.Height);

            // Index 1 with the password "abc" must leave Mode at its default, keep the factory
            // fields disabled, and leave exactly one entry in Ui.Messages, beginning with
            // factory_mode_warning_1.
            Ui.Watch(ChooseMode(1, "abc"));
            Ui.Call(form, "testModeToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.StartsWith(AutoTest.factory_mode_warning_1, Ui.Messages.Single());
            Assert.Equal("none", AutoTest.Load_Config.Load_Config_ini("Mode_Select", "Mode", "none"));
            Assert.False(Ui.Get<TextBox>(form, "Firmware_version").Enabled);

            // The same index with "ict" is accepted: Mode is written as ict_factory, and the
            // factory fields, the notice and the full height all come back.
            Ui.Watch(ChooseMode(1, "ict"));
            Ui.Call(form, "testModeToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("ict_factory", AutoTest.Load_Config.Load_Config_ini("Mode_Select", "Mode", "none"));
            Assert.True(Ui.Get<TextBox>(form, "Firmware_version").Enabled, "factory fields enabled");
            Assert.True(notice.Visible, "notice shown");
            Assert.Equal(full, form.Height);
        }
        // A new form reads ict_factory from Config.ini, so its factory fields start enabled; index
        // 0 with an empty password then writes guest_mode and hides the notice again.
        using (var form = Open())
        {
            Assert.True(Ui.Get<TextBox>(form, "Firmware_version").Enabled);
            Ui.Watch(ChooseMode(0, ""));
            Ui.Call(form, "testModeToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("guest_mode", AutoTest.Load_Config.Load_Config_ini("Mode_Select", "Mode", "none"));
            Assert.False(Ui.Get<GroupBox>(form, "groupBox_notice").Visible);
        }
    }

    [Fact]
    public void Guest_test_items_are_saved_and_shown_again()
    {
        File.Delete(ConfigFile);
        using (var form = Open())
        {
            // SelectTest holds one flag per test item; on defaults item 7, which the RTC checkbox
            // controls as the steps below show, is on and item 8 is off.
            Assert.True(Ui.Get<bool[]>(form, "SelectTest")[7]);
            Assert.False(Ui.Get<bool[]>(form, "SelectTest")[8]);
            Ui.Watch((f, text) =>
            {
                if (!(f is SelectTestItem)) return DialogResult.OK;
                // Unchecking RTC and pressing Submit must both clear SelectTest[7] on this form
                // and write it to Config.ini for the next one.
                Ui.Get<CheckBox>(f, "RTC").Checked = false;
                Ui.Get<Button>(f, "Submit").PerformClick();
                return DialogResult.None;
            });
            Ui.Call(form, "Select_TestItem_Click", null, EventArgs.Empty);
            Assert.False(Ui.Get<bool[]>(form, "SelectTest")[7]);
        }
        using (var form = Open())
        {
            // The second form reads the saved items: item 7 stays off while item 9 keeps its
            // default of on.
            Assert.False(Ui.Get<bool[]>(form, "SelectTest")[7]);
            Assert.True(Ui.Get<bool[]>(form, "SelectTest")[9]);
            bool shownChecked = true;
            Ui.Watch((f, text) =>
            {
                if (!(f is SelectTestItem)) return DialogResult.OK;
                shownChecked = Ui.Get<CheckBox>(f, "RTC").Checked;
                // The RTC state is read as the dialog opens and Cancel then ends it, so this
                // checks only that the dialog is filled from the saved flags.
                return DialogResult.Cancel;
            });
            Ui.Call(form, "Select_TestItem_Click", null, EventArgs.Empty);
            Assert.False(shownChecked);
        }
    }

    [Fact]
    public void Language_switch_changes_texts_and_marker_and_falls_back_to_the_default()
    {
        using (var form = Open())
        {
            // Switching to CHT changes control texts and static strings such as select_all alike,
            // and moves the "* " marker to the chosen item, while the other item gets three
            // leading spaces instead.
            Ui.Call(form, "chineseToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("開始", Ui.Get<Button>(form, "Start_Test").Text);
            Assert.Equal("* CHT", Ui.Get<ToolStripMenuItem>(form, "chineseToolStripMenuItem").Text);
            Assert.Equal("   Global", Ui.Get<ToolStripMenuItem>(form, "globalToolStripMenuItem").Text);
            Assert.Equal("全選", AutoTest.select_all);

            Ui.Call(form, "globalToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("Start", Ui.Get<Button>(form, "Start_Test").Text);
            Assert.Equal("* Global", Ui.Get<ToolStripMenuItem>(form, "globalToolStripMenuItem").Text);
        }
        // A missing key and a missing section both give back the third argument, so an incomplete
        // language file leaves the default text in place.
        Assert.Equal("fallback", Ui.Call(typeof(AutoTest), "Load_Language_ini", "PELSARIA_Language_CHT", "no_such_key", "fallback"));
        Assert.Equal("fallback", Ui.Call(typeof(AutoTest), "Load_Language_ini", "No_Section", "Start_Test", "fallback"));
    }

    [Fact]
    public void Menus_open_font_settings_help_missing_tool_warning_and_serial_number_window()
    {
        using (var form = Open())
        {
            Ui.Watch((f, text) =>
            {
                if (f is multiLingualFont.FontSettings) Ui.Get<Button>(f, "OK_button").PerformClick();
                return f is multiLingualFont.FontSettings ? DialogResult.None : DialogResult.OK;
            });
            // After FontSettings is confirmed with OK, Start_Test is expected to be 6 larger than
            // GetFont.Size.
            Ui.Call(form, "fontSettingToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(AutoTest.GetFont.Size + 6, Ui.Get<Button>(form, "Start_Test").Font.Size);

            Ui.Watch();
            // The DIP-switch text is expected first and the missing-tool text second, in the order
            // of these calls.
            Ui.Call(form, "dipSwitchToolStripMenuItem_Click", null, EventArgs.Empty);
            Ui.Call(form, "gP58IIISeriesAllInOneToolToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Contains("SW5  SW6  SW7  ON", Ui.Messages[0]);
            Assert.Equal("GP58III Series All-In-One Tool doesn't exist", Ui.Messages[1]);

            Ui.Call(form, "writeSerialNumberToolStripMenuItem_Click", null, EventArgs.Empty);
            // The serial number window is left open after the handler returns, so it is found
            // among Application.OpenForms and closed by hand.
            var serial = Application.OpenForms.OfType<Serial_Number>().Single();
            Assert.Equal(AutoTest.SerialNum_Write_Button, Ui.Get<Button>(serial, "SerialNum_Write").Text);
            serial.Close();
        }
    }

    [Fact]
    public void Start_without_a_usable_port_says_RS232_Error_and_unlocks()
    {
        using (var form = Open())
        {
            Ui.Watch();
            // A port name that cannot exist must give the single text "RS232 Error", and
            // Start_Test must be enabled again afterwards.
            Ui.Get<ComboBox>(form, "RS232_comboBox").Text = "NO_SUCH_PORT";
            Ui.Call(form, "Start_Test_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "RS232 Error" }, Ui.Messages);
            Assert.True(Ui.Get<Button>(form, "Start_Test").Enabled);
        }
    }

    [Fact]
    public void Versions_rank_by_positions_6_to_9_then_11_to_14()
    {
        // Characters 6 to 9 ("1200") are compared first, then 11 to 14 ("0100"). Traced: 1300
        // beats 1200 and gives New; 1100 gives Old although 0900 is higher; with 1200 equal, 0A00
        // ranks above 0100 and gives New.
        const string baseVer = "SP1V#_1200_0100_0000";
        Assert.Equal(Judge_Ver.Same, AutoTest.Judge_Ver_Is_New(baseVer, baseVer, 5));
        Assert.Equal(Judge_Ver.New, AutoTest.Judge_Ver_Is_New(baseVer, "SP1V#_1300_0000_0000", 5));
        Assert.Equal(Judge_Ver.Old, AutoTest.Judge_Ver_Is_New(baseVer, "SP1V#_1100_0900_0000", 5));
        Assert.Equal(Judge_Ver.New, AutoTest.Judge_Ver_Is_New(baseVer, "SP1V#_1200_0A00_0000", 5));
        // A difference only in characters 16 to 19 gives Old, not Same, and so does a non-digit
        // such as "12?0" in the first group.
        Assert.Equal(Judge_Ver.Old, AutoTest.Judge_Ver_Is_New(baseVer, "SP1V#_1200_0100_9999", 5));
        Assert.Equal(Judge_Ver.Old, AutoTest.Judge_Ver_Is_New(baseVer, "SP1V#_12?0_0100_0000", 5));
    }

    [Fact]
    public void Show_Version_fails_a_wrong_checksum_only_in_factory_mode()
    {
        using (var form = Open())
        {
            // Only the user checksum differs: 1234 is read back while 9999 is typed in the text
            // box; the version and default checksum match.
            Ui.Set(form, "Read_Firmware_Ver", "SP1V#_1200_0100_0000");
            Ui.Set(form, "Read_User_Checksum", "1234");
            Ui.Set(form, "Read_Default_Checksum", "ABCD");
            Ui.Set(form, "Machine_Ver", (byte)5);
            Ui.Set(form, "AntiPull", (byte)1);
            Ui.Set(form, "Printer_Name", (byte)1);
            Ui.Get<TextBox>(form, "Firmware_version").Text = "SP1V#_1200_0100_0000";
            Ui.Get<TextBox>(form, "User_checksum").Text = "9999";
            Ui.Get<TextBox>(form, "Default_checksum").Text = "ABCD";
            Ui.Get<ComboBox>(form, "Machine_Select_comboBox").SelectedIndex = 5;

            // In guest_mode four checks count as OK and none as an error, so the checksum mismatch
            // is not judged.
            Ui.Set(form, "TestMode_ini", "guest_mode");
            Ui.Call(form, "Show_Version", "finished");
            Assert.Equal(4, Ui.Get<int>(form, "OK_cnt"));
            Assert.Equal(0, Ui.Get<int>(form, "Error_cnt"));

            // The counts go on from the guest run: three more OK and the checksum mismatch as the
            // one error, four new rows that make eight in all.
            Ui.Set(form, "TestMode_ini", "ict_factory");
            Ui.Call(form, "Show_Version", "finished");
            Assert.Equal(7, Ui.Get<int>(form, "OK_cnt"));
            Assert.Equal(1, Ui.Get<int>(form, "Error_cnt"));
            var rows = Ui.Get<DataGridView>(form, "dataGridView1").Rows;
            Assert.Equal(8, rows.Count);
            // With AntiPull at 1 the last row is expected to end with the anti-drag suffix.
            Assert.EndsWith("SP1 V  (anti-drag)", (string)rows[7].Cells[0].Value);
        }
    }

    [Fact]
    public void Uart_testing_adds_a_row_for_the_A_models_and_relabels_the_fixture_row_otherwise()
    {
        using (var form = Open())
        {
            var rows = Ui.Get<DataGridView>(form, "dataGridView1").Rows;
            // A finished row from an earlier step must stay as it is whichever branch runs.
            rows.Add("previous", "finished", null);
            // For A5 a testing status adds its own row below the earlier one.
            Ui.Set(form, "Machine_Ver", AutoTestTool.Machine_Ver.A5);
            Ui.Call(form, "Show_Uart", "testing", null);
            Assert.Equal(2, rows.Count);
            Assert.Equal("previous", rows[0].Cells[0].Value);

            // For B2 no row is added; the existing last row is relabelled to
            // Check_Uart1_Uart6_status instead.
            Ui.Set(form, "Machine_Ver", AutoTestTool.Machine_Ver.B2);
            Ui.Call(form, "Show_Uart", "testing", null);
            Assert.Equal(2, rows.Count);
            Assert.Equal(AutoTest.Check_Uart1_Uart6_status, rows[1].Cells[0].Value);
        }
    }
}
