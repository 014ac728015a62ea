using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Jalvivex.A5.Driver;
using Jalvivex.A5.Driver.Commands;
using Jalvivex.A5.Editors;
using Jalvivex.A5.Objects;
using Jalvivex.Utilities;
using PridaLio;
using Xunit;

namespace Jalvivex.Tests
{
    /// <summary>
    /// The jobs the driver offers its data-system host, driven as the host does (IGCI_DDCOM calls and
    /// the *_delagate events) against the A5 device stand-in. Most share one connected driver.
    /// </summary>
    public class DriverJobsTests : IClassFixture<A5Fixture>
    {
        readonly A5Fixture fx;
        JalvivexA5VeltadexDriver Drv { get { return fx.Driver; } }
        HostEvents Ev { get { return fx.Events; } }
        A5StandIn Dev { get { return fx.Device; } }

        public DriverJobsTests(A5Fixture fixture) { fx = fixture; }

        static string[] Tokens(string reply) { return reply.Split(','); }
        /// <summary>
        /// Replies start with a tag, so the first value is token 1; for example, "HWRSP,20,0" gives
        /// Tok(reply, 1) = 20. Parsing uses the invariant culture and throws on a token that is not
        /// an integer.
        /// </summary>
        static int Tok(string reply, int i) { return int.Parse(Tokens(reply)[i], CultureInfo.InvariantCulture); }

        /// <summary>Replies the stand-in gave to command name since mark.</summary>
        List<string> Replies(string name, int from)
        {
            return Dev.Lines(from).Where(l => l.StartsWith("< " + name + " ")).Select(l => l.Substring(l.IndexOf("   > ") + 5).Trim()).ToList();
        }

        [Fact]
        public void Setup_ListsThePortsWithAnA5AndReturnsTheChosenOne()
        {
            var drv = new JalvivexA5VeltadexDriver();
            string info = "";
            List<string> listed = null;
            bool ok = A5Fixture.WithDialog<ConnectDialog, bool>(() => drv.Setup(ref info), (f, n) =>
            {
                var cb = A5Fixture.Find<ComboBox>(f, "cbxComPort");
                listed = cb.Items.Cast<object>().Select(o => o.ToString()).ToList();
                cb.SelectedItem = Dev.Port;
                A5Fixture.Click(f, "btnOK");
            });

            Assert.True(ok);
            Assert.Equal(Dev.Port, info);
            Assert.Contains(Dev.Port, listed);
            Assert.DoesNotContain("COM1", listed);
        }

        [Fact]
        public void Connect_IdentifiesTheUnitFillsStatusAndConfigAndRegisters_DisconnectUnregisters()
        {
            using (var dev = A5StandIn.Start())
            {
                var drv = new JalvivexA5VeltadexDriver();
                var ev = new HostEvents(drv);
                A5Fixture.SetDeviceParams(drv, A5Fixture.NewDir("identify"));
                Assert.True(drv.Connect(dev.Port));
                string fw = "", sn = "";
                drv.GetFirmwareRevision(ref fw);
                drv.GetSerialNumber(ref sn);
                // Disconnect runs before the asserts so its unregister events are recorded; the
                // values read before it remain in the driver's DeviceConfig.
                drv.Disconnect();

                Assert.Equal(Tokens(dev.ReplyTo("ver"))[1], fw);
                Assert.Equal(dev.Serial, sn);
                Assert.Equal(dev.Serial, drv.DeviceConfig.SerialNumber);
                Assert.Equal((uint)Tok(dev.ReplyTo("opts"), 1), (uint)drv.DeviceConfig.InstalledOptions.Mask);
                // The lowp reply is in device units and the driver keeps bar, so the expected
                // value is converted with ConvPres2Bar and compared to three decimal places.
                Assert.Equal(DevConvUtils.ConvPres2Bar(Tok(dev.ReplyTo("lowp"), 1)), drv.DeviceConfig.MinCO2SupplyPressure, 3);
                Assert.Equal(Tok(dev.ReplyTo("tach"), 1), drv.DeviceConfig.FanTachLimit);

                // opts has the aux sensor bit (0x4): its actual and signal are registered too.
                Assert.Contains("Aux Pressure", ev.Since(0, "RegisterActual").Select(e => e.Text));
                var signals = ev.Since(0, "RegisterSignal").Select(e => e.Id).ToList();
                // Connect must register signals 0, 1 and 2, and disconnect must unregister the
                // same ids in the same order, since the list equality is ordered.
                Assert.Equal(new short[] { 0, 1, 2 }, signals);
                Assert.Equal(signals, ev.Since(0, "UnregisterSignal").Select(e => e.Id));
                // Configuration command ids are sorted on both sides, so only the sets must match,
                // not the order of unregistering.
                Assert.Equal(ev.Since(0, "RegisterConfigurationCommand").Select(e => e.Id).OrderBy(i => i),
                             ev.Since(0, "UnregisterConfigurationCommand").Select(e => e.Id).OrderBy(i => i));
            }
        }

        [Fact]
        public void Actuals_CarryThePolledValues_LogEventOnNewErrorBitAndRunStartEnd()
        {
            int m = Ev.Mark, dm = Dev.Mark;
            short nozzleTemp = Ev.ActualId("Nozzle Temp");
            // At least two sends after the mark are awaited because the first may come from a poll
            // whose nzac reply was logged before dm. The last send then pairs with a reply counted
            // by Replies.
            Assert.True(A5Fixture.Until(() => Ev.Since(m).Count(e => e.Kind == "SendActual" && e.Id == nozzleTemp) >= 2, 5000));
            var sent = Ev.Since(m).Last(e => e.Kind == "SendActual" && e.Id == nozzleTemp);
            // Token 2 of the nzac reply is the temperature in device units. After ConvTemp2DegC,
            // the sent actual must equal one of these values exactly.
            var polled = Replies("nzac", dm).Select(r => DevConvUtils.ConvTemp2DegC(Tok(r, 2)));
            Assert.Contains(Convert.ToDouble(sent.Value), polled);

            // Init_Hold (0x20) is never logged; a new ADC error bit (0x10) is, once.
            m = Ev.Mark; dm = Dev.Mark;
            // 0x20 sets only Init_Hold. The hwst reply ending in "HWRSP,20,0" shows the driver
            // polled the new mask before the test continues.
            Dev.Send("error 0x20");
            Assert.True(Dev.WaitLine(l => l.StartsWith("< hwst ") && l.EndsWith("HWRSP,20,0"), dm, 5000));
            int afterHold = Ev.Mark;
            // Waiting for a later actual 1 lets a poll of the 0x20 state finish, so going to 0x30
            // (0x20 | 0x10) makes 0x10 the only new bit.
            Assert.NotNull(Ev.WaitFor(e => e.Kind == "SendActual" && e.Id == 1, 5000, afterHold));
            Dev.Send("error 0x30");
            var logged = Ev.WaitFor(e => e.Kind == "LogEvent", 5000, afterHold);
            // error 0 clears the mask for later tests. Single over all events since m shows that
            // the 0x20 step logged nothing and the 0x10 bit logged exactly once.
            Dev.Send("error 0");
            Assert.Contains("Adc error", logged.Text);
            Assert.Single(Ev.Since(m, "LogEvent"));

            // Run start and end come from the unit's stat reply; each transition logs the back pressure.
            m = Ev.Mark;
            Dev.Send("run");
            // Actual 1 carries the run state as a DrvRunState integer; the run and the endrun are
            // each observed through it.
            Assert.NotNull(Ev.WaitFor(e => e.Kind == "SendActual" && e.Id == 1 && Convert.ToInt32(e.Value) == (int)DrvRunState.RUNSTATE_RUN, 5000, m));
            Dev.Send("endrun");
            // Waiting from a fresh mark for any value other than RUN shows the end was seen, even
            // if a RUN value was sent just after endrun.
            Assert.NotNull(Ev.WaitFor(e => e.Kind == "SendActual" && e.Id == 1 && Convert.ToInt32(e.Value) != (int)DrvRunState.RUNSTATE_RUN, 5000, Ev.Mark));
            var logs = Ev.Since(m, "LogEvent").Where(e => e.Text.StartsWith("BackPressure = ")).ToList();
            // One BackPressure log per transition, so two in all, each with one decimal place, for
            // example "BackPressure = 12.3 bar".
            Assert.Equal(2, logs.Count);
            Assert.Matches(@"^BackPressure = \d+\.\d bar$", logs[0].Text);
        }

        [Fact]
        public void Signals_SendThePointsTheUnitBuffered()
        {
            // Per the theory data, command 2 sends ppon and command 3 sends ppof, which restores
            // the unit after the read.
            Drv.ExecuteConfigurationCommand(2);   // pressure on, so the back pressure trace moves
            int m = Ev.Mark, dm = Dev.Mark;
            // Two non-empty batches of signal 0 are awaited for the same reason as with the nozzle
            // actual: the last batch then comes from s0pt replies logged after dm.
            Assert.True(A5Fixture.Until(() => Ev.Since(m).Count(e => e.Kind == "SendSignalData" && e.Id == 0 && e.X.Length > 0) >= 2, 5000));
            var data = Ev.Since(m).Last(e => e.Kind == "SendSignalData" && e.Id == 0 && e.X.Length > 0);
            Drv.ExecuteConfigurationCommand(3);

            // The values after each s0pt tag are x,y pairs in order. The flattened pairs the
            // driver sent must appear as one contiguous run; the leading and trailing commas stop
            // a number such as 12 from matching inside 112.
            var buffered = Replies("s0pt", dm).SelectMany(r => Tokens(r).Skip(1).Select(int.Parse)).ToList();
            var pairs = new List<int>();
            for (int i = 0; i < data.X.Length; i++) { pairs.Add(data.X[i]); pairs.Add(data.Y[i]); }
            Assert.Equal(data.X.Length, data.Y.Length);
            Assert.Contains("," + string.Join(",", pairs) + ",", "," + string.Join(",", buffered) + ",");
        }

        [Fact]
        public void Method_EditDownloadSaveLoadStoptimeAndPrintout()
        {
            // NewMethod first, so the edit starts from a default method whatever earlier tests
            // left.
            Drv.NewMethod();
            int dm = Dev.Mark;
            bool changed = false;
            // The NozzlePres field is set to 123 and OK downloads the method, so a ppim command
            // carrying 123 bar in device units must reach the unit.
            bool ok = A5Fixture.WithDialog<MethodDialog, bool>(() => Drv.EditMethod(ref changed), (f, n) =>
            {
                A5Fixture.Find<NumericUpDown>(f, "NozzlePres").Value = 123;
                A5Fixture.Click(f, "btnOK");
            });
            Assert.True(ok && changed);
            Assert.True(Dev.Saw("ppim " + DevConvUtils.ConvPres2DevUnits(123), dm));

            // NewDir ends with a separator, but SaveMethod and LoadMethod are given the directory
            // without it. The method file inside it is named BraveTia.
            string dir = A5Fixture.NewDir("method").TrimEnd('/');
            Assert.True(Drv.SaveMethod(dir));
            // Because NewMethod runs between save and load, NozzlePres 123 can only come from the
            // file, and the load must download it again as ppim.
            Drv.NewMethod();
            dm = Dev.Mark;
            Assert.True(Drv.LoadMethod(dir));
            Assert.Equal(123, Drv.DeviceMethod.NozzlePres);
            Assert.True(Dev.Saw("ppim " + DevConvUtils.ConvPres2DevUnits(123), dm));

            dm = Dev.Mark;
            // 7.5 must reach the unit as an sptm command in device time units.
            Drv.SetMasterStoptime(7.5);
            Assert.True(Dev.Saw("sptm " + DevConvUtils.ConvTime2DevUnits(7.5), dm));

            // MethodPrintout prepares the setpoint section, and MethodGetNextLine then returns one
            // line per call until it returns false.
            Drv.MethodPrintout(REPORTSECTION.REPORTSECTION_SETPOINTS);
            var lines = new List<string>();
            string line = "";
            while (Drv.MethodGetNextLine(ref line)) lines.Add(line);
            Assert.Contains(lines, l => l.Contains("BPR Pressure") && l.EndsWith(" 123 bar"));

            // A method file changed after signing is refused and reported to the host's logbook.
            string file = dir + "/BraveTia";
            // Changing >123< to >124< after signing must make the load fail, keep 123 in memory,
            // and log a line that starts with " LoadMethod " and the file path.
            File.WriteAllText(file, File.ReadAllText(file).Replace(">123<", ">124<"));
            int m = Ev.Mark;
            Assert.False(Drv.LoadMethod(dir));
            Assert.Equal(123, Drv.DeviceMethod.NozzlePres);
            Assert.Contains(Ev.Since(m, "LogEvent"), e => e.Text.StartsWith(" LoadMethod " + file));
        }

        [Fact]
        public void RunControl_PrepareStartStopAbortOnlineOfflineReset()
        {
            // Offline must send doff. The run calls that follow are expected to move actual 1 to
            // PRERUN and then to IDLE.
            int dm = Dev.Mark;
            Drv.Offline();
            Assert.True(Dev.Saw("doff", dm));
            int m = Ev.Mark;
            Assert.True(Drv.PrepareRun());
            Assert.NotNull(Ev.WaitFor(e => e.Kind == "SendActual" && e.Id == 1 && Convert.ToInt32(e.Value) == (int)DrvRunState.RUNSTATE_PRERUN, 5000, m));
            Assert.True(Drv.StartRun());
            m = Ev.Mark;
            Assert.NotNull(Ev.WaitFor(e => e.Kind == "SendActual" && e.Id == 1 && Convert.ToInt32(e.Value) == (int)DrvRunState.RUNSTATE_IDLE, 5000, m));

            dm = Dev.Mark;
            // StopRun and Abort are each expected to send stop; a separate mark before each shows
            // that each call sent its own.
            Assert.True(Drv.StopRun());
            Assert.True(Dev.Saw("stop", dm));
            dm = Dev.Mark;
            Assert.True(Drv.Abort());
            Assert.True(Dev.Saw("stop", dm));
            dm = Dev.Mark;
            Drv.Online();
            Assert.True(Dev.Saw("don", dm));
            dm = Dev.Mark;
            Drv.ResetDevice();
            Assert.True(Dev.Saw("rst", dm));
        }

        /// <summary>
        /// Each row pairs a configuration number with the device commands it must send. "|"
        /// separates commands expected in that order; for example, -8 sends ardy 1 and then dsby.
        /// </summary>
        [Theory]
        [InlineData(0, "von")]
        [InlineData(1, "voff")]
        [InlineData(2, "ppon")]
        [InlineData(3, "ppof")]
        [InlineData(4, "nzon")]
        [InlineData(5, "nzof")]
        [InlineData(6, "chon")]
        [InlineData(7, "chof")]
        [InlineData(8, "rst")]
        [InlineData(9, "home")]
        [InlineData(10, "togl")]
        [InlineData(13, "wash 30")]
        [InlineData(-8, "ardy 1|dsby")]
        [InlineData(-9, "ardy 0")]
        public void ConfigurationCommand_SendsItsDeviceCommand(int number, string expected)
        {
            int dm = Dev.Mark;
            Drv.ExecuteConfigurationCommand((short)number);
            // The test waits for the last expected command, then keeps only the expected commands
            // out of everything the unit saw. This checks that each was sent, in order, and a
            // repeated one would fail the equality.
            string[] want = expected.Split('|');
            Assert.True(Dev.Saw(want.Last(), dm));
            var seen = Dev.Commands(dm).Where(c => want.Contains(c)).ToList();
            Assert.Equal(want, seen);
        }

        [Fact]
        public void ConfigurationCommands_ToggleDiagnosticSignalsCommandsAndActuals()
        {
            int m = Ev.Mark;
            // Command 11 is expected to register the optional signals 3 to 13 (Range(3, 11) gives
            // 11 ids), and a second call to unregister the same ids, so it works as a toggle.
            Drv.ExecuteConfigurationCommand(11);
            var optional = Ev.Since(m, "RegisterSignal").Select(e => e.Id).ToList();
            Assert.Equal(Enumerable.Range(3, 11).Select(i => (short)i), optional);   // after 0..2, aux sensor present
            Assert.NotNull(Ev.WaitFor(e => e.Kind == "SendSignalData" && e.Id == 3, 5000, m));
            m = Ev.Mark;
            Drv.ExecuteConfigurationCommand(11);
            Assert.Equal(optional.OrderBy(i => i), Ev.Since(m, "UnregisterSignal").Select(e => e.Id).OrderBy(i => i));

            m = Ev.Mark;
            // Command 12 toggles too. The first call registers 0 to 7 and 9, and the second is
            // expected to unregister 0 to 9, including 8, which the first call did not register.
            Drv.ExecuteConfigurationCommand(12);
            Assert.Equal(new short[] { 0, 1, 2, 3, 4, 5, 6, 7, 9 }, Ev.Since(m, "RegisterConfigurationCommand").Select(e => e.Id));
            m = Ev.Mark;
            Drv.ExecuteConfigurationCommand(12);
            Assert.Equal(new short[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, Ev.Since(m, "UnregisterConfigurationCommand").Select(e => e.Id).OrderBy(i => i));

            // Diagnostic actuals register once per driver; mass flow ones because opts has 0x40.
            m = Ev.Mark;
            // Two calls of -5 must register the five diagnostic actuals only once, in this order.
            // The last three are expected because opts has bit 0x40.
            Drv.ExecuteConfigurationCommand(-5);
            Drv.ExecuteConfigurationCommand(-5);
            Assert.Equal(new[] { "Analog Pressure", "Delta Pressure", "Mass Flow", "Density", "Vol Flow" },
                         Ev.Since(m, "RegisterActual").Select(e => e.Text));
            short massFlow = Ev.ActualId("Mass Flow");
            Assert.NotNull(Ev.WaitFor(e => e.Kind == "SendActual" && e.Id == massFlow, 5000, m));

            // Back pressure signal re-registered as analyzable and back; the registry switch likewise.
            m = Ev.Mark;
            // -10 must re-register signal 0 as absorbance and -11 as pressure again. Only id 0 is
            // compared, in event order.
            Drv.ExecuteConfigurationCommand(-10);
            Drv.ExecuteConfigurationCommand(-11);
            Assert.Equal(new[] { (int)SIGNALTYPE.SIGNALTYPE_ABSORBANCE, (int)SIGNALTYPE.SIGNALTYPE_PRESSURE },
                         Ev.Since(m, "RegisterSignal").Where(e => e.Id == 0).Select(e => e.Type));
            m = Ev.Mark;
            Drv.ExecuteConfigurationCommand(-6);
            var asAbsorbance = Ev.Since(m, "RegisterSignal");
            m = Ev.Mark;
            Drv.ExecuteConfigurationCommand(-7);
            var restored = Ev.Since(m, "RegisterSignal");
            // -6 is expected to register ids 0 to 13, all as absorbance, and -7 only 0 to 2, as
            // pressure.
            Assert.Equal(Enumerable.Range(0, 14).Select(i => (short)i), asAbsorbance.Select(e => e.Id));
            Assert.All(asAbsorbance, e => Assert.Equal((int)SIGNALTYPE.SIGNALTYPE_ABSORBANCE, e.Type));
            Assert.Equal(new short[] { 0, 1, 2 }, restored.Select(e => e.Id));
            Assert.All(restored, e => Assert.Equal((int)SIGNALTYPE.SIGNALTYPE_PRESSURE, e.Type));
        }

        [Fact]
        public void ConfigurationCommand_IniCommandWritesTheUnitsResponse()
        {
            // On command -1 the driver takes DeviceCommand from VeltadexExtension.ini in its
            // config path, writes the unit's reply to DeviceResponse and empties DeviceCommand.
            // The default "x" separates a key left empty from a missing one.
            var ini = new CIniFile(fx.ConfigPath + "VeltadexExtension.ini");
            ini.IniWriteString("Jalvivex", "DeviceCommand", "snum");
            Drv.ExecuteConfigurationCommand(-1);
            Assert.Equal(Dev.ReplyTo("snum"), ini.IniReadString("Jalvivex", "DeviceResponse", ""));
            Assert.Equal("", ini.IniReadString("Jalvivex", "DeviceCommand", "x"));
        }

        [Fact]
        public void ConfigurationCommands_ControlAndConfigDialogs()
        {
            int dm = Dev.Mark;
            // Choosing Standby with depressurize ticked must send dsby and then home, in that
            // order.
            A5Fixture.WithDialog<ControlDialog, int>(() => { Drv.ExecuteConfigurationCommand(-4); return 0; }, (f, n) =>
            {
                A5Fixture.Find<RadioButton>(f, "rbStandby").Checked = true;
                A5Fixture.Find<CheckBox>(f, "chkDepressurize").Checked = true;
                A5Fixture.Click(f, "btnOK");
            });
            Assert.True(Dev.Saw("home", dm));
            Assert.Equal(new[] { "dsby", "home" }, Dev.Commands(dm).Where(c => c == "dsby" || c == "home"));

            dm = Dev.Mark;
            // Adding 7 guarantees a changed value. Saw ignores case, so "Tach " followed by the
            // value and a comma matches the tach set command.
            int fan = Drv.DeviceConfig.FanTachLimit + 7;
            A5Fixture.WithDialog<ConfigDialog, int>(() => { Drv.ExecuteConfigurationCommand(-2); return 0; }, (f, n) =>
            {
                A5Fixture.Find<NumericUpDown>(f, "FanTachLimit").Value = fan;
                A5Fixture.Click(f, "btnOK");
            });
            Assert.Equal(fan, Drv.DeviceConfig.FanTachLimit);
            Assert.True(Dev.Saw("Tach " + fan + ",", dm));
        }

        [Fact]
        public void Logbook_DumpsTheUnitsEntriesToTheExtensionIni()
        {
            int dm = Dev.Mark;
            Drv.ExecuteConfigurationCommand(-3);
            var ini = new CIniFile(fx.ConfigPath + "VeltadexExtension.ini");
            // Token 1 of the lbsz reply is the entry count. Each logn reply after dm is one entry,
            // matched by position to LineN in the FusionLogbook section, with N counting from 1.
            int size = Tok(Replies("lbsz", dm).Single(), 1);
            Assert.True(size > 0);
            Assert.Equal(size.ToString(), ini.IniReadString("FusionLogbook", "Size", ""));
            var entries = Replies("logn", dm);
            for (int i = 1; i <= size; i++)
            {
                string[] t = Tokens(entries[i - 1]);   // LBRSP,n,time,severity,facility,number,detail
                // LogEntry takes severity, facility, number and detail before time, so tokens 3 to
                // 6 are passed ahead of token 2.
                var expected = new LogEntry(int.Parse(t[3]), int.Parse(t[4]), int.Parse(t[5]), int.Parse(t[6]), int.Parse(t[2]));
                Assert.Equal(expected.AsString().Trim(), ini.IniReadString("FusionLogbook", "Line" + i, "").Trim());
            }
        }

        [Fact]
        public void InstrumentConfig_UploadSaveLoadToTheMatchingUnitOnlyAndEditWithApply()
        {
            int dm = Dev.Mark;
            // The upload must leave the fan limit from the unit's last tach reply in DeviceConfig.
            Assert.True(Drv.UploadInstConfig());
            Assert.Equal(Tok(Replies("tach", dm).Last(), 1), Drv.DeviceConfig.FanTachLimit);

            string file = A5Fixture.NewDir("instcfg") + "a5.hwc";
            Assert.True(Drv.SaveInstConfig(file));
            // The test polls for the file rather than expecting it to exist as soon as
            // SaveInstConfig returns.
            Assert.True(A5Fixture.Until(() => File.Exists(file), 5000));
            var saved = new Config();
            saved.ReadSignedFile(file);
            Assert.Equal(Dev.Serial, saved.SerialNumber);

            dm = Dev.Mark;
            Assert.True(Drv.LoadInstConfig(file));
            // Loading this unit's own file must download it; ppid is one of the set commands it
            // sends.
            Assert.True(Dev.Saw("ppid ", dm));

            // Apply downloads and reopens the dialog; Cancel then ends it with false.
            dm = Dev.Mark;
            int fan = Drv.DeviceConfig.FanTachLimit + 3;
            // n counts showings, so the second showing, which only Apply brings about, is the one
            // that cancels. The result is false even though the Tach command was sent.
            bool ok = A5Fixture.WithDialog<ConfigDialog, bool>(() => Drv.EditConfigDialog(), (f, n) =>
            {
                if (n == 1) { A5Fixture.Find<NumericUpDown>(f, "FanTachLimit").Value = fan; A5Fixture.Click(f, "btnApply"); }
                else A5Fixture.Click(f, "btnCancel");
            });
            Assert.False(ok);
            Assert.True(Dev.Saw("Tach " + fan + ",", dm));

            // The same configuration re-signed with another serial number serves as a file from a
            // different unit.
            saved.sSerialNumber = "OTHER-UNIT";
            string foreign = A5Fixture.NewDir("instcfg") + "other.hwc";
            saved.WriteSignedFile(foreign);
            dm = Dev.Mark;
            Assert.True(Drv.LoadInstConfig(foreign));
            Assert.True(Dev.Saw("snum", dm));
            int afterSnum = Dev.Commands(dm).IndexOf("snum");
            // After the driver's snum query, the test waits for a later stat poll, so any set
            // command the load would send has been logged before the check.
            Assert.True(A5Fixture.Until(() => Dev.Commands(dm).Skip(afterSnum).Contains("stat"), 5000));
            // The set commands are matched with a trailing space, so bare queries such as tach or
            // opts, trimmed of any space, are not counted.
            var set = new Regex(@"^(spsc|apsc|bpsc|rpsc|ppsc|nzsc|chsc|bmsc|ppid|nzid|chid|bpid|bpry|ppry|nzry|chry|tach|leak|gnrt|slim|lowp|auxp|opts|xstp|uppr|lamp|imcl|bpto|npto) ", RegexOptions.IgnoreCase);
            Assert.DoesNotContain(Dev.Commands(dm), c => set.IsMatch(c));   // no set command reached the unit

            // Loading the foreign file left its serial number in memory; an upload takes the unit's again.
            Assert.True(Drv.UploadInstConfig());
            Assert.Equal(Dev.Serial, Drv.DeviceConfig.SerialNumber);
        }
    }

    /// <summary>The driver's own error path when no unit answers at the port (about 30 s: the driver waits 20 s).</summary>
    public class DriverNotPresentTests
    {
        [Fact]
        public void Connect_WithTheStandInStopped_ReportsTheDeviceNotPresent()
        {
            var dev = A5StandIn.Start();
            dev.Dispose();
            var drv = new JalvivexA5VeltadexDriver();
            var ev = new HostEvents(drv);
            A5Fixture.SetDeviceParams(drv, A5Fixture.NewDir("absent"));
            drv.Connect(dev.Port);
            drv.Disconnect();

            Assert.Contains(ev.Since(0, "LogEvent"), e => e.Text == "Unable to connect to Velmora device.  Device Not Present.");
            // Besides the log line, actual 3 must report ERRORSTATE_ERROR and the driver-error bit
            // must be set in the status mask.
            Assert.Contains(ev.Since(0, "SendActual"), e => e.Id == 3 && Convert.ToInt32(e.Value) == (int)ERRORSTATE.ERRORSTATE_ERROR);
            Assert.True(drv.DeviceStatus.HwErrorMask.DeviceDriverError);
        }
    }
}
