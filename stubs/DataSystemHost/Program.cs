// Stands in for the chromatography data system that loads the A5 driver (Jalvivex.A5.Driver) through
// PridaLio's IGCI_DDCOM: it creates the driver, listens to its events and prints each one, hands it the
// device parameters (with a writable configuration folder) and makes the calls a user names, one per line
// or on the command line, printing each call's result.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Jalvivex.A5.Driver;
using Jalvivex.Utilities;
using PridaLio;

namespace DataSystemHost
{
    static class Program
    {
        static readonly object PrintLock = new object();
        static JalvivexA5VeltadexDriver Drv;
        static string ConfigPath;
        static string Port = "";
        static bool Connected;

        static void Print(string line)
        {
            lock (PrintLock) { Console.WriteLine(line); Console.Out.Flush(); }
        }

        const string Usage =
@"usage: DataSystemHost.exe [--config DIR] [--trace FILE] [COMMAND ARGS ...]
  Runs the named commands, or reads one command a line from standard input when none are named.
  setup | connect [PORT] | fw | serial | prepare | start | stop | abort | online | offline | reset
  config N | newmethod | editmethod | loadmethod DIR | savemethod DIR | stoptime MIN | printout
  uploadconfig | saveconfig FILE | loadconfig FILE | editconfig | disconnect
  ini SECTION KEY [VALUE]   read or write VeltadexExtension.ini in the config folder
  wait SECONDS | quit";

        [STAThread]
        static int Main(string[] args)
        {
            var commands = new List<string>();
            ConfigPath = Path.Combine(Path.GetTempPath(), "DataSystemHost");
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--config" && i + 1 < args.Length) ConfigPath = args[++i];
                else if (args[i] == "--trace" && i + 1 < args.Length) TraceTo(args[++i]);
                else if (args[i] == "--help" || args[i] == "-h") { Console.WriteLine(Usage); return 0; }
                else commands.Add(args[i]);
            }
            Directory.CreateDirectory(ConfigPath);
            // The driver joins sConfigPath and file names by plain concatenation.
            if (!ConfigPath.EndsWith(Path.DirectorySeparatorChar.ToString())) ConfigPath += Path.DirectorySeparatorChar;

            Drv = new JalvivexA5VeltadexDriver();
            Subscribe(Drv);
            var dp = new DEVICEPARAMS
            {
                sConnectionInfo = "", sProductID = "A5", nDeviceID = 1, nInstrumentID = 1,
                sConfigPath = ConfigPath, sExtendedParam = ""
            };
            Drv.SetDeviceParams(ref dp);
            Print("SetDeviceParams sConfigPath=" + ConfigPath);

            int failures = 0;
            if (commands.Count > 0)
            {
                var q = new Queue<string>(commands);
                while (q.Count > 0)
                {
                    string verb = q.Dequeue();
                    var words = new List<string> { verb };
                    for (int n = Arity(verb); n > 0 && q.Count > 0; n--) words.Add(q.Dequeue());
                    if (verb == "ini") while (q.Count > 0 && words.Count < 4 && Arity(q.Peek()) < 0) words.Add(q.Dequeue());
                    if (!Run(words.ToArray(), ref failures)) break;
                }
            }
            else
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0) continue;
                    if (!Run(words, ref failures)) break;
                }
            }
            // A data system unloading the driver disconnects it first; its threads would keep the process alive.
            if (Connected) Run(new[] { "disconnect" }, ref failures);
            return failures == 0 ? 0 : 1;
        }

        /// <summary>Arguments taken from the command line after each verb (-1: not a verb).</summary>
        static int Arity(string verb)
        {
            switch (verb)
            {
                case "connect": case "config": case "loadmethod": case "savemethod": case "stoptime":
                case "saveconfig": case "loadconfig": case "wait":
                    return 1;
                case "ini":
                    return 2;
                case "setup": case "fw": case "serial": case "prepare": case "start": case "stop": case "abort":
                case "online": case "offline": case "reset": case "newmethod": case "editmethod": case "printout":
                case "uploadconfig": case "editconfig": case "disconnect": case "quit":
                    return 0;
            }
            return -1;
        }

        /// <summary>Makes one call; returns false for quit.</summary>
        static bool Run(string[] w, ref int failures)
        {
            string verb = w[0].ToLowerInvariant();
            string arg = w.Length > 1 ? w[1] : null;
            Print("> " + string.Join(" ", w));
            try
            {
                switch (verb)
                {
                    case "setup":
                        {
                            string info = Port;
                            bool r = Drv.Setup(ref info);
                            if (r) Port = info;
                            Print("Setup -> " + r + " \"" + info + "\"");
                            break;
                        }
                    case "connect":
                        {
                            if (arg != null) Port = arg;
                            bool r = Drv.Connect(Port);
                            Connected |= r;
                            Print("Connect(\"" + Port + "\") -> " + r);
                            break;
                        }
                    case "disconnect": Drv.Disconnect(); Connected = false; Print("Disconnect done"); break;
                    case "fw": { string s = ""; Drv.GetFirmwareRevision(ref s); Print("GetFirmwareRevision -> \"" + s + "\""); break; }
                    case "serial": { string s = ""; Drv.GetSerialNumber(ref s); Print("GetSerialNumber -> \"" + s + "\""); break; }
                    case "prepare": Print("PrepareRun -> " + Drv.PrepareRun()); break;
                    case "start": Print("StartRun -> " + Drv.StartRun()); break;
                    case "stop": Print("StopRun -> " + Drv.StopRun()); break;
                    case "abort": Print("Abort -> " + Drv.Abort()); break;
                    case "online": Drv.Online(); Print("Online done"); break;
                    case "offline": Drv.Offline(); Print("Offline done"); break;
                    case "reset": Drv.ResetDevice(); Print("ResetDevice done"); break;
                    case "config":
                        Drv.ExecuteConfigurationCommand(short.Parse(arg, CultureInfo.InvariantCulture));
                        Print("ExecuteConfigurationCommand(" + arg + ") done");
                        break;
                    case "newmethod": Drv.NewMethod(); Print("NewMethod done"); break;
                    case "editmethod": { bool changed = false; bool r = Drv.EditMethod(ref changed); Print("EditMethod -> " + r + " changed=" + changed); break; }
                    case "loadmethod": Print("LoadMethod(\"" + arg + "\") -> " + Drv.LoadMethod(arg)); break;
                    case "savemethod": Directory.CreateDirectory(arg); Print("SaveMethod(\"" + arg + "\") -> " + Drv.SaveMethod(arg)); break;
                    case "stoptime":
                        Drv.SetMasterStoptime(double.Parse(arg, CultureInfo.InvariantCulture));
                        Print("SetMasterStoptime(" + arg + ") done");
                        break;
                    case "printout":
                        {
                            Drv.MethodPrintout(REPORTSECTION.REPORTSECTION_SETPOINTS);
                            string line = "";
                            while (Drv.MethodGetNextLine(ref line)) Print("MethodGetNextLine \"" + line + "\"");
                            Print("MethodGetNextLine -> False");
                            break;
                        }
                    case "uploadconfig": Print("UploadInstConfig -> " + Drv.UploadInstConfig()); break;
                    case "saveconfig": Print("SaveInstConfig(\"" + arg + "\") -> " + Drv.SaveInstConfig(arg)); break;
                    case "loadconfig": Print("LoadInstConfig(\"" + arg + "\") -> " + Drv.LoadInstConfig(arg)); break;
                    case "editconfig": Print("EditConfigDialog -> " + Drv.EditConfigDialog()); break;
                    case "ini":
                        {
                            var ini = new CIniFile(ConfigPath + "VeltadexExtension.ini");
                            if (w.Length > 3) ini.IniWriteString(w[1], w[2], w[3]);
                            Print("ini [" + w[1] + "] " + w[2] + " = \"" + ini.IniReadString(w[1], w[2], "") + "\"");
                            break;
                        }
                    case "wait": Thread.Sleep((int)(double.Parse(arg, CultureInfo.InvariantCulture) * 1000)); break;
                    case "quit": case "exit": return false;
                    default: Print("unknown command \"" + verb + "\"\n" + Usage); failures++; break;
                }
            }
            catch (Exception ex)
            {
                failures++;
                Print(verb + " threw " + ex.GetType().Name + ": " + ex.Message);
            }
            return true;
        }

        static void Subscribe(JalvivexA5VeltadexDriver d)
        {
            d.RegisterActual += (ref ACTUAL a) =>
                Print("RegisterActual " + a.nActualID + " \"" + a.sDisplayName + "\" \"" + a.sFormat + "\" " + a.type);
            d.SendActual += (id, v) =>
                Print("SendActual " + id + " = " + Convert.ToString(v, CultureInfo.InvariantCulture));
            d.RegisterSignal += (ref SIGNAL s) =>
                Print("RegisterSignal " + s.nSignalID + " \"" + s.sDescription + "\" " + s.sUnit + " " + s.type +
                      " " + s.fPointsPerSec.ToString(CultureInfo.InvariantCulture) + "/s slope " + s.dSlope.ToString(CultureInfo.InvariantCulture));
            d.UnregisterSignal += id => Print("UnregisterSignal " + id);
            d.SendSignalData += (id, xs, ys) =>
            {
                var pts = new List<string>();
                for (int i = 0; i < xs.Length && i < ys.Length; i++)
                    pts.Add(Convert.ToString(xs.GetValue(i), CultureInfo.InvariantCulture) + ":" + Convert.ToString(ys.GetValue(i), CultureInfo.InvariantCulture));
                Print("SendSignalData " + id + " [" + xs.Length + "] " + string.Join(" ", pts));
            };
            d.RegisterConfigurationCommand += (ref CONFIGCOMMAND c) =>
                Print("RegisterConfigurationCommand " + c.nCommandID + " \"" + c.sDescription + "\"");
            d.UnregisterConfigurationCommand += id => Print("UnregisterConfigurationCommand " + id);
            d.LogEvent += text => Print("LogEvent \"" + text + "\"");
        }

        /// <summary>Sends the driver's own NLog trace to a file, for reading after a run.</summary>
        static void TraceTo(string file)
        {
            var config = new NLog.Config.LoggingConfiguration();
            var target = new NLog.Targets.FileTarget("trace") { FileName = file, Layout = "${longdate} ${threadid} ${logger:shortName=true} ${message} ${exception}" };
            config.AddRule(NLog.LogLevel.Trace, NLog.LogLevel.Fatal, target);
            NLog.LogManager.Configuration = config;
        }
    }
}
