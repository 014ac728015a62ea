// Stands in for the A5 fluid-delivery unit's firmware: answers the serial protocol the driver
// (Jalvivex.A5.Driver) and the Utility (Jalvivex.A5.Utility) speak, one reply line per command, from a small
// simulation. Values on the wire are device units as Jalvivex.Utilities.DevConvUtils defines them
// (pressure mbar, temperature m°C, time ms, flows/density thousandths); reply tag = command name
// upper-cased + "RSP" (never read by the driver). Set form "name a,b,c" stores the tokens (an empty
// token keeps the old value), query form "name" reports them. Unknown command: "ERR,<cmd>".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Jalvivex.Utilities;

namespace Jalvivex.Stubs.A5Device
{
    class Zone
    {
        public string Name, Sensor, Setpt, Ready, Pid; public bool Pres, On; public double True, SumErr;
    }

    class A5Sim
    {
        public readonly object Sync = new object();
        const string Firmware = "A5.3.12";
        const int SpanOne = 10000, BufPoints = 10, MaxBufs = 50;
        const double ResidualBar = 30, LeakBarPerSec = 2;   // sealed system: leaks down at this rate, settles at the residual
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        readonly string serial;
        readonly DateTime powerUp = DateTime.Now;
        TimeSpan clockOffset;
        Dictionary<string, string[]> cfg = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, string[]> factory;
        readonly Zone pp, nz, ch, bp; readonly Zone[] zones;
        double supplyTrue, motorAct, rpmAct, rpmDemand;
        long motorSet; int rpmSet, state;                 // state: onoffsby, 1 on, 0 off, -1 standby
        bool valve, inRun; DateTime valveOffAt = DateTime.MaxValue, washUntil = DateTime.Now, runStart;
        uint hwErr, hwErr2;
        readonly int[] dbg = new int[4];
        readonly List<long[]> log = new List<long[]>();   // time, severity, facility, number, detail
        readonly Dictionary<int, Queue<int[]>> bufs = new Dictionary<int, Queue<int[]>>();
        readonly Dictionary<int, List<int>> filling = new Dictionary<int, List<int>>();

        static int P(double bar) { return DevConvUtils.ConvPres2DevUnits(bar); }
        static int T(double degC) { return DevConvUtils.ConvTemp2DevUnits(degC); }
        static int Min(double minutes) { return DevConvUtils.ConvTime2DevUnits(minutes); }
        static int Inv1000(Func<int, double> conv, double v) { return (int)Math.Round(v * 1000 / conv(1000)); }
        long LogNow { get { return DevConvUtils.ConvertToLogTime(Now); } }
        DateTime Now { get { return DateTime.Now + clockOffset; } }

        public A5Sim(string serialNumber)
        {
            serial = serialNumber;
            pp = new Zone { Name = "pp", Sensor = "ppsc", Setpt = "ppim", Ready = "ppry", Pid = "ppid", Pres = true };
            nz = new Zone { Name = "nz", Sensor = "nzsc", Setpt = "nzim", Ready = "nzry", Pid = "nzid", True = T(25) };
            ch = new Zone { Name = "ch", Sensor = "chsc", Setpt = "chim", Ready = "chry", Pid = "chid", True = T(25) };
            bp = new Zone { Name = "bp", Sensor = "bpsc", Setpt = "bpim", Ready = "bpry", Pid = "bpid", Pres = true };
            zones = new[] { pp, nz, ch, bp };
            long now = LogNow;
            foreach (string s in new[] { "spsc", "apsc", "bpsc", "rpsc", "ppsc" })
                Def(s, 0, SpanOne, P(600), 0, 500, P(600), 4500, now);
            foreach (string s in new[] { "nzsc", "chsc" })
                Def(s, 0, SpanOne, T(150), 0, 500, T(150), 4500, now);
            Def("bmsc", 200, 50, 100, 150, 200, 3000);
            Def("ppid", 100, 10, 0, 1000, 0, 10000, P(620)); Def("bpid", 100, 10, 0, 1000, 0, 10000, P(620));
            Def("nzid", 100, 10, 0, 1000, 0, 10000, T(80)); Def("chid", 100, 10, 0, 1000, 0, 10000, T(40));
            Def("ppry", 1, P(2), P(5)); Def("bpry", 1, P(2), P(5)); Def("nzry", 1, T(1), T(3)); Def("chry", 1, T(1), T(3));
            Def("ppim", P(150)); Def("bpim", P(160), P(10), 0); Def("nzim", T(60)); Def("chim", T(5));
            Def("ppin", P(150)); Def("bpin", P(160), P(10), 0); Def("nzin", T(60)); Def("chin", T(5));
            Def("rpsr", P(751)); Def("tach", 50, 50); Def("leak", 0); Def("gnrt", Min(15)); Def("slim", Min(480));
            Def("lowp", P(40), P(76)); Def("auxp", 0); Def("xstp", 0); Def("uppr", P(100), P(60)); Def("lamp", 12000);
            Def("imcl", Min(15)); Def("bpto", Min(120), P(5)); Def("npto", Min(240), P(5));
            Def("opts", 0x4 | 0x8 | 0x40 | 0x80 | 0x1000); Def("erdy", 0); Def("sptm", 0); Def("wsig", 0, 0);
            Def("ppt0", 0, 0); Def("ardy", 0); Def("srpm", 0, 6000);
            Def("clim", P(10), 2000, T(5), 2000, 0, 0);   // calibration limits: pres offset, pres span, temp offset, temp span (0 = none)
            factory = Copy(cfg);
            AddLog(4, 10, 33, 0);                          // System / Boot Information
        }

        void Def(string name, params long[] v) { cfg[name] = v.Select(x => x.ToString(Inv)).ToArray(); }
        static Dictionary<string, string[]> Copy(Dictionary<string, string[]> d)
        {
            return d.ToDictionary(e => e.Key, e => (string[])e.Value.Clone(), StringComparer.OrdinalIgnoreCase);
        }
        int C(string name, int i)
        {
            string[] v; long x;
            if (!cfg.TryGetValue(name, out v) || i >= v.Length || !long.TryParse(v[i], NumberStyles.Integer, Inv, out x)) return 0;
            return (int)x;
        }
        void AddLog(long sev, long fac, long num, long detail)
        {
            log.Add(new[] { LogNow, sev, fac, num, detail });
            if (log.Count > 500) log.RemoveAt(0);
        }

        // --- sensors: reading = true * span / 10000 + offset (device units) ---
        double Sense(string sc, double v) { int span = C(sc, 1) == 0 ? SpanOne : C(sc, 1); return v * span / SpanOne + C(sc, 0); }
        double Unsense(string sc, double v) { int span = C(sc, 1) == 0 ? SpanOne : C(sc, 1); return (v - C(sc, 0)) * SpanOne / span; }
        int Setpt(Zone z) { return z == bp && C("bpim", 2) != 0 ? C("ppim", 0) + C("bpim", 1) : C(z.Setpt, 0); }
        int Act(Zone z) { return (int)Math.Round(Sense(z.Sensor, z.True)); }
        bool ZoneReady(Zone z)
        {
            int band = C(z.Ready, C("erdy", 0) != 0 && inRun ? 2 : 1);
            return z.On && Math.Abs(Act(z) - Setpt(z)) <= band;
        }
        bool SysReady()
        {
            if (C("ardy", 0) != 0) return true;
            return state != 0 && hwErr == 0 && zones.All(z => C(z.Ready, 0) == 0 || ZoneReady(z));
        }
        int RefAct { get { return (int)Math.Round(Sense("rpsc", bp.True)); } }
        int AuxAct { get { return (int)Math.Round(Sense("apsc", bp.True)); } }
        int SupplyAct { get { return (int)Math.Round(Sense("spsc", supplyTrue)); } }
        int RunTime { get { return inRun ? Min((DateTime.Now - runStart).TotalMinutes) : 0; } }

        /// <summary>True system pressure in bar, as the Agilent pump's sensor sees it.</summary>
        public double SystemPressureBar { get { lock (Sync) return DevConvUtils.ConvPres2Bar((int)Math.Round(bp.True)); } }

        int[] Pid(Zone z)
        {
            int sp = Setpt(z), act = Act(z), err = sp - act;
            int p = C(z.Pid, 0) * err / 1000, i = (int)(C(z.Pid, 1) * z.SumErr / 100000);
            int cmd = z.On ? Math.Max(0, Math.Min(C(z.Pid, 3), C(z.Pid, 4) + p + i)) : 0;
            return new[] { sp, act, cmd, err, (int)z.SumErr, z.On ? 1 : 0, p, i, 0 };
        }

        // --- simulation step, dt seconds ---
        public void Tick(double dt)
        {
            lock (Sync)
            {
                DateTime now = DateTime.Now;
                if (valve && now >= valveOffAt) { valve = false; valveOffAt = DateTime.MaxValue; }
                supplyTrue = Approach(supplyTrue, valve ? P(57) : 0, 0.5, dt);
                foreach (Zone z in zones.Reverse())   // bp first: one fluid path, an idle pp sensor reads bp's system pressure
                {
                    double off = !z.Pres ? T(25) : z == pp ? bp.True : valve ? supplyTrue : Math.Max(Math.Min(z.True, P(ResidualBar)), z.True - P(LeakBarPerSec) * dt);
                    z.True = z.On ? Approach(z.True, Unsense(z.Sensor, Setpt(z)), 0.7, dt) : z.Pres && (z == pp || !valve) ? off : Approach(z.True, off, 0.5, dt);
                    int cap = C(z.Pid, 5) == 0 ? int.MaxValue : C(z.Pid, 5);
                    z.SumErr = z.On ? Math.Max(-cap, Math.Min(cap, z.SumErr + (Setpt(z) - Act(z)) * dt)) : 0;
                }
                double step = 5000 * dt;
                motorAct = Math.Abs(motorSet - motorAct) <= step ? motorSet : motorAct + Math.Sign(motorSet - motorAct) * step;
                rpmDemand = bp.On ? Math.Min(C("srpm", 1) == 0 ? 6000 : C("srpm", 1), 300 + Math.Abs(Setpt(bp) - Act(bp)) / 20.0) : rpmSet;
                rpmAct = Approach(rpmAct, rpmDemand, 0.3, dt);
                if (inRun && C("sptm", 0) > 0 && RunTime >= C("sptm", 0)) EndRun();
                int t = (int)(now - powerUp).TotalMilliseconds;
                for (int chn = 0; chn <= 16; chn++) Sample(chn, t, SignalValue(chn));
            }
        }
        static double Approach(double v, double target, double tau, double dt) { return v + (target - v) * (1 - Math.Exp(-dt / tau)); }

        int SignalValue(int chn)
        {
            switch (chn)
            {
                case 0: return Act(pp); case 3: return AuxAct;
                case 1: return Act(nz) / 100; case 2: return Act(ch) / 100;   // temperature traces: tenths of a degree (the driver's slope 0.1)
                case 4: return (int)motorSet; case 5: return Pid(nz)[2]; case 6: return Pid(ch)[2];
                case 7: return Act(bp); case 8: return RefAct; case 9: return RefAct - Act(bp);
                case 10: return (int)Math.Round(rpmDemand); case 11: return (int)Math.Round(rpmAct);
                case 12: return SupplyAct; case 13: return Act(ch) + T(2);
                default: return DiagVar(dbg[chn - 13]);   // 14..16: variable chosen by dbg slots 2..4
            }
        }
        int DiagVar(int sel) { return sel >= 0 && sel <= 13 && sel != 4 ? SignalValue(sel) : (int)motorAct; }

        void Sample(int chn, int t, int v)
        {
            List<int> f; Queue<int[]> q;
            if (!filling.TryGetValue(chn, out f)) filling[chn] = f = new List<int>();
            if (!bufs.TryGetValue(chn, out q)) bufs[chn] = q = new Queue<int[]>();
            f.Add(t); f.Add(v);
            if (f.Count < 2 * BufPoints) return;
            q.Enqueue(f.ToArray()); f.Clear();
            if (q.Count > MaxBufs) q.Dequeue();
        }

        // --- console-driven events ---
        public void StartRun() { lock (Sync) { if (!inRun) { inRun = true; runStart = DateTime.Now; AddLog(4, 10, 46, 0); } } }
        public void EndRun() { lock (Sync) { if (inRun) { AddLog(4, 10, 47, RunTime); inRun = false; } } }
        public void SetErrors(uint mask, uint mask2)
        {
            lock (Sync)
            {
                uint fresh = mask & ~hwErr;
                for (int b = 0; b < 32; b++)
                    if ((fresh & (1u << b)) != 0) AddLog(2, 10, ErrNumber(b), b);
                hwErr = mask; hwErr2 = mask2;
            }
        }
        static int ErrNumber(int bit)
        {
            switch (bit)
            {
                case 2: return 22; case 3: return 23; case 4: return 26; case 5: return 24; case 6: return 25;
                case 7: return 20; case 8: return 21; case 15: return 27; case 16: return 28; case 26: return 12; case 28: return 36;
                default: return 100 + bit;
            }
        }
        public string Summary()
        {
            lock (Sync)
                return string.Format(Inv, "state={0} run={1} ready={2} valve={3} hwst={4} pp={5} nz={6} ch={7} bp={8} agilent={9:F2}bar",
                    state, inRun ? 1 : 0, SysReady() ? 1 : 0, valve ? 1 : 0, hwErr,
                    Flag(pp), Flag(nz), Flag(ch), Flag(bp), DevConvUtils.ConvPres2Bar((int)bp.True));
        }
        string Flag(Zone z) { return (z.On ? "on:" : "off:") + Act(z) + "/" + Setpt(z); }

        // --- the serial protocol ---
        public string Handle(string line)
        {
            lock (Sync)
            {
                line = line.Trim();
                int sp = line.IndexOf(' ');
                string name = (sp < 0 ? line : line.Substring(0, sp)).ToLowerInvariant();
                string args = sp < 0 ? "" : line.Substring(sp + 1).Trim();
                string[] a = args.Length == 0 ? new string[0] : args.Split(',').Select(s => s.Trim()).ToArray();
                string tag = name.ToUpperInvariant().TrimEnd('?') + "RSP";
                Match sig = Regex.Match(name, @"^s(\d+)(av|pt)$");
                if (sig.Success) return Signal(int.Parse(sig.Groups[1].Value), sig.Groups[2].Value == "av");
                switch (name)
                {
                    case "ver": return "VER," + Firmware + ",20140501,(c) A5 stand-in";
                    case "snum": return "SNUMRSP," + serial;
                    case "id": return Join("IDRSP", 512, 1, 3, 3, DevConvUtils.ConvertToLogTime(new DateTime(2014, 5, 1)), serial);
                    case "sid": return "SIDRSP,OK";
                    case "stat": return Join("STATRSP", inRun ? 1 : 0, RunTime, SysReady() ? 1 : 0, state, valve ? 1 : 0);
                    case "hwst": return Join("HWRSP", hwErr.ToString("X"), hwErr2.ToString("X"));
                    case "ppac": return Join(tag, Setpt(pp), Act(pp), ZoneReady(pp) ? 1 : 0, pp.On ? 1 : 0);
                    case "nzac": return Join(tag, Setpt(nz), Act(nz), ZoneReady(nz) ? 1 : 0, nz.On ? 1 : 0);
                    case "chac": return Join(tag, Setpt(ch), Act(ch), ZoneReady(ch) ? 1 : 0, ch.On ? 1 : 0);
                    case "bpac": return Join(tag, Setpt(bp), Act(bp), ZoneReady(bp) ? 1 : 0, bp.On ? 1 : 0, RefAct, RefAct - Act(bp));
                    case "ppst": return Join(tag, Pid(pp).Cast<object>().ToArray());
                    case "nzst": return Join(tag, Pid(nz).Cast<object>().ToArray());
                    case "chst": return Join(tag, Pid(ch).Cast<object>().ToArray());
                    case "bpst": return Join(tag, Pid(bp).Cast<object>().ToArray());
                    case "apac": return Join(tag, AuxAct);
                    case "co2p": return Join(tag, SupplyAct);
                    case "co2t": return Join(tag, Act(ch) + T(2));
                    case "temp": return Join(tag, T(25));
                    case "camp": return Join(tag, (hwErr & (1u << 26)) != 0 ? 1 : 0, ch.On ? 1500 + Pid(ch)[2] : 0);
                    case "adc": return Join(tag, 0, 0, 0);
                    case "mflo":
                        double gmin = rpmAct * 0.01;   // g/min delivered by the booster
                        return Join(tag, Inv1000(DevConvUtils.ConvFlow2gmMin, gmin), Inv1000(DevConvUtils.ConvDensity2gmcc, 0.9),
                            Inv1000(DevConvUtils.ConvFlow2mLMin, gmin / 0.9), (int)Math.Round(DevConvUtils.ConvPres2Bar((int)bp.True) * 1000), 1, 1);
                    case "rpm?": return Join(tag, (int)Math.Round(rpmDemand), (int)Math.Round(rpmAct));
                    case "rpm": if (a.Length > 0) rpmSet = Num(a[0], rpmSet); return Join(tag, rpmSet);
                    case "goto": if (a.Length > 0) motorSet = Num(a[0], (int)motorSet); return Join(tag, motorSet, (long)Math.Round(motorAct));
                    case "cw": motorSet += a.Length > 0 ? Num(a[0], 0) : 0; return Join(tag, motorSet);
                    case "cc": motorSet -= a.Length > 0 ? Num(a[0], 0) : 0; return Join(tag, motorSet);
                    case "home": motorSet = 0; return tag + ",OK";
                    case "moff": motorSet = (long)Math.Round(motorAct); rpmSet = 0; return tag + ",OK";
                    case "dbg": for (int i = 0; i < a.Length && i < 4; i++) dbg[i] = Num(a[i], dbg[i]); return Join("DBG", dbg[0], dbg[1], dbg[2], dbg[3]);
                    case "dbx": return "DBX," + hwErr.ToString("X8");
                    case "don": SetState(1, true); return tag + ",OK";
                    case "doff": case "dfof": SetState(0, false); valve = false; return tag + ",OK";
                    case "dsby": SetState(-1, false); return tag + ",OK";
                    case "togl": if (state == 1) SetState(0, false); else SetState(1, true); return Join(tag, state);
                    case "von": valve = true; valveOffAt = DateTime.MaxValue; return tag + ",OK";
                    case "voff": valve = false; return tag + ",OK";
                    case "tvon":
                        if (a.Length > 0) { valve = true; valveOffAt = DateTime.Now.AddMinutes(DevConvUtils.ConvTime2Min(Num(a[0], 0))); }
                        return Join(tag, valve && valveOffAt != DateTime.MaxValue ? Min((valveOffAt - DateTime.Now).TotalMinutes) : 0);
                    case "ppon": pp.On = true; state = 1; return tag + ",OK";
                    case "ppof": pp.On = false; return tag + ",OK";
                    case "nzon": nz.On = true; state = 1; return tag + ",OK";
                    case "nzof": nz.On = false; return tag + ",OK";
                    case "chon": ch.On = true; state = 1; return tag + ",OK";
                    case "chof": ch.On = false; return tag + ",OK";
                    case "bpon": bp.On = true; state = 1; return tag + ",OK";
                    case "bpof": bp.On = false; return tag + ",OK";
                    case "strt": StartRun(); return tag + ",OK";
                    case "stop": EndRun(); return tag + ",OK";
                    case "rst":
                        AddLog(4, 10, 33, 1); SetState(0, false); valve = false; hwErr = hwErr2 = 0; EndRun();
                        return tag + ",OK";
                    case "covl": hwErr &= ~(1u << 26); return tag + ",OK";
                    case "flsh": bufs.Clear(); filling.Clear(); return tag + ",OK";
                    case "wash":
                        int secs = a.Length > 0 ? Num(a[0], 0) : 0;
                        if (a.Length > 0) { washUntil = DateTime.Now.AddSeconds(Math.Abs(secs)); AddLog(4, 40, 48, secs); }
                        return Join(tag, Math.Max(0, (int)Math.Ceiling((washUntil - DateTime.Now).TotalSeconds)));
                    case "time":
                        DateTime d = Now;
                        return Join(tag, d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second, (int)d.DayOfWeek, d.DayOfYear);
                    case "tset":
                        if (a.Length >= 6)
                        {
                            long old = LogNow;
                            DateTime set = new DateTime(Num(a[0], 2000), Num(a[1], 1), Num(a[2], 1), Num(a[3], 0), Num(a[4], 0), Num(a[5], 0));
                            clockOffset = set - DateTime.Now;
                            AddLog(4, 10, 4, old);
                        }
                        return tag + ",OK";
                    case "lbsz": return Join(tag, log.Count);
                    case "logn":
                        int n = a.Length > 0 ? Num(a[0], -1) : -1;
                        long[] e = n >= 0 && n < log.Count ? log[n] : new long[5];
                        return Join("LBRSP", n, e[0], e[1], e[2], e[3], e[4]);
                    case "logc": log.Clear(); AddLog(4, 11, 1, 0); return tag + ",OK";
                    case "fcsv": factory = Copy(cfg); AddLog(4, 50, 7, 0); return tag + ",OK";
                    case "fcrc": cfg = Copy(factory); AddLog(4, 50, 6, 0); return tag + ",OK";
                    case "tach":
                        Store(name, a);
                        return Join(tag, C("tach", 0), C("tach", 1), 2400, 1800);
                    case "ccto": return CalOffset("chsc", ch.True, a, false, 70);
                    case "cnto": return CalOffset("nzsc", nz.True, a, false, 80);
                    case "crpo": return CalOffset("rpsc", bp.True, a, true, 21);
                    case "cbpo": return CalOffset("bpsc", bp.True, a, true, 20);
                    case "cnpo": return CalOffset("ppsc", pp.True, a, true, 30);
                    case "cspo": return CalOffset("spsc", supplyTrue, a, true, 22);
                    case "capo": return CalOffset("apsc", bp.True, a, true, 23);
                    case "crps": return CalSpan("rpsc", bp.True, a, 21);
                    case "cbps": return CalSpan("bpsc", bp.True, a, 20);
                    case "cnps": return CalSpan("ppsc", pp.True, a, 30);
                    case "caps": return CalSpan("apsc", bp.True, a, 23);
                }
                if (cfg.ContainsKey(name))
                {
                    Store(name, a);
                    return tag + "," + string.Join(",", cfg[name]);
                }
                return "ERR," + line;
            }
        }

        void SetState(int s, bool zonesOn)
        {
            state = s;
            foreach (Zone z in zones) z.On = zonesOn;
            if (zonesOn) valve = true;
        }

        void Store(string name, string[] a)
        {
            if (a.Length == 0) return;
            List<string> v = (cfg.ContainsKey(name) ? cfg[name] : new string[0]).ToList();
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i].Length == 0) continue;
                double x;
                string s = double.TryParse(a[i], NumberStyles.Float, Inv, out x) ? ((long)Math.Round(x)).ToString(Inv) : a[i];
                while (v.Count <= i) v.Add("0");
                v[i] = s;
            }
            cfg[name] = v.ToArray();
        }

        static int Num(string s, int dflt)
        {
            double x;
            return double.TryParse(s, NumberStyles.Float, Inv, out x) ? (int)Math.Round(x) : dflt;
        }

        string Signal(int chn, bool avail)
        {
            Queue<int[]> q;
            bufs.TryGetValue(chn, out q);
            if (avail) return Join("S" + chn + "AVRSP", q == null ? 0 : q.Count);
            int[] buf = q != null && q.Count > 0 ? q.Dequeue() : new[] { (int)(DateTime.Now - powerUp).TotalMilliseconds, SignalValue(chn) };
            return "S" + chn + "PTRSP," + string.Join(",", buf);
        }

        // Offset calibration: the sensor's current reading is taken to be the given true value.
        string CalOffset(string sc, double trueVal, string[] a, bool pres, int facility)
        {
            if (a.Length == 0 || a[0].Length == 0) return "CALRSP,ERR,no value";
            int given = Num(a[0], 0), change = given - (int)Math.Round(Sense(sc, trueVal));
            int limit = C("clim", pres ? 0 : 2);
            if (limit > 0 && Math.Abs(change) > limit) return Join("CALRSP,FAIL", sc, change);
            cfg[sc][0] = (C(sc, 0) + change).ToString(Inv);
            cfg[sc][7] = LogNow.ToString(Inv);
            AddLog(4, facility, pres ? 8 : 10, change);
            return Join("CALRSP,OK", sc, C(sc, 0), C(sc, 1));
        }

        // Span calibration: the span is set so the current reading equals the given true value.
        string CalSpan(string sc, double trueVal, string[] a, int facility)
        {
            if (a.Length == 0 || a[0].Length == 0) return "CALRSP,ERR,no value";
            if (Math.Abs(trueVal) < 1) return Join("CALRSP,FAIL", sc, "no pressure");
            int span = (int)Math.Round((Num(a[0], 0) - C(sc, 0)) * (double)SpanOne / trueVal);
            int limit = C("clim", 1);
            if (limit > 0 && Math.Abs(span - C(sc, 1)) > limit) return Join("CALRSP,FAIL", sc, span);
            cfg[sc][1] = span.ToString(Inv);
            cfg[sc][7] = LogNow.ToString(Inv);
            AddLog(4, facility, 9, span);
            return Join("CALRSP,OK", sc, C(sc, 0), C(sc, 1));
        }

        static string Join(string tag, params object[] v)
        {
            return tag + "," + string.Join(",", v.Select(x => Convert.ToString(x, Inv)));
        }
    }
}
