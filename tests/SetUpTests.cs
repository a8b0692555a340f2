/*
 * Runs the set-up program's Program.Main and Form1 by reflection. A text file named by WMI_STORE
 * serves as the WMI store, next to an ini file beside the executable. Main resets Program's
 * statics and installs a Ui.Watch answer that records each window and clicks Form2's chosen
 * button. It then returns Main's exit code. Loaded builds Form1 and runs its load handler
 * directly, and Identified feeds a hand-built reply to ShowRX. The serial and USB tests start a
 * printer process and check the port that lands in the registry Ports key and in the store.
 */
extern alias setup;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Form1 = setup::WindowsFormsApplication1.Form1;
using Form2 = setup::WindowsFormsApplication1.Form2;

// The set-up program (SetUp) with the WMI stand-in's store and the kernel32 ini stand-in.
public class SetUpTests
{
    /// <summary>
    /// The ini holding the connection mode, which tests write or delete before calling Main.
    /// </summary>
    static string Ini = Path.Combine(Application.StartupPath, "SP Set Up.ini");
    /// <summary>
    /// A store line is a class name followed by tab-separated Name=Value properties. Other is a
    /// second printer, so the lists can be checked with and without it.
    /// </summary>
    const string Printer = "Win32_Printer\tName=ICT Smart Printer\tCaption=ICT Smart Printer\tPortName=LPT1:\tDriverName=Smart_Printer\tShared=False";
    const string Other = "Win32_Printer\tName=Office Laser\tCaption=Office Laser\tPortName=LPT2:\tDriverName=Generic\tShared=True";

    static void Store(params string[] lines)
    {
        // The same path is reused, so each call replaces the whole store. Tests do not overlap,
        // because Ui disables parallel runs.
        string path = Path.Combine(Path.GetTempPath(), "wmi-store-tests.txt");
        File.WriteAllLines(path, lines);
        Environment.SetEnvironmentVariable("WMI_STORE", path);
    }

    // No serial port here: a COM-mode Form1 then starts no port scan that would outlive the test.
    static void Win10() { Store(Printer, Other, "Win32_OperatingSystem\tVersion=10.0.19045\tOSArchitecture=64-bit"); }

    /// <summary>
    /// Program is found by name in the set-up assembly, and its statics and Main are reached
    /// through Ui.
    /// </summary>
    static Type SetUpProgram = typeof(Form1).Assembly.GetType("WindowsFormsApplication1.Program");
    /// <summary>
    /// Window type names in the order they were handled. Form1 is recorded once, and Form2 each
    /// time it is handled.
    /// </summary>
    static List<string> shown = new List<string>();

    // Runs Program.Main and notes each window it opens; Form2 is answered with the given button.
    static int Main(string button, params string[] args) { return Main(button, f => f.Close(), args); }

    // As above, with form1 called on each tick while Form1 is open.
    static int Main(string button, Action<Form> form1, params string[] args)
    {
        shown.Clear();
        // These are statics, so without this reset they would carry over between Main calls within
        // one test process.
        Ui.Set(SetUpProgram, "ReturnCode", 0);
        Ui.Set(SetUpProgram, "printer_count", (byte)0); // a static of Program, counted once a process
        Ui.Watch((f, text) =>
        {
            // Message boxes and other modal dialogs get OK. Only modeless main windows are
            // recorded and handled below.
            if (text != null || f.Modal) return DialogResult.OK;
            if (!shown.Contains(f.GetType().Name) || f is Form2) shown.Add(f.GetType().Name);
            // The Form1 callback runs on every 50 ms tick, and returning None leaves the window
            // open until the callback closes it, as the default f.Close() does.
            if (f is Form2) Ui.Get<Button>(f, button).PerformClick(); else form1(f);
            return DialogResult.None;
        }, true);
        // args is cast to object so that it arrives as Main's single string[] parameter instead of
        // being spread as the params array.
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
        // ShortCut COM writes Mode=COM to the ini. The second run, with no arguments, reads that
        // mode back and shows the same two windows.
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
        // Cancel in Form2 makes Installer exit non-zero, while under ShortCut the same Cancel
        // still goes on to Form1 with code 0.
        Assert.NotEqual(0, Main("Cancel_button", "Installer", "COM"));
        Assert.Equal(new[] { "Form2" }, shown);
        Assert.Equal(0, Main("Cancel_button", "ShortCut", "COM"));
        Assert.Equal(new[] { "Form2", "Form1" }, shown);
    }

    [Fact]
    public void A_wrong_mode_is_refused_and_no_printer_means_no_window()
    {
        Win10();
        // Lower-case usb from the ini and LPT from the arguments are each refused with one message
        // and no window. With only the other printer in the store, nothing at all is shown.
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

    /// <summary>
    /// Sets Program's Interface_Mode and a store with one COM9 port and the given OS, then runs
    /// Form1_Load directly instead of through Show.
    /// </summary>
    static Form1 Loaded(string version, string bits)
    {
        Store(Printer, Other, "Win32_SerialPort\tName=Communications Port (COM9)\tDeviceID=COM9",
            "Win32_OperatingSystem\tVersion=" + version + "\tOSArchitecture=" + bits);
        Ui.Set(SetUpProgram, "Interface_Mode", "USB");
        var form = new Form1();
        IntPtr handle = form.Handle; // the code invokes on its own window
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
        // Version 10.x shows Win10 and 6.1 shows Win7. Version 6.0 is refused with a single
        // Supported Operation System message.
        using (Form1 form = Loaded("6.1.7601", "32-bit"))
        {
            Assert.Equal("Win7", Ui.Get<TextBox>(form, "textBox_OsVersion").Text);
            Assert.Equal("32", Ui.Get<TextBox>(form, "textBox_Bit").Text);
        }
        using (Form1 form = Loaded("6.0.6002", "32-bit"))
            Assert.StartsWith("Supported Operation System", Ui.Messages.Single());
    }

    const string PortsKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Ports";
    const string Win10Os = "Win32_OperatingSystem\tVersion=10.0.19045\tOSArchitecture=64-bit";

    /// <summary>
    /// Finds the printer's line in the store. Substring(9) skips the nine characters of PortName=
    /// and returns the port.
    /// </summary>
    static string StoredPort()
    {
        return File.ReadAllLines(Environment.GetEnvironmentVariable("WMI_STORE")).First(l => l.Contains("Name=ICT Smart Printer"))
            .Split('\t').First(f => f.StartsWith("PortName=")).Substring(9);
    }

    [Fact]
    public void USB_mode_sets_the_plugged_in_port_and_finishes_once_the_printer_is_unplugged()
    {
        Store(Printer, Win10Os);
        Registry.LocalMachine.CreateSubKey(PortsKey).Dispose(); // Windows always has it
        string dir = Path.Combine(Path.GetTempPath(), "usb-" + Guid.NewGuid().ToString("N"));
        var said = new System.Text.StringBuilder();
        // The printer process runs with --usb at a link named COM5. The callback writes unplug
        // exactly once, when label15 asks for the printer to be removed.
        var printer = Ui.StartPrinter(Path.Combine(dir, "COM5"), "--usb", said);
        bool unplugged = false;
        try
        {
            Assert.Equal(0, Main("Next_button", f =>
            {
                if (!unplugged && Ui.Get<Label>(f, "label15").Text.StartsWith("Please remove"))
                {
                    unplugged = true;
                    printer.StandardInput.WriteLine("unplug");
                }
            }, "ShortCut", "USB"));
        }
        finally { Ui.Stop(printer); }
        Assert.True(unplugged, said.ToString());
        Assert.True(Ui.Messages.Any(m => m.Contains("Printer Port setting is OK")), string.Join("|", Ui.Messages));
        // Both the store port COM5: and the Ports value 115200,n,8,1,x must be written before Main
        // returns.
        Assert.Equal("COM5:", StoredPort());
        Assert.Equal("115200,n,8,1,x", Registry.LocalMachine.OpenSubKey(PortsKey).GetValue("COM5:"));
    }

    // COM mode's scan: a port without a device times out at each rate, then the printer answers at its own.
    [Fact]
    public void COM_scan_sets_the_rate_the_printer_answers_at_after_a_port_without_device()
    {
        // COM1 is listed but has no link in dir. The printer answers only on COM3 at 38400, and
        // the Ports key must record that rate.
        Store(Printer, "Win32_SerialPort\tName=Communications Port (COM1)\tDeviceID=COM1",
            "Win32_SerialPort\tName=Communications Port (COM3)\tDeviceID=COM3", Win10Os);
        Registry.LocalMachine.CreateSubKey(PortsKey).Dispose();
        // The current directory is restored in finally, because every test shares this process.
        string dir = Path.Combine(Path.GetTempPath(), "com-" + Guid.NewGuid().ToString("N")), cwd = Environment.CurrentDirectory;
        var said = new System.Text.StringBuilder();
        var printer = Ui.StartPrinter(Path.Combine(dir, "COM3"), "--baud 38400", said);
        Environment.CurrentDirectory = dir; // the code opens its ports by name
        try { Assert.Equal(0, Main("Next_button", f => { }, "ShortCut", "COM")); }
        finally { Environment.CurrentDirectory = cwd; Ui.Stop(printer); }
        Assert.True(Ui.Messages.Any(m => m.Contains("Printer Port setting is OK")), string.Join("|", Ui.Messages) + said);
        Assert.Equal("38400,n,8,1,x", Registry.LocalMachine.OpenSubKey(PortsKey).GetValue("COM3:"));
    }

    // A 27-byte identification reply with the given model and system version, as ShowRX reads it.
    static void Identified(string model, string systemVersion, Action<Form1> check)
    {
        Form1 form = Loaded("10.0.19045", "64-bit");
        var reply = new byte[1024];
        new byte[] { 0x00, 0x7F, 0x80, 0xFF, 20 }.CopyTo(reply, 0);
        System.Text.Encoding.ASCII.GetBytes(model + systemVersion + "I0001R0001").CopyTo(reply, 5);
        // tmpbyte, PortName_Testing and textBox_BR supply the received bytes, the port and the
        // rate that a live scan would have set.
        Ui.Set(form, "tmpbyte", reply);
        Ui.Set(form, "PortName_Testing", "COM9");
        Ui.Get<TextBox>(form, "textBox_BR").Text = "19200";
        // Watch is reset just before ShowRX, so Messages holds only the boxes ShowRX opens.
        Ui.Watch();
        Ui.Call(form, "ShowRX", form, EventArgs.Empty);
        check(form);
        // As closing the shown window would: a scan step the refusal started posts nothing more.
        Ui.Set(form, "TimeThreadStop", true);
        form.Dispose();
    }

    // COM mode's end, through ShowRX as the scan calls it on a reply.
    [Fact]
    public void The_identification_sets_the_port_or_is_refused_for_unknown_models_and_old_firmware()
    {
        Registry.LocalMachine.CreateSubKey(PortsKey).Dispose();
        // SP1V# at V0012 is accepted and writes COM9: at 19200, while an unknown model is not
        // accepted. For GP58V, V0006 is refused with a firmware message, and V0008 passes.
        Identified("SP1V#", "V0012", form =>
        {
            Assert.True(Ui.Get<bool>(form, "ProtocolTest"));
            Assert.Equal("COM9:", StoredPort());
            Assert.Equal("19200,n,8,1,x", Registry.LocalMachine.OpenSubKey(PortsKey).GetValue("COM9:"));
        });
        Identified("XXXXX", "V0012", form => Assert.False(Ui.Get<bool>(form, "ProtocolTest")));
        Identified("GP58V", "V0006", form => Assert.StartsWith(" Your Printer F/W Version is:  V0006", Ui.Messages.Single()));
        Identified("GP58V", "V0008", form => Assert.True(Ui.Get<bool>(form, "ProtocolTest")));
    }

    [Fact]
    public void Printer_buttons_add_set_share_and_delete_through_WMI()
    {
        using (Form1 form = Loaded("10.0.19045", "64-bit"))
        {
            Ui.Get<RadioButton>(form, "radioButton_ALL").Checked = true;
            Ui.Call(form, "radioButton_ALL_Click", form, EventArgs.Empty);
            Assert.Equal(new object[] { "ICT Smart Printer", "Office Laser" }, Ui.Get<ComboBox>(form, "comboBox2").Items.Cast<object>());

            // Selecting the second printer fills textBox_Drv_Name. Add then puts a New Queue line
            // both into the store and into the list.
            Ui.Get<ComboBox>(form, "comboBox2").SelectedIndex = 1;
            Assert.Equal("Generic", Ui.Get<TextBox>(form, "textBox_Drv_Name").Text);
            Ui.Get<TextBox>(form, "textBox_PTR_Name").Text = "New Queue";
            Ui.Get<TextBox>(form, "textBox_PortNumber").Text = "COM7";
            Ui.Call(form, "radioButton_Enable_Click", form, EventArgs.Empty);
            Ui.Call(form, "button_AddPrinter_Click", form, EventArgs.Empty);
            Assert.Contains("New Queue", Ui.Get<ComboBox>(form, "comboBox2").Items.Cast<object>());
            Assert.Contains("Win32_Printer\tName=New Queue", File.ReadAllText(Environment.GetEnvironmentVariable("WMI_STORE")));

            Ui.Get<TextBox>(form, "textBox_PTR_Name").Text = "ICT Smart Printer";
            Ui.Get<TextBox>(form, "textBox_PortNumber").Text = "COM8:";
            // button2 sets the port of the printer named in textBox_PTR_Name, and the store keeps
            // COM8: exactly as typed.
            Ui.Call(form, "button2_Click", form, EventArgs.Empty);
            Assert.Equal("COM8:", StoredPort());

            // Delete acts on the same printer name and removes it from the list.
            Ui.Call(form, "button_DelPrinter_Click", form, EventArgs.Empty);
            Assert.DoesNotContain("ICT Smart Printer", Ui.Get<ComboBox>(form, "comboBox2").Items.Cast<object>());
        }
    }
}
