// Stand-in for the printer, a device these machines lack. It opens a pseudo-terminal, links its
// slave side under a COM name (setting --link, default COM3) in the current folder, and answers
// what AutoTest, its Serial_Number window and the set-up program's port scan send, from a
// state of its own that the person at its console changes with typed commands (see "help").
// Programs open the link as their serial port with libptyshim.so preloaded (LD_PRELOAD).
// With --usb it also stands for the printer plugged in by USB: while it runs, the registry key
// that the printer's Windows driver makes names the link as the virtual COM port, and the WMI
// stand-in's store (WMI_STORE, else wmi-store.txt in the current folder) lists that port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.Win32;

static class Printer
{
    [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
    [DllImport("libc")] static extern int grantpt(int fd);
    [DllImport("libc")] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
    [DllImport("libc", SetLastError = true)] static extern int read(int fd, byte[] buf, IntPtr count);
    [DllImport("libc", SetLastError = true)] static extern int write(int fd, byte[] buf, IntPtr count);
    [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
    [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
    [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
    [DllImport("libc")] static extern uint cfgetospeed(byte[] termios);
    [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);

    const int O_RDWR = 2, O_NOCTTY = 0x100;
    const string UsbKey = @"SYSTEM\CurrentControlSet\Enum\USB\Vid_0483&Pid_A000\00000000050C";
    static readonly Dictionary<int, uint> Bauds = new Dictionary<int, uint> { { 9600, 13 }, { 19200, 14 }, { 38400, 15 }, { 115200, 4098 } };

    static int master;
    static readonly object gate = new object();

    // What the firmware reports.
    static string firmware = "SP1V#_1300_0100_0000";
    static int hardware = 0, antiDrag = 1, userChecksum = 0x1234, defaultChecksum = 0xABCD;
    static string boot1 = "BOOT1 V1.00  ", boot2 = "BOOT2 V1.0";
    static int boot1Checksum = 0x1111, boot2Checksum = 0x2222;
    // The set-up program's identification: model, system, interface and recognize versions.
    static string model = "SP1V#", systemVer = "V0012", interfaceVer = "I0001", recognizeVer = "R0001";
    static int baud = 115200;
    // What the firmware stores.
    static byte[] serial = Encoding.ASCII.GetBytes("000000000000");
    static byte[] machineType = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
    static byte initialCode = 0x0A;
    static DateTime clockSet = DateTime.Now, clockSetAt = DateTime.Now;
    static Dictionary<int, int> pins = new Dictionary<int, int>();
    // What the operator does at the printer.
    static bool[] dipOn = new bool[7];
    static int buttons;              // 0x04 B1, 0x08 B2, 0x10 coin/panel, 0x20 note, 0x40 payout
    static bool sdIn = true, sdFormats = true, paper = true, headClosed = true, rollRemoved, uart1 = true, uart6 = true;
    static int ad1 = 120, ad2 = 100, paperOutSensor;
    static bool powered = true;      // off: the printer hears nothing and answers nothing
    static int roller = 2, cutterError, temperatureError, drag;

    static int Main(string[] args)
    {
        string link = "COM3";
        bool usb = false;
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--link": link = args[++i]; break;
                case "--firmware": firmware = args[++i].PadRight(20).Substring(0, 20); break;
                case "--hardware": hardware = int.Parse(args[++i]); break;
                case "--anti-drag": antiDrag = int.Parse(args[++i]); break;
                case "--model": model = args[++i]; break;
                case "--system": systemVer = args[++i]; break;
                case "--baud": baud = int.Parse(args[++i]); break;
                case "--usb": usb = true; break;
                default: Console.Error.WriteLine("unknown setting " + args[i]); return 2;
            }
        }

        master = posix_openpt(O_RDWR | O_NOCTTY);
        grantpt(master);
        unlockpt(master);
        string slave = Marshal.PtrToStringAnsi(ptsname(master));
        // Kept open so the pty stays up while programs open and close their side.
        int keep = open(slave, O_RDWR | O_NOCTTY);
        var t = new byte[256];
        tcgetattr(keep, t);
        cfmakeraw(t);
        tcsetattr(keep, 0, t);
        File.Delete(link);
        symlink(slave, link);
        if (usb) PlugIn(Path.GetFileName(link));
        Console.WriteLine("printer on {0} ({1}); type help for the commands", link, slave);

        new Thread(Serve) { IsBackground = true }.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            lock (gate)
                if (!Command(line.Trim().ToLowerInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)))
                    break;
        }
        if (usb) Unplug();
        File.Delete(link);
        return 0;
    }

    static string WmiStore { get { return Environment.GetEnvironmentVariable("WMI_STORE") ?? "wmi-store.txt"; } }

    static string usbPort;

    static void PlugIn(string port)
    {
        usbPort = port;
        File.AppendAllText(WmiStore, "Win32_SerialPort\tName=ICT SP Virtual COM Port (" + port + ")\tDeviceID=" + port + "\n");
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(UsbKey))
        {
            key.SetValue("FriendlyName", "ICT SP Virtual COM Port (" + port + ")");
            key.SetValue("LocationInformation", "ICT GP-58 III");
            using (RegistryKey parameters = key.CreateSubKey("Device Parameters"))
                parameters.SetValue("PortName", port);
        }
        Console.WriteLine("plugged in by USB as " + port);
    }

    static void Unplug()
    {
        Registry.LocalMachine.DeleteSubKeyTree(UsbKey, false);
        if (File.Exists(WmiStore))
            File.WriteAllLines(WmiStore, File.ReadAllLines(WmiStore).Where(l => !(l.StartsWith("Win32_SerialPort\t") && l.Contains("(" + usbPort + ")"))).ToArray());
        Console.WriteLine("unplugged");
    }

    static readonly string Help = string.Join("\n", new[] {
        "dip N on|off        DIP switch N (1-7)",
        "press b1|b2|coin|note|payout, release    hold a button down, let all go",
        "sd in|out, sd format ok|fail, paper in|out, head open|closed, roll in|out",
        "uart ok|fail (fixture), ad A1 A2, paperout N",
        "print ok|roller|cutter|temperature|drag",
        "off, on             power the printer off (no answers) and on again",
        "state, unplug, quit" });

    static bool Command(string[] w)
    {
        if (w.Length == 0) return true;
        string a = w.Length > 1 ? w[1] : "", b = w.Length > 2 ? w[2] : "";
        switch (w[0])
        {
            case "help": Console.WriteLine(Help); break;
            case "dip": dipOn[int.Parse(a) - 1] = b == "on"; break;
            case "press": buttons |= new Dictionary<string, int> { { "b1", 0x04 }, { "b2", 0x08 }, { "coin", 0x10 }, { "note", 0x20 }, { "payout", 0x40 } }[a]; break;
            case "release": buttons = 0; break;
            case "sd": if (a == "format") sdFormats = b == "ok"; else sdIn = a == "in"; break;
            case "paper": paper = a == "in"; break;
            case "head": headClosed = a == "closed"; break;
            case "roll": rollRemoved = a == "out"; break;
            case "uart": uart1 = uart6 = a == "ok"; break;
            case "ad": ad1 = int.Parse(a); ad2 = int.Parse(b); break;
            case "paperout": paperOutSensor = int.Parse(a); break;
            case "print":
                roller = a == "roller" ? 0 : 2; cutterError = a == "cutter" ? 1 : 0;
                temperatureError = a == "temperature" ? 1 : 0; drag = a == "drag" ? 2 : 0;
                break;
            case "state":
                Console.WriteLine("dip on: {0}; buttons {1:X2}; sd {2}, formats {3}; paper {4}; head closed {5}; roll removed {6}; uart {7}; serial {8}; pins {9}",
                    string.Join(",", Enumerable.Range(1, 7).Where(i => dipOn[i - 1])), buttons, sdIn, sdFormats, paper, headClosed, rollRemoved,
                    uart1, Encoding.ASCII.GetString(serial), string.Join(",", pins.Select(p => p.Key + "=" + p.Value)));
                break;
            case "off": powered = false; break;
            case "on": powered = true; break;
            case "unplug": Unplug(); break;
            case "quit": return false;
            default: Console.WriteLine("? " + w[0] + " (type help)"); break;
        }
        return true;
    }

    static void Serve()
    {
        var buf = new byte[1];
        var frame = new List<byte>();
        while (read(master, buf, (IntPtr)1) == 1)
        {
            if (!powered) continue;
            frame.Add(buf[0]);
            byte[] reply = null;
            if (frame[0] == 0x1B)
            {
                if (frame.Count < 2) continue;
                if (frame[1] == 0x54) reply = Identify();
            }
            else if (frame[0] == 0x02)
            {
                if (frame.Count < 3 || frame.Count < frame[2] + 4) continue;
                byte x = 0;
                for (int i = 0; i < frame.Count - 1; i++) x ^= frame[i];
                if (x == frame[frame.Count - 1])
                    lock (gate) reply = Answer(frame[1], frame.Skip(3).Take(frame[2]).ToArray());
            }
            Console.WriteLine("received " + BitConverter.ToString(frame.ToArray()) + (reply == null ? ", no answer" : ", answered " + BitConverter.ToString(reply)));
            frame.Clear();
            if (reply != null) write(master, reply, (IntPtr)reply.Length);
        }
    }

    /// <summary>ESC T: answered only at the baud rate the printer is set to.</summary>
    static byte[] Identify()
    {
        var t = new byte[256];
        tcgetattr(master, t);
        if (cfgetospeed(t) != Bauds[baud]) return null;
        var r = new List<byte> { 0x00, 0x7F, 0x80, 0xFF, 20 };
        foreach (string s in new[] { model, systemVer, interfaceVer, recognizeVer })
            r.AddRange(Encoding.ASCII.GetBytes(s.PadRight(5).Substring(0, 5)));
        int sum = r.Skip(5).Sum(v => v);
        r.Add((byte)(sum >> 8));
        r.Add((byte)sum);
        return r.ToArray();
    }

    static byte[] Answer(byte cmd, byte[] p)
    {
        const byte OK = 0xAA;
        DateTime now = clockSet + (DateTime.Now - clockSetAt);
        switch (cmd)
        {
            case 0x11:
                return Frame(cmd, Encoding.ASCII.GetBytes(firmware).Concat(new[] { (byte)(userChecksum >> 8), (byte)userChecksum,
                    (byte)(defaultChecksum >> 8), (byte)defaultChecksum, (byte)hardware, (byte)antiDrag }));
            case 0x18:
                return Frame(cmd, Encoding.ASCII.GetBytes(boot1.PadRight(13).Substring(0, 13)).Concat(new[] { (byte)boot1Checksum, (byte)(boot1Checksum >> 8) })
                    .Concat(Encoding.ASCII.GetBytes(boot2.PadRight(9).Substring(0, 9))).Concat(new[] { (byte)boot2Checksum, (byte)(boot2Checksum >> 8) }));
            case 0x16: initialCode = 0x00; return Frame(cmd, OK);
            case 0x17: initialCode = 0x0A; return Frame(cmd, OK);
            case 0x19: return Frame(cmd, initialCode);
            case 0x1F: machineType = p; return Frame(cmd, OK);
            case 0x20: return Frame(cmd, machineType);
            case 0x0A:
                int dips = 0;
                for (int i = 0; i < 7; i++) if (!dipOn[i]) dips |= 1 << i;
                return Frame(cmd, (byte)(dips | (sdIn ? 0x80 : 0)), (byte)((headClosed ? 1 : 0) | (paper ? 2 : 0) | buttons), (byte)(rollRemoved ? 1 : 0));
            case 0x0B:
                pins[p[0]] = p[1];
                Console.WriteLine("output pin {0} set {1}", p[0], p[1] == 0 ? "low" : "high");
                return Frame(cmd, OK);
            case 0x1B: return Frame(cmd, (byte)ad1, (byte)ad2);
            case 0x0C: return Frame(cmd, (byte)(sdIn && sdFormats ? 1 : 0));
            case 0x0D:
                clockSet = new DateTime(2000 + p[0], p[1], p[2], p[3], p[4], p[5]);
                clockSetAt = DateTime.Now;
                return Frame(cmd, OK);
            case 0x0E: return Frame(cmd, (byte)(now.Year % 100), (byte)now.Month, (byte)now.Day, (byte)now.Hour, (byte)now.Minute, (byte)now.Second);
            case 0x0F: return Frame(cmd, (byte)(uart1 ? 1 : 0), (byte)(uart6 ? 1 : 0));
            case 0x12: return Frame(cmd, serial);
            case 0x13: serial = p; return Frame(cmd, OK);
            case 0x10: return Frame(cmd, (byte)roller, (byte)cutterError, (byte)temperatureError, (byte)drag);
            case 0x1E: return Frame(cmd, (byte)paperOutSensor);
            default: return null;
        }
    }

    static byte[] Frame(byte cmd, params byte[] payload) { return Frame(cmd, (IEnumerable<byte>)payload); }

    /// <summary>03 cmd len payload xor, written as one piece.</summary>
    static byte[] Frame(byte cmd, IEnumerable<byte> payload)
    {
        var r = new List<byte> { 0x03, cmd };
        r.Add((byte)payload.Count());
        r.AddRange(payload);
        byte x = 0;
        foreach (byte v in r) x ^= v;
        r.Add(x);
        return r.ToArray();
    }
}
