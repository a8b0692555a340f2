using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

// AutoTest and Serial_Number talking to the printer stand-in over the virtual serial cable.
public class PrinterRunTests : IDisposable
{
    static string Root = Path.GetFullPath(Path.Combine(Application.StartupPath, "..", "..", "..", ".."));
    string link = Path.Combine(Path.GetTempPath(), "printer-" + Guid.NewGuid().ToString("N"), "COM3");
    Process printer;

    public PrinterRunTests()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(link));
        printer = Process.Start(new ProcessStartInfo("mono", Path.Combine(Root, "stubs/Printer/bin/Debug/net48/Printer.exe") + " --link " + link)
        {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
        });
        printer.OutputDataReceived += (s, e) => { lock (said) said.AppendLine(e.Data); };
        printer.BeginOutputReadLine();
        for (int i = 0; i < 500 && !File.Exists(link); i++) Thread.Sleep(20);
    }

    System.Text.StringBuilder said = new System.Text.StringBuilder();

    public void Dispose()
    {
        if (!printer.HasExited) printer.StandardInput.WriteLine("quit");
        printer.WaitForExit(5000);
    }

    static void Until(Func<bool> done, int seconds)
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
        File.Delete(Path.Combine(Application.StartupPath, "Config.ini"));
        foreach (string key in new[] { "Version_Checksum_Check", "DipSwitch_Check", "Button_Check", "Sensor_Check", "LED_Check", "AD_Check",
                                       "SD_Card_Format_Check", "RTC_Check", "Uart_Check", "SerialNumber_Check", "Print_Test_Check" })
            AutoTest.Write_Config.Write_Config_ini("Select_Test_Item", key, Array.IndexOf(items, key) >= 0 ? "true" : "false");
        var form = new AutoTest();
        form.Show();
        Ui.Watch();
        Ui.Get<ComboBox>(form, "RS232_comboBox").Text = link;
        Ui.Call(form, "Start_Test_Click", null, EventArgs.Empty);
        Until(() => Ui.Get<Button>(form, "Start_Test").Enabled, 60);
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
            Assert.Contains("SP1V#_1300_0100_0000", (string)rows[5].Cells[0].Value + (string)rows[4].Cells[0].Value);
            Assert.Empty(Ui.Messages);
        }
    }

    [Fact]
    public void A_run_where_the_printer_reports_a_failing_item_ends_NG()
    {
        printer.StandardInput.WriteLine("sd format fail");
        using (var form = GuestRun(link, "SD_Card_Format_Check"))
        {
            Assert.Equal(AutoTest.Result_NG, Ui.Get<Label>(form, "TestResult_label").Text);
            Assert.Equal("1", Ui.Get<Label>(form, "Error_Cnt_label").Text);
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
        form.Close();
    }
}
