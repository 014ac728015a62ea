// Stands in for the A5 unit plugged in over its USB serial cable, and for the Agilent binary pump on
// the LAN (both read one simulated system pressure), so the driver and the Utility can run without
// hardware. Run under Mono:
//   mono stubs/A5Device/bin/Debug/net48/A5Device.exe [--port /tmp/a5port] [--serial A5-0001]
//        [--agilent-port 9811 (0 = any free port)] [--agilent-module G1312B:DE12345678] [--verbose]
// Serial side: starts `socat pty,raw,echo=0,link=<port> pty,raw,echo=0,link=<port>.dev`, serves the A5
// protocol (A5Sim.cs) on <port>.dev; clients open <port> (with stubs/PtyShim/libptyshim.so preloaded,
// so Mono's SerialPort accepts a pty). Registers the unit where Jalvivex.Utilities.RegistryLookup
// looks for it (SERIALCOMM value "\Device\A5_<serial>" and USB\VID_0403&PID_6001\<serial>) and removes
// that again on exit.
// Console lines: run | endrun | error <mask> [<mask2>] (hwst bits, 0 clears) | status | quit.
// Stdin EOF, Ctrl-C, SIGTERM or "quit" ends it (keep stdin open when backgrounded: `sleep infinity | mono ...`).
// Agilent side, TCP on 127.0.0.1:<agilent-port>, ASCII lines ending in LF (what stubs/AgilentLicop speaks):
//   client "IDENT?"            -> server "IDENT <module id> ..."   (space-separated ids, one module here)
//   client "<EV|IN> <text>"    -> server "<same channel> <reply>"
//     text "ACT:PRES?"         -> reply "RA 0000 ACT:PRES <bar>"   (system pressure, invariant culture, 2 decimals)
//     any other text           -> reply "RA 0000 <text>"           (plain echo)
// The A5's "A5 stand-in on <port>" line is printed last, once everything is ready.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace Jalvivex.Stubs.A5Device
{
    static class Program
    {
        const string SerialCommKey = @"HARDWARE\DEVICEMAP\SERIALCOMM";
        const string UsbEnumKey = @"SYSTEM\CurrentControlSet\Enum\USB\VID_0403&PID_6001";

        static string port = "/tmp/a5port", serial = "A5-0001", module = "G1312B:DE12345678";
        static int agilentPort = 9811, socatPid, cleanedUp;
        static bool verbose;
        static A5Sim sim;
        static Timer ticker;

        static int Main(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                string next = i + 1 < args.Length ? args[i + 1] : "";
                switch (args[i])
                {
                    case "--port": port = next; i++; break;
                    case "--serial": serial = next; i++; break;
                    case "--agilent-port": agilentPort = int.Parse(next); i++; break;
                    case "--agilent-module": module = next; i++; break;
                    case "--verbose": verbose = true; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            sim = new A5Sim(serial);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Cleanup();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; Quit(); };
            WatchSigterm();

            var listener = new TcpListener(IPAddress.Loopback, agilentPort);
            listener.Start();
            Say("Agilent pump stand-in on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + " (" + module + ")");
            Background(() => { while (true) { TcpClient c = listener.AcceptTcpClient(); Background(() => ServeAgilent(c)); } });

            StartSocat();
            var rd = new FileStream(port + ".dev", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 8);
            var wr = new FileStream(port + ".dev", FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 8);
            Background(() => ServeSerial(rd, wr));
            var clock = Stopwatch.StartNew();
            double last = 0;
            ticker = new Timer(_ => { double t = clock.Elapsed.TotalSeconds; sim.Tick(t - last); last = t; }, null, 0, 50);

            Register();
            Say("A5 stand-in on " + port + " (serial " + serial + ", firmware A5.3.12)");

            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                switch (w[0].ToLowerInvariant())
                {
                    case "run": sim.StartRun(); Say("run started"); break;
                    case "endrun": sim.EndRun(); Say("run ended"); break;
                    case "error":
                        sim.SetErrors(w.Length > 1 ? ParseMask(w[1]) : 0, w.Length > 2 ? ParseMask(w[2]) : 0);
                        Say("hwst set");
                        break;
                    case "status": Say(sim.Summary()); break;
                    case "quit": case "exit": Quit(); break;
                    default: Say("commands: run | endrun | error <mask> [<mask2>] | status | quit"); break;
                }
            }
            Quit();
            return 0;
        }

        static uint ParseMask(string s)
        {
            return s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToUInt32(s.Substring(2), 16) : Convert.ToUInt32(s);
        }

        static void Say(string s) { Console.WriteLine(s); Console.Out.Flush(); }

        static void Background(ThreadStart body) { new Thread(body) { IsBackground = true }.Start(); }

        static void Quit() { Cleanup(); Environment.Exit(0); }

        // SIGTERM and SIGINT through Mono.Posix when present (Mono only), found at run time so the build needs no reference.
        static void WatchSigterm()
        {
            try
            {
                Type sig = Type.GetType("Mono.Unix.UnixSignal, Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756");
                Type num = Type.GetType("Mono.Unix.Native.Signum, Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756");
                if (sig == null || num == null) return;
                foreach (string name in new[] { "SIGTERM", "SIGINT" })
                {
                    var handle = (WaitHandle)Activator.CreateInstance(sig, Enum.Parse(num, name));   // a UnixSignal: WaitOne only, no WaitAny
                    Background(() => { handle.WaitOne(); Quit(); });
                }
            }
            catch (Exception e) { Console.Error.WriteLine("no SIGTERM handling: " + e.Message); }
        }

        // socat runs under a small shell loop that also ends it if this process dies without cleaning up.
        static void StartSocat()
        {
            foreach (string p in new[] { port, port + ".dev" })
                if (File.Exists(p)) File.Delete(p);
            string script = string.Format("socat pty,raw,echo=0,link={0} pty,raw,echo=0,link={0}.dev & s=$!; echo $s; " +
                "while kill -0 {1} 2>/dev/null && kill -0 $s 2>/dev/null; do sleep 1; done; kill $s 2>/dev/null", port, Process.GetCurrentProcess().Id);
            var psi = new ProcessStartInfo("sh", "-c '" + script + "'") { UseShellExecute = false, RedirectStandardOutput = true };
            Process sh = Process.Start(psi);
            socatPid = int.Parse(sh.StandardOutput.ReadLine().Trim());
            for (int i = 0; i < 100 && !(File.Exists(port) && File.Exists(port + ".dev")); i++)
                Thread.Sleep(50);
            if (!File.Exists(port + ".dev"))
                throw new IOException("socat did not create " + port);
        }

        static void ServeSerial(FileStream rd, FileStream wr)
        {
            var sb = new StringBuilder();
            var buf = new byte[256];
            while (true)
            {
                int n;
                try { n = rd.Read(buf, 0, buf.Length); }
                catch (IOException) { if (cleanedUp != 0) return; Thread.Sleep(200); continue; }
                if (n <= 0) { Thread.Sleep(50); continue; }
                for (int i = 0; i < n; i++)
                {
                    char c = (char)buf[i];
                    if (c != '\n') { if (c != '\r') sb.Append(c); continue; }
                    string cmd = sb.ToString().Trim();
                    sb.Clear();
                    if (cmd.Length == 0) continue;
                    string reply = sim.Handle(cmd);
                    if (verbose) Say("< " + cmd + "   > " + reply);
                    byte[] b = Encoding.ASCII.GetBytes(reply + "\n");
                    wr.Write(b, 0, b.Length);
                    wr.Flush();
                }
            }
        }

        static void ServeAgilent(TcpClient client)
        {
            try
            {
                using (client)
                using (NetworkStream s = client.GetStream())
                {
                    var reader = new StreamReader(s, Encoding.ASCII);
                    var writer = new StreamWriter(s, Encoding.ASCII) { NewLine = "\n", AutoFlush = true };
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        line = line.Trim();
                        if (line.Length == 0) continue;
                        if (line.Equals("IDENT?", StringComparison.OrdinalIgnoreCase)) { writer.WriteLine("IDENT " + module); continue; }
                        int sp = line.IndexOf(' ');
                        string channel = sp < 0 ? line : line.Substring(0, sp), text = sp < 0 ? "" : line.Substring(sp + 1).Trim();
                        string reply = text.Equals("ACT:PRES?", StringComparison.OrdinalIgnoreCase)
                            ? "RA 0000 ACT:PRES " + sim.SystemPressureBar.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)
                            : "RA 0000 " + text;
                        if (verbose) Say("agilent < " + line + "   > " + channel + " " + reply);
                        writer.WriteLine(channel + " " + reply);
                    }
                }
            }
            catch (IOException) { }
        }

        static void Register()
        {
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(SerialCommKey))
            {
                object old = k.GetValue(@"\Device\A5_" + serial);
                if (old != null && !port.Equals(old))
                    Console.Error.WriteLine("warning: serial " + serial + " was registered at " + old + "; give each running stand-in its own --serial");
                k.SetValue(@"\Device\A5_" + serial, port);
                k.Flush();
            }
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(UsbEnumKey + "\\" + serial))
            {
                k.SetValue("FriendlyName", "Jalvivex A5 (" + port + ")");
                using (RegistryKey p = k.CreateSubKey("Device Parameters"))
                {
                    p.SetValue("PortName", port);
                    p.Flush();
                }
                k.Flush();
            }
        }

        static void Cleanup()
        {
            if (Interlocked.Exchange(ref cleanedUp, 1) != 0) return;
            try
            {
                // Only entries that still name this port: another stand-in may have taken over the serial number.
                using (RegistryKey k = Registry.LocalMachine.OpenSubKey(SerialCommKey, true))
                    if (k != null && port.Equals(k.GetValue(@"\Device\A5_" + serial))) { k.DeleteValue(@"\Device\A5_" + serial, false); k.Flush(); }
                using (RegistryKey k = Registry.LocalMachine.OpenSubKey(UsbEnumKey, true))
                {
                    string owner;
                    using (RegistryKey p = k == null ? null : k.OpenSubKey(serial + @"\Device Parameters"))
                        owner = p == null ? null : p.GetValue("PortName") as string;
                    if (port == owner) { k.DeleteSubKeyTree(serial, false); k.Flush(); }
                }
            }
            catch (Exception e) { Console.Error.WriteLine("registry cleanup: " + e.Message); }
            if (socatPid != 0)
            {
                try { Process.Start("kill", socatPid.ToString()).WaitForExit(2000); } catch (Exception) { }
                foreach (string p in new[] { port, port + ".dev" })
                    try { if (File.Exists(p)) File.Delete(p); } catch (Exception) { }
            }
            Say("A5 stand-in stopped");
        }
    }
}
