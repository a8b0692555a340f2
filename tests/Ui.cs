using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Reaches the designer's private controls and the code's private members, as a user's clicks would,
// and answers the modal boxes the code opens.
static class Ui
{
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public static T Get<T>(object o, string name)
    {
        var t = o as Type ?? o.GetType();
        return (T)t.GetField(name, All).GetValue(o is Type ? null : o);
    }

    public static void Set(object o, string name, object value)
    {
        var t = o as Type ?? o.GetType();
        t.GetField(name, All).SetValue(o is Type ? null : o, value);
    }

    public static object Call(object o, string name, params object[] args)
    {
        var t = o as Type ?? o.GetType();
        return t.GetMethod(name, All).Invoke(o is Type ? null : o, args);
    }

    /// <summary>Texts of the message boxes answered since the last Watch.</summary>
    public static List<string> Messages = new List<string>();
    /// <summary>Picks the answer to a modal window: a message box by its text, another dialog by itself.</summary>
    public static Func<Form, string, DialogResult> Answer;
    static Timer timer;
    static bool watchAll;
    static HashSet<Form> busy = new HashSet<Form>();

    /// <summary>Answers modal windows, and with everyForm set the program's main windows too.</summary>
    public static void Watch(Func<Form, string, DialogResult> answer = null, bool everyForm = false)
    {
        Messages.Clear();
        watchAll = everyForm;
        Answer = answer ?? ((f, text) => DialogResult.OK);
        if (timer != null) return;
        timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // An answer may open a box of its own; the form it is busy with is left alone.
                if (!f.Visible || !f.IsHandleCreated || !(f.Modal || watchAll) || busy.Contains(f)) continue;
                busy.Add(f);
                // Answered outside the tick, so a box the answer opens gets its ticks too.
                f.BeginInvoke((MethodInvoker)(() =>
                {
                    string text = f.GetType().Name == "MessageBoxForm" ? Get<string>(f, "msgbox_text") : null;
                    if (text != null) Messages.Add(text);
                    DialogResult r = Answer(f, text);
                    if (r != DialogResult.None)
                    {
                        Button b = Buttons(f).FirstOrDefault(x => x.DialogResult == r);
                        if (b != null) b.PerformClick(); else f.DialogResult = r;
                    }
                    busy.Remove(f);
                }));
            }
        };
        timer.Start();
    }

    /// <summary>Starts the printer stand-in on a pty linked at link; what it prints goes to said.</summary>
    public static System.Diagnostics.Process StartPrinter(string link, string settings, System.Text.StringBuilder said)
    {
        string root = System.IO.Path.GetFullPath(System.IO.Path.Combine(Application.StartupPath, "..", "..", "..", ".."));
        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(link));
        var printer = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
            System.IO.Path.Combine(root, "stubs/Printer/bin/Debug/net48/Printer.exe") + " --link " + link + " " + settings)
        {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
        });
        printer.OutputDataReceived += (s, e) => { lock (said) said.AppendLine(e.Data); };
        printer.BeginOutputReadLine();
        for (int i = 0; i < 500 && !System.IO.File.Exists(link); i++) System.Threading.Thread.Sleep(20);
        return printer;
    }

    public static void Stop(System.Diagnostics.Process printer)
    {
        if (!printer.HasExited) printer.StandardInput.WriteLine("quit");
        printer.WaitForExit(5000);
    }

    static IEnumerable<Button> Buttons(Control c)
    {
        foreach (Control child in c.Controls)
        {
            if (child is Button) yield return (Button)child;
            foreach (Button b in Buttons(child)) yield return b;
        }
    }
}
