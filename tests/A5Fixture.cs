using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Jalvivex.A5.Driver;
using PridaLio;

namespace Jalvivex.Tests
{
    /// <summary>
    /// Test helpers for the A5 driver: the A5 device stand-in (stubs/A5Device) as a separate mono
    /// process, a recorder of the driver's host events, and a driver for modal dialogs. The fixture
    /// itself starts one stand-in and one driver connected to it, as a data system would, for a test
    /// class to share; it disconnects and stops both at the end.
    /// </summary>
    public sealed class A5Fixture : IDisposable
    {
        static int count;
        public readonly A5StandIn Device;
        public readonly JalvivexA5VeltadexDriver Driver = new JalvivexA5VeltadexDriver();
        public readonly HostEvents Events;
        public readonly string ConfigPath;

        public A5Fixture()
        {
            Device = A5StandIn.Start();
            ConfigPath = NewDir("cfg");
            Events = new HostEvents(Driver);
            SetDeviceParams(Driver, ConfigPath);
            // Connect returns true even when the unit never answered; the serial number tells.
            if (!Driver.Connect(Device.Port) || Driver.DeviceStatus.DeviceSerNum != Device.Serial)
                throw new InvalidOperationException("Connect to the A5 stand-in failed:\n" + string.Join("\n", Device.Lines(0).Take(40)));
            // The first status poll follows about 1 s after Connect.
            Events.WaitFor(e => e.Kind == "SendActual", 10000);
        }

        public void Dispose()
        {
            Driver.Disconnect();
            Device.Dispose();
        }

        /// <summary>A fresh writable directory under /tmp, with a trailing separator (the driver concatenates).</summary>
        public static string NewDir(string what)
        {
            string dir = Path.Combine(Path.GetTempPath(), "a5test-" + Process.GetCurrentProcess().Id + "-" + what + "-" + Interlocked.Increment(ref count));
            Directory.CreateDirectory(dir);
            return dir + Path.DirectorySeparatorChar;
        }

        public static void SetDeviceParams(JalvivexA5VeltadexDriver driver, string configPath)
        {
            var dp = new DEVICEPARAMS { sConnectionInfo = "", sProductID = "A5", nDeviceID = 1, nInstrumentID = 1, sConfigPath = configPath, sExtendedParam = "" };
            driver.SetDeviceParams(ref dp);
        }

        /// <summary>Polls cond every 50 ms until it holds or timeoutMs passes; returns its last value.</summary>
        public static bool Until(Func<bool> cond, int timeoutMs)
        {
            var sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.ElapsedMilliseconds > timeoutMs) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>
        /// Makes a driver call that opens a modal dialog on its own STA thread, as a host's UI thread
        /// would. A WinForms timer on that thread waits for each showing of a form of type TForm and
        /// hands it to act, which plays the user (sets values, PerformClick on a button); showing is
        /// how many times the dialog has been shown so far (1 for the first).
        /// </summary>
        public static T WithDialog<TForm, T>(Func<T> call, Action<TForm, int> act, int timeoutMs = 20000) where TForm : Form
        {
            T result = default(T);
            Exception failure = null;
            var t = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                int showings = 0;
                TForm handled = null;
                timer.Tick += (s, e) =>
                {
                    TForm f = Application.OpenForms.OfType<TForm>().FirstOrDefault(x => x.Visible);
                    if (f == null || f == handled) return;
                    // Hiding ends a showing: an Apply loop shows the same form again.
                    if (showings == 0) f.VisibleChanged += (o, a) => { if (!f.Visible) handled = null; };
                    handled = f;
                    try { act(f, ++showings); }
                    catch (Exception ex) { failure = ex; f.DialogResult = DialogResult.Cancel; }
                };
                timer.Start();
                try { result = call(); }
                catch (Exception ex) { failure = ex; }
                finally { timer.Stop(); timer.Dispose(); }
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!t.Join(timeoutMs)) throw new TimeoutException("dialog call did not return");
            if (failure != null) throw new Exception("dialog call failed", failure);
            return result;
        }

        /// <summary>Finds the control named name (editors name each field by its member path).</summary>
        public static TControl Find<TControl>(Form f, string name) where TControl : Control
        {
            Control c = f.Controls.Find(name, true).FirstOrDefault();
            if (c == null) throw new InvalidOperationException(f.GetType().Name + " has no control " + name);
            return (TControl)c;
        }

        public static void Click(Form f, string button) { Find<Button>(f, button).PerformClick(); }
    }

    /// <summary>
    /// The A5 device stand-in (stubs/A5Device) run as a separate mono process with its own pty path
    /// and serial number. Its --verbose output ("&lt; cmd   &gt; reply") tells which commands it saw.
    /// </summary>
    public sealed class A5StandIn : IDisposable
    {
        static int count;
        readonly Process proc;
        readonly List<string> lines = new List<string>();
        public readonly string Port, Serial;

        A5StandIn(string port, string serial)
        {
            Port = port;
            Serial = serial;
            string exe = Path.Combine(RepoRoot, "stubs", "A5Device", "bin", "Debug", "net48", "A5Device.exe");
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" --port " + port + " --serial " + serial + " --agilent-port 0 --verbose")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
            };
            // The stand-in runs without the pty shim the test process itself is given.
            psi.EnvironmentVariables.Remove("LD_PRELOAD");
            proc = Process.Start(psi);
            proc.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            proc.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add("stderr: " + e.Data); };
            proc.BeginOutputReadLine();
            proc.BeginErrorReadLine();
        }

        public static A5StandIn Start()
        {
            int n = Interlocked.Increment(ref count);
            int pid = Process.GetCurrentProcess().Id;
            var dev = new A5StandIn("/tmp/a5test-" + pid + "-" + n, "T" + pid + "-" + n);
            if (!dev.WaitLine(l => l.StartsWith("A5 stand-in on "), 0, 20000))
                throw new InvalidOperationException("A5 stand-in did not start:\n" + string.Join("\n", dev.Lines(0)));
            return dev;
        }

        static string RepoRoot
        {
            get
            {
                string d = Path.GetDirectoryName(typeof(A5StandIn).Assembly.Location);
                while (!string.IsNullOrEmpty(d) && !File.Exists(Path.Combine(d, "A5.slnx"))) d = Path.GetDirectoryName(d);
                if (string.IsNullOrEmpty(d)) throw new InvalidOperationException("repository root not found");
                return d;
            }
        }

        /// <summary>Types a console line (run, endrun, error MASK, status).</summary>
        public void Send(string line) { proc.StandardInput.WriteLine(line); proc.StandardInput.Flush(); }

        public int Mark { get { lock (lines) return lines.Count; } }

        public List<string> Lines(int from) { lock (lines) return lines.Skip(from).ToList(); }

        public bool WaitLine(Func<string, bool> match, int from, int timeoutMs)
        {
            return A5Fixture.Until(() => Lines(from).Any(match), timeoutMs);
        }

        /// <summary>The commands the stand-in received since mark, in order.</summary>
        public List<string> Commands(int from)
        {
            return Lines(from).Where(l => l.StartsWith("< ")).Select(l => l.Substring(2, l.IndexOf("   > ") - 2).Trim()).ToList();
        }

        /// <summary>Waits until the stand-in has received a command starting with prefix since mark.</summary>
        public bool Saw(string prefix, int from, int timeoutMs = 5000)
        {
            return A5Fixture.Until(() => Commands(from).Any(c => c.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)), timeoutMs);
        }

        /// <summary>The reply the stand-in gave to the last command starting with prefix.</summary>
        public string ReplyTo(string prefix)
        {
            string l = Lines(0).LastOrDefault(x => x.StartsWith("< " + prefix));
            return l == null ? null : l.Substring(l.IndexOf("   > ") + 5).Trim();
        }

        /// <summary>Asks the stand-in for its state line ("state=.. pp=on:act/setpt ..").</summary>
        public string Status()
        {
            int m = Mark;
            Send("status");
            WaitLine(l => l.StartsWith("state="), m, 5000);
            return Lines(m).First(l => l.StartsWith("state="));
        }

        public void Dispose()
        {
            try
            {
                if (!proc.HasExited)
                {
                    Send("quit");
                    if (!proc.WaitForExit(5000)) proc.Kill();
                }
            }
            catch (Exception) { }
        }
    }

    /// <summary>One event the driver raised to its host.</summary>
    public sealed class HostEvent
    {
        public string Kind, Text;
        public short Id;
        public object Value;
        public int[] X, Y;
        public int Type;
        public override string ToString() { return Kind + " " + Id + " " + (Text ?? Convert.ToString(Value)); }
    }

    /// <summary>Subscribes to the driver's host events, as the data system does, and keeps them in order.</summary>
    public sealed class HostEvents
    {
        readonly List<HostEvent> list = new List<HostEvent>();

        public HostEvents(JalvivexA5VeltadexDriver d)
        {
            d.RegisterActual += (ref ACTUAL a) => Add(new HostEvent { Kind = "RegisterActual", Id = a.nActualID, Text = a.sDisplayName });
            d.SendActual += (id, v) => Add(new HostEvent { Kind = "SendActual", Id = id, Value = v });
            d.RegisterSignal += (ref SIGNAL s) => Add(new HostEvent { Kind = "RegisterSignal", Id = s.nSignalID, Text = s.sDescription, Type = (int)s.type });
            d.UnregisterSignal += id => Add(new HostEvent { Kind = "UnregisterSignal", Id = id });
            d.SendSignalData += (id, xs, ys) => Add(new HostEvent
            {
                Kind = "SendSignalData", Id = id,
                X = xs.Cast<object>().Select(Convert.ToInt32).ToArray(), Y = ys.Cast<object>().Select(Convert.ToInt32).ToArray()
            });
            d.RegisterConfigurationCommand += (ref CONFIGCOMMAND c) => Add(new HostEvent { Kind = "RegisterConfigurationCommand", Id = c.nCommandID, Text = c.sDescription });
            d.UnregisterConfigurationCommand += id => Add(new HostEvent { Kind = "UnregisterConfigurationCommand", Id = id });
            d.LogEvent += text => Add(new HostEvent { Kind = "LogEvent", Text = text });
        }

        void Add(HostEvent e) { lock (list) list.Add(e); }

        public int Mark { get { lock (list) return list.Count; } }

        public List<HostEvent> Since(int from) { lock (list) return list.Skip(from).ToList(); }

        public List<HostEvent> Since(int from, string kind) { return Since(from).Where(e => e.Kind == kind).ToList(); }

        /// <summary>Waits for an event matching match raised after mark; returns it, or null on timeout.</summary>
        public HostEvent WaitFor(Func<HostEvent, bool> match, int timeoutMs, int from = 0)
        {
            HostEvent found = null;
            A5Fixture.Until(() => (found = Since(from).FirstOrDefault(match)) != null, timeoutMs);
            return found;
        }

        /// <summary>The id under which an actual was registered (display name).</summary>
        public short ActualId(string name)
        {
            return Since(0, "RegisterActual").Last(e => e.Text == name).Id;
        }
    }
}
