extern alias setup;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Form1 = setup::WindowsFormsApplication1.Form1;
using Form2 = setup::WindowsFormsApplication1.Form2;

// The set-up program (011) with the WMI stand-in's store and the kernel32 ini stand-in.
public class SetUpTests
{
    static string Ini = Path.Combine(Application.StartupPath, "SP Set Up.ini");
    const string Printer = "Win32_Printer\tName=ICT Smart Printer\tCaption=ICT Smart Printer\tPortName=LPT1:\tDriverName=Smart_Printer\tShared=False";
    const string Other = "Win32_Printer\tName=Office Laser\tCaption=Office Laser\tPortName=LPT2:\tDriverName=Generic\tShared=True";

    static void Store(params string[] lines)
    {
        string path = Path.Combine(Path.GetTempPath(), "wmi-store-tests.txt");
        File.WriteAllLines(path, lines);
        Environment.SetEnvironmentVariable("WMI_STORE", path);
    }

    // No serial port here: a COM-mode Form1 then starts no port scan that would outlive the test.
    static void Win10() { Store(Printer, Other, "Win32_OperatingSystem\tVersion=10.0.19045\tOSArchitecture=64-bit"); }

    static Type SetUpProgram = typeof(Form1).Assembly.GetType("WindowsFormsApplication1.Program");
    static List<string> shown = new List<string>();

    // Runs Program.Main and notes each window it opens; Form2 is answered with the given button.
    static int Main(string button, params string[] args)
    {
        shown.Clear();
        Ui.Set(SetUpProgram, "ReturnStr", 0);
        Ui.Set(SetUpProgram, "printer_count", (byte)0); // a static of Program, counted once a process
        Ui.Watch((f, text) =>
        {
            if (text != null || f.Modal) return DialogResult.OK;
            shown.Add(f.GetType().Name);
            if (f is Form2) Ui.Get<Button>(f, button).PerformClick(); else f.Close();
            return DialogResult.None;
        }, true);
        return (int)Ui.Call(SetUpProgram, "Main", (object)args);
    }

    [Fact]
    public void Without_argument_the_ini_mode_USB_opens_Form1()
    {
        Win10();
        File.WriteAllText(Ini, "[Connect Mode]\nMode=USB\n");
        Assert.Equal(0, Main("Next_button"));
        Assert.Equal(new[] { "Form1" }, shown);
    }

    [Fact]
    public void ShortCut_COM_saves_the_mode_and_shows_Form2_then_Form1()
    {
        Win10();
        File.Delete(Ini);
        Assert.Equal(0, Main("Next_button", "ShortCut", "COM"));
        Assert.Equal(new[] { "Form2", "Form1" }, shown);
        Assert.Contains("Mode=COM", File.ReadAllLines(Ini));
        Assert.Equal(0, Main("Next_button"));
        Assert.Equal(new[] { "Form2", "Form1" }, shown);
    }

    [Fact]
    public void Installer_COM_cancelled_in_Form2_opens_no_Form1_and_exits_non_zero()
    {
        Win10();
        Assert.NotEqual(0, Main("Cancel_button", "Installer", "COM"));
        Assert.Equal(new[] { "Form2" }, shown);
        Assert.Equal(0, Main("Cancel_button", "ShortCut", "COM"));
        Assert.Equal(new[] { "Form2", "Form1" }, shown);
    }

    [Fact]
    public void A_wrong_mode_is_refused_and_no_printer_means_no_window()
    {
        Win10();
        File.WriteAllText(Ini, "[Connect Mode]\nMode=usb\n");
        Assert.Equal(0, Main("Next_button"));
        Assert.StartsWith("Interface mode is Wrong", Ui.Messages.Single());
        Main("Next_button", "ShortCut", "LPT");
        Assert.StartsWith("Interface mode is Wrong", Ui.Messages.Single());
        Assert.Equal("", string.Join(",", shown));

        Store(Other);
        Assert.Equal(0, Main("Next_button", "ShortCut", "USB"));
        Assert.Equal("", string.Join(",", shown) + string.Join(",", Ui.Messages));
    }

    static Form1 Loaded(string version, string bits)
    {
        Store(Printer, Other, "Win32_SerialPort\tName=Communications Port (COM9)\tDeviceID=COM9",
            "Win32_OperatingSystem\tVersion=" + version + "\tOSArchitecture=" + bits);
        Ui.Set(SetUpProgram, "Interface_Mode", "USB");
        var form = new Form1();
        Ui.Call(form, "Form1_Load", form, EventArgs.Empty);
        return form;
    }

    [Fact]
    public void Form1_loads_the_title_the_system_and_the_lists_from_WMI()
    {
        Ui.Watch();
        using (Form1 form = Loaded("10.0.19045", "64-bit"))
        {
            Assert.EndsWith(Form1.AP_Version, form.Text);
            Assert.Equal("Win10", Ui.Get<TextBox>(form, "textBox_OsVersion").Text);
            Assert.Equal("64", Ui.Get<TextBox>(form, "textBox_Bit").Text);
            Assert.Equal(new object[] { "ICT Smart Printer" }, Ui.Get<ComboBox>(form, "comboBox2").Items.Cast<object>());
            Assert.Equal("LPT1:", Ui.Get<TextBox>(form, "textBox_PortNumber").Text);
            Assert.Equal(new object[] { "COM9" }, Ui.Get<ComboBox>(form, "comboBox1").Items.Cast<object>());
        }
        using (Form1 form = Loaded("6.1.7601", "32-bit"))
        {
            Assert.Equal("Win7", Ui.Get<TextBox>(form, "textBox_OsVersion").Text);
            Assert.Equal("32", Ui.Get<TextBox>(form, "textBox_Bit").Text);
        }
        using (Form1 form = Loaded("6.0.6002", "32-bit"))
            Assert.StartsWith("Supported Operation System", Ui.Messages.Single());
    }
}
