/*
 * Drives the AutoTest and Serial_Number windows against a separate printer process, reached
 * through a pty linked at a temporary path named COM3. Each test gets a fresh process and link
 * from the constructor, and Dispose stops them. Lines written to the process's standard input
 * (off, on, sd format fail) change how it answers. A run is started through the private click
 * handler. Until then pumps the message loop while labels and grid rows are read by field name.
 * One test drives a pty of its own to check the receive loop's length and checksum rule.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

// AutoTest and Serial_Number talking to the printer stand-in over the virtual serial cable.
public class PrinterRunTests : IDisposable
{
    /// <summary>
    /// xunit builds a new instance for each test, so the GUID-named directory gives every test its
    /// own link.
    /// </summary>
    string link = Path.Combine(Path.GetTempPath(), "printer-" + Guid.NewGuid().ToString("N"), "COM3");
    /// <summary>
    /// Collects the printer process's output, which the serial-number asserts show as their failure
    /// message.
    /// </summary>
    System.Text.StringBuilder said = new System.Text.StringBuilder();
    Process printer;

    public PrinterRunTests()
    {
        printer = Ui.StartPrinter(link, "", said);
    }

    public void Dispose()
    {
        Ui.Stop(printer);
    }

    /// <summary>
    /// The loop pumps Windows messages while it waits, because the forms update on the UI thread.
    /// On timeout it returns without failing, so callers assert afterwards. Until(() =&gt; false,
    /// 1.5) is a plain 1.5-second wait that still lets timers run.
    /// </summary>
    static void Until(Func<bool> done, double seconds)
    {
        var sw = Stopwatch.StartNew();
        while (!done() && sw.Elapsed.TotalSeconds < seconds)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    static AutoTest GuestRun(string link, params string[] items)
    {
        AutoTest form = GuestStart(link, items);
        // Start_Test being enabled again marks the end of the run, and the 60-second limit bounds
        // a hang.
        Until(() => Ui.Get<Button>(form, "Start_Test").Enabled, 60);
        return form;
    }

    static AutoTest GuestStart(string link, params string[] items)
    {
        // With Config.ini deleted, only the eleven keys written below remain. Each key is true
        // only when it is named in items.
        File.Delete(Path.Combine(Application.StartupPath, "Config.ini"));
        foreach (string key in new[] { "Version_Checksum_Check", "DipSwitch_Check", "Button_Check", "Sensor_Check", "LED_Check", "AD_Check",
                                       "SD_Card_Format_Check", "RTC_Check", "Uart_Check", "SerialNumber_Check", "Print_Test_Check" })
            AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", key, Array.IndexOf(items, key) >= 0 ? "true" : "false");
        var form = new AutoTest();
        form.Show();
        // Watch with no answer clicks OK on every modal box and clears Messages, so the asserts
        // see only this run's boxes.
        Ui.Watch();
        Ui.Get<ComboBox>(form, "RS232_comboBox").Text = link;
        Ui.Call(form, "Start_Test_Click", null, EventArgs.Empty);
        return form;
    }

    [Fact]
    public void A_guest_run_of_chosen_items_ends_Success()
    {
        using (var form = GuestRun(link, "Version_Checksum_Check", "SD_Card_Format_Check", "AD_Check"))
        {
            Assert.Equal(AutoTest.Result_Success, Ui.Get<Label>(form, "TestResult_label").Text);
            Assert.Equal("0", Ui.Get<Label>(form, "Error_Cnt_label").Text);
            var rows = Ui.Get<DataGridView>(form, "dataGridView1").Rows;
            // Rows 5 and 4 are joined, so the expected text is found whichever of the two holds
            // it.
            Assert.Contains("SP1V#_1300_0100_0000", (string)rows[5].Cells[0].Value + (string)rows[4].Cells[0].Value);
            Assert.Empty(Ui.Messages);
        }
    }

    // A request the printer misses is sent again, and the reply to that one is what counts.
    [Fact]
    public void A_resent_request_is_judged_on_its_own_reply()
    {
        // With the printer off, the first version request goes unanswered. After 1.5 seconds the
        // printer is turned on, so only the resent request gets a reply.
        printer.StandardInput.WriteLine("off");
        using (var form = GuestStart(link, "Version_Checksum_Check"))
        {
            Until(() => false, 1.5);
            printer.StandardInput.WriteLine("on");
            Until(() => Ui.Get<Button>(form, "Start_Test").Enabled, 60);
            var rows = Ui.Get<DataGridView>(form, "dataGridView1").Rows;
            Assert.Contains(rows.Cast<DataGridViewRow>(), r => ((string)r.Cells[0].Value).Contains("SP1V#_1300_0100_0000"));
            Assert.Equal(AutoTest.Result_Success, Ui.Get<Label>(form, "TestResult_label").Text);
        }
    }

    // The clock read gets no answer: the run times out on it and goes on with an error.
    [Fact]
    public void An_unanswered_clock_read_counts_as_an_error()
    {
        using (var form = GuestStart(link, "RTC_Check"))
        {
            // Waiting for the clock-wait message makes the printer go silent during the clock read
            // itself, not earlier in the run.
            Until(() => Ui.Get<Label>(form, "Message").Text.StartsWith(AutoTest.RTC_Wait), 20);
            printer.StandardInput.WriteLine("off");
            Until(() => Ui.Get<Button>(form, "Start_Test").Enabled, 60);
            Assert.Equal(AutoTest.Result_NG, Ui.Get<Label>(form, "TestResult_label").Text);
            Assert.Equal("1", Ui.Get<Label>(form, "Error_Cnt_label").Text);
            Assert.Contains("Time out! Please check connection.", Ui.Messages);
        }
    }

    [Fact]
    public void A_run_where_the_printer_reports_a_failing_item_ends_NG()
    {
        // Set before the run, so the format item's reply reports failure and the run counts one
        // error.
        printer.StandardInput.WriteLine("sd format fail");
        using (var form = GuestRun(link, "SD_Card_Format_Check"))
        {
            Assert.Equal(AutoTest.Result_NG, Ui.Get<Label>(form, "TestResult_label").Text);
            Assert.Equal("1", Ui.Get<Label>(form, "Error_Cnt_label").Text);
        }
    }

    [Fact]
    public void Skip_passes_over_a_waiting_step_as_a_warning()
    {
        using (var form = GuestStart(link, "DipSwitch_Check"))
        {
            var start = Ui.Get<Button>(form, "Start_Test");
            var rows = Ui.Get<DataGridView>(form, "dataGridView1").Rows;
            // DIP 1 is never switched on at the printer, so each DIP step waits until skipped.
            Until(() => rows.Count > 0 && (string)rows[rows.Count - 1].Cells[0].Value == AutoTest.Check_DIP1_ON_others_OFF, 20);
            // At most 40 presses, each followed by up to half a second of waiting. The expected
            // outcome is three warnings, no errors and still an NG result.
            for (int i = 0; i < 40 && !start.Enabled; i++)
            {
                Ui.Get<Button>(form, "Skip_button").PerformClick();
                Until(() => start.Enabled, 0.5);
            }
            Assert.Equal(AutoTest.Result_NG, Ui.Get<Label>(form, "TestResult_label").Text);
            Assert.Equal("3", Ui.Get<Label>(form, "Warning_Cnt_label").Text);
            Assert.Equal("0", Ui.Get<Label>(form, "Error_Cnt_label").Text);
        }
    }

    [Fact]
    public void Serial_number_is_written_and_read_back()
    {
        var form = new Serial_Number(link);
        form.Show();
        Ui.Get<TextBox>(form, "SerialNum_Write_textBox").Text = "AB0123456789";
        Ui.Get<Button>(form, "SerialNum_Write").PerformClick();
        var read = Ui.Get<TextBox>(form, "SerialNum_Read_textBox");
        Until(() => read.Text == "AB0123456789", 20);
        Assert.True("AB0123456789" == read.Text, said.ToString());
        // As an operator would, Read is pressed once the write has let the port go.
        Until(() => !Ui.Get<System.IO.Ports.SerialPort>(form, "serialPort1").IsOpen, 10);
        read.Text = "";
        Ui.Get<Button>(form, "SerialNum_Read").PerformClick();
        Until(() => read.Text.Length > 0, 20);
        Assert.True("AB0123456789" == read.Text, said.ToString());
        Until(() => !Ui.Get<System.IO.Ports.SerialPort>(form, "serialPort1").IsOpen, 10);
        form.Close();

        // Closed while a write still waits for the printer's reply: the write ends with the window.
        printer.StandardInput.WriteLine("off");
        form = new Serial_Number(link);
        form.Show();
        Ui.Get<TextBox>(form, "SerialNum_Write_textBox").Text = "AB0123456789";
        Ui.Get<Button>(form, "SerialNum_Write").PerformClick();
        form.Close();
        Until(() => false, 1.5);
        Assert.False(Ui.Get<Thread>(form, "SN_Write_Thread").IsAlive);
    }

    [DllImport("libc")] static extern int posix_openpt(int flags);
    [DllImport("libc")] static extern int grantpt(int fd);
    [DllImport("libc")] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc")] static extern int write(int fd, byte[] buf, IntPtr count);

    // 03 cmd 26 payload xor; a wrong checksum or a byte short on request.
    static byte[] Reply(byte cmd, int length, bool goodChecksum)
    {
        // Builds a 30-byte frame: 0x03, the command, 26, zeros, and at index 29 the XOR of bytes 0
        // to 28. For cmd 0x11 that is 0x03 ^ 0x11 ^ 0x1A = 0x08, so a bad-checksum frame ends in
        // 0xF7. Resizing to 29 drops the checksum byte.
        var r = new byte[30];
        r[0] = 0x03; r[1] = cmd; r[2] = 26;
        for (int i = 0; i < 29; i++) r[29] ^= r[i];
        if (!goodChecksum) r[29] ^= 0xFF;
        Array.Resize(ref r, length);
        return r;
    }

    [Fact]
    public void A_reply_counts_only_with_its_full_length_and_right_checksum()
    {
        // The test plays the printer's side of a pty itself, to send replies the stand-in never would,
        // to AutoTest's own receive loop.
        int master = posix_openpt(2 | 0x100);
        grantpt(master);
        unlockpt(master);
        using (var form = new AutoTest())
        {
            var port = Ui.Get<System.IO.Ports.SerialPort>(form, "serialPort1");
            port.PortName = Marshal.PtrToStringAnsi(ptsname(master));
            port.Open();
            // RS232RxFun runs as the receive loop on a background thread, so it cannot keep the
            // test process alive, and it is aborted at the end.
            var receive = new Thread(() => Ui.Call(form, "RS232RxFun")) { IsBackground = true };
            receive.Start();
            foreach (byte[] reply in new[] { Reply(0x11, 30, false), Reply(0x11, 29, true), Reply(0x11, 30, true) })
            {
                Ui.Set(form, "RS232_RX_Cnt", 0); // as each send does
                // Respond_Finish is cleared as well, so each frame can set it only by itself.
                Ui.Set(form, "Respond_Finish", false);
                write(master, reply, (IntPtr)reply.Length);
                Until(() => Ui.Get<bool>(form, "Respond_Finish"), 0.5);
                // Only the third frame may set Respond_Finish. The first has a flipped checksum,
                // and the second is one byte short.
                Assert.Equal(reply.Length == 30 && reply[29] == Reply(0x11, 30, true)[29], Ui.Get<bool>(form, "Respond_Finish"));
            }
            receive.Abort();
            port.Close();
        }
    }
}
