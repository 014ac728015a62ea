/*
 * Drives the Utility's main window through its jobs with one UtilityFormHelper shared as a class
 * fixture. Every test reuses the same open window and connection, and each starts with u.Connect,
 * which connects only what is not connected yet. Test bodies run on the form's thread through
 * u.Do, and u.Pump lets timers and device events run while waiting for a condition. Commands
 * reaching the unit are checked through u.Stand: a test takes Stand.Mark before an action, then
 * Sent or Stand.Commands(mark) looks only at what came after it. Private controls and fields are
 * reached by name through F.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Jalvivex.A5.Driver;
using Jalvivex.A5.Editors;
using Jalvivex.A5.Utility;
using Jalvivex.A5.Utility.Devices;
using NLog.Targets;
using Xunit;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using Timer = System.Windows.Forms.Timer;

namespace Jalvivex.Tests
{
    /// <summary>
    /// The Utility's main-window jobs against the A5 and Agilent pump stand-ins: one window,
    /// connected once for the class, each job driven through the form's own controls and handlers
    /// on its thread. Run under Xvfb with stubs/PtyShim/libptyshim.so preloaded.
    /// </summary>
    public class UtilityJobsTests : IClassFixture<UtilityFormHelper>
    {
        private readonly UtilityFormHelper u;

        public UtilityJobsTests(UtilityFormHelper helper)
        {
            // The fixture is built once for the class and handed to every test instance, so state
            // left by one test is seen by the next.
            u = helper;
        }

        /// <summary>
        /// A misspelt field name makes the helper's reflection fail with a null reference, not a
        /// named error.
        /// </summary>
        private T F<T>(string field) { return u.Get<T>(field); }

        /// <summary>Clicks the page's tab (from another page, so its Enter runs each time).</summary>
        private void Show(string page)
        {
            TabControl tabs = F<TabControl>("TabControl");
            // If the page is already selected, selecting it again would not change the tab. Moving
            // to the connections page first makes the page's Enter handler run each time.
            if (tabs.SelectedTab == F<TabPage>(page))
                tabs.SelectedTab = F<TabPage>("tabConnections");
            tabs.SelectedTab = F<TabPage>(page);
            // Gives the page's Enter handler and first timer ticks a moment to run.
            u.Pump(0.2);
        }

        /// <summary>
        /// PerformClick runs the button's Click handlers at once, on this thread.
        /// </summary>
        private void Click(string button) { F<Button>(button).PerformClick(); }

        /// <summary>
        /// Sets Text directly, so no key handlers run.
        /// </summary>
        private void Type(string box, string text) { F<TextBox>(box).Text = text; }

        /// <summary>A zone's actual value as the stand-in holds it ("ch=off:25000/9000" gives 25).</summary>
        private double Unit(string zone)
        {
            // Status is a space-separated list; First throws if the zone is absent.
            string flag = u.Stand.Status().Split(' ').First(w => w.StartsWith(zone + "="));
            // Only the integer between ':' and the first '/' is used, divided by 1000; anything
            // after the '/' is ignored.
            return int.Parse(flag.Split(':')[1].Split('/')[0]) / 1000.0;
        }

        /// <summary>Asserts the stand-in received a command starting with prefix since mark.</summary>
        private void Sent(string prefix, int mark)
        {
            // On failure, lists each distinct command the unit received since the mark.
            Assert.True(u.Stand.Saw(prefix, mark), prefix + " not among: " + string.Join(" | ", u.Stand.Commands(mark).Distinct()));
        }

        private static void Near(double expected, string shown, double within)
        {
            // Parses the shown text with the current culture, as the form wrote it.
            Assert.InRange(double.Parse(shown), expected - within, expected + within);
        }

        [Fact]
        public void A5PortPickedFromTheList_ConnectsAndDisconnects()
        {
            u.Do(() =>
            {
                u.Connect();
                CheckBox connect = F<CheckBox>("chkConnectJalvivex");
                // Unchecking disconnects at once: the device text, the operational flag and
                // Connected all change before this returns.
                connect.Checked = false;
                Assert.Equal("", F<TextBox>("edJalvivexDevice").Text);
                Assert.False(u.A5.iJalvivex.IsOperational());
                Assert.False(u.A5.Connected);
                // Only the error label waits for a timer tick, hence the pump.
                Assert.True(u.Pump(() => F<Label>("lblError").Text == "Not Connected", 5), F<Label>("lblError").Text);

                // With no port picked the box unchecks itself.
                F<ComboBox>("cmbJalvivexAddress").SelectedIndex = -1;
                // With no port selected, checking Connect puts the box straight back to unchecked.
                connect.Checked = true;
                Assert.False(connect.Checked);

                // Reconnecting goes through the same port-list path as the first connect.
                u.Connect();
                // The device box shows the firmware version, a colon and the unit's serial number.
                Assert.Equal("A5.3.12:" + u.Stand.Serial, F<TextBox>("edJalvivexDevice").Text);
                Assert.Equal("Pressure Monitor - " + u.Stand.Serial, F<ZedGraphControl>("zedGraphPres").GraphPane.Title.Text);
                // The freshly reconnected unit reports itself off.
                Assert.True(u.Pump(() => F<Label>("lblState").Text == "Device Off", 5), F<Label>("lblState").Text);
            });
        }

        [Fact]
        public void AgilentPump_AddressFromChemstationIni_UnreachableOneReported()
        {
            // Binding port 0 asks the system for a free port, and stopping the listener leaves
            // nothing listening on it, so connecting there fails.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int closedPort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            u.Do(() =>
            {
                u.Connect();
                TextBox address = F<TextBox>("edAgilentAddress");
                CheckBox connect = F<CheckBox>("chkConnectAgilent");
                // The address box starts with the address written into Chemstation.ini by the
                // helper.
                Assert.Equal(u.AgilentAddress, address.Text);

                connect.Checked = false;
                address.Text = "127.0.0.1:" + closedPort;
                connect.Checked = true;
                Assert.Equal("Could not connect.", F<TextBox>("edAgilentDevice").Text);

                connect.Checked = false;
                address.Text = u.AgilentAddress;
                connect.Checked = true;
                // Back on the real address the pump identifies itself, and the connection records
                // that the pump is a 600 bar model.
                Assert.Equal("G1312B:DE12345678", F<TextBox>("edAgilentDevice").Text);
                Assert.True(F<AgilentDevice>("AgilentPump").SL600bar);

                // The pressure monitor's first trace reads the pump.
                int mark = u.Stand.Mark;
                DataGridViewRow binPump = F<DataGridView>("dgvPresTable").Rows[0];
                Assert.True(u.Pump(() => u.Stand.Lines(mark).Any(l => l.StartsWith("agilent < IN ACT:PRES?")), 5), "no pump read");
                // One pressure query alone does not fill the table; a short extra pump lets the
                // table update.
                u.Pump(0.6);
                Assert.Equal("Bin Pump", binPump.Cells[1].Value);
                Assert.Equal("true", binPump.Cells[0].Value);
                string pump = u.Stand.Status().Split(' ').First(w => w.StartsWith("agilent="));
                // The status word is cut by its 8-character "agilent=" prefix and its last three
                // characters, leaving the number the pump holds, which the table must show within
                // 5.
                Near(double.Parse(pump.Substring(8, pump.Length - 11)), (string)binPump.Cells[2].Value, 5);

                // Where the culture writes a decimal comma, the pump's reply is still read right.
                string reply = "";
                // Opens the valve with the same command the Status tab's valve button sends, so
                // the pump builds pressure to read.
                u.A5.iJalvivex.SubmitQuery(new TextCommand("tvon 180000"), ref reply);
                AgilentDevice agilent = F<AgilentDevice>("AgilentPump");
                // Waits until the pressure exceeds 10, so the culture check below reads a real
                // value and not zero.
                Assert.True(u.Pump(() => agilent.ReadAgilentPumpPressure() > 10, 10), "no system pressure");
                System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // de-DE writes a decimal comma, so a reply parsed with the thread's culture would
                // be misread. The finally block restores the culture even if the read throws.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                double read;
                try { read = agilent.ReadAgilentPumpPressure(); }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
                // The valve is shut before the assert, so a failing assert does not leave it open
                // for later tests.
                u.A5.iJalvivex.SubmitQuery(new TextCommand("voff"), ref reply);
                Assert.InRange(read, 10, 60);
            });
        }

        [Fact]
        public void StatusTab_LiveValuesLedsAndTimedValve()
        {
            u.Do(() =>
            {
                u.Connect();
                Show("StatusTab");
                // A second of pumping lets monitoring ticks fill the actual-value boxes.
                u.Pump(1);
                Near(Unit("ch"), F<TextBox>("txtChillerTempAct").Text, 0.5);
                Near(Unit("nz"), F<TextBox>("txtNozzleTempAct").Text, 0.5);
                Near(Unit("bp"), F<TextBox>("txtBoosterPresAct").Text, 3);
                foreach (string led in new[] { "BPRLED", "NozzleLED", "ChillerLED", "BoosterLED", "ValveLED" })
                    Assert.Equal(0, u.Led(led));
                // Without the Bertha option full BPR travel is 12800 steps: 3000 is 23.4%.
                string reply = "";
                u.A5.iJalvivex.SubmitQuery(new TextCommand("goto 3000"), ref reply);
                // 3000 / 12800 = 0.234375, shown to one decimal as 23.4%.
                Assert.True(u.Pump(() => F<Label>("lblNozzlePos").Text.EndsWith(" 23.4%"), 5), F<Label>("lblNozzlePos").Text);

                Button valve = F<Button>("btnTVON");
                Assert.Equal("Valve On", valve.Text);
                // One mark covers both clicks, so the later voff check also looks from here.
                int mark = u.Stand.Mark;
                valve.PerformClick();
                Sent("tvon 180000", mark);
                // The button caption flips and the valve LED turns to image 2, ready.
                Assert.True(u.Pump(() => valve.Text == "Valve Off" && u.Led("ValveLED") == 2, 5), "valve did not open");
                // Supply pressure climbs above 10 while the valve is open.
                Assert.True(u.Pump(() => double.Parse(F<TextBox>("txtSupplyPresAct").Text) > 10, 5), F<TextBox>("txtSupplyPresAct").Text);

                valve.PerformClick();
                Sent("voff", mark);
                // Closing brings back the caption "Valve On" and LED image 0.
                Assert.True(u.Pump(() => valve.Text == "Valve On" && u.Led("ValveLED") == 0, 5), "valve did not close");
            });
        }

        [Fact]
        public void Dialogs_EditMethodEditConfigAndControl()
        {
            u.Do(() =>
            {
                u.Connect();
                Show("tabConnections");
                // The box and timers tested here need the "gamma" level for Edit Config.
                u.Password("gamma");    // Edit Config only while the unit is connected and off
                Assert.True(F<Button>("btnEditConfig").Enabled);

                int mark = u.Stand.Mark;
                // Dialog starts a timer that finds the modal MethodDialog and plays the user while
                // Click blocks.
                u.Dialog<MethodDialog>(() => Click("btnEditMethod"), f =>
                {
                    UtilityFormHelper.Find<NumericUpDown>(f, c => c.Name == "NozzlePres").Value = 123;
                    UtilityFormHelper.Click(f, "btnOK");
                });
                // The nozzle pressure of 123 goes out in device units, 123 × 1000 = 123000.
                Sent("ppim 123000", mark);

                mark = u.Stand.Mark;
                // Pressing OK unchanged still sends the config write command.
                u.Dialog<ConfigDialog>(() => Click("btnEditConfig"), f => UtilityFormHelper.Click(f, "btnOK"));
                Sent("fcsv", mark);

                u.Dialog<ControlDialog>(() => Click("cmdControl"), f =>
                {
                    UtilityFormHelper.Find<RadioButton>(f, c => c.Name == "rbOn").Checked = true;
                    UtilityFormHelper.Click(f, "btnOK");
                });
                // Switching the unit on takes up to ten seconds to show in the state label.
                Assert.True(u.Pump(() => F<Label>("lblState").Text == "Device On", 10), F<Label>("lblState").Text);
                // While the unit is on, Edit Config and the valve button are disabled.
                Assert.True(u.Pump(() => !F<Button>("btnEditConfig").Enabled && !F<Button>("btnTVON").Enabled, 3), "buttons still enabled while on");
                // Reaching Ready can take up to 30 s; on failure the description label tells why.
                Assert.True(u.Pump(() => F<Label>("lblError").Text == "Ready", 30), F<Label>("lblDescription").Text);
                // Once ready, the four zone LEDs show image 2.
                foreach (string led in new[] { "BPRLED", "NozzleLED", "ChillerLED", "BoosterLED" })
                    Assert.Equal(2, u.Led(led));

                mark = u.Stand.Mark;
                // Cancel must send nothing: the final assert shows the only state command after
                // the mark is dfof from the second dialog's Off.
                u.Dialog<ControlDialog>(() => Click("cmdControl"), f => UtilityFormHelper.Click(f, "btnCancel"));
                u.Dialog<ControlDialog>(() => Click("cmdControl"), f =>
                {
                    UtilityFormHelper.Find<RadioButton>(f, c => c.Name == "rbOff").Checked = true;
                    UtilityFormHelper.Click(f, "btnOK");
                });
                // Back off, Edit Config is enabled again.
                Assert.True(u.Pump(() => F<Label>("lblState").Text == "Device Off" && F<Button>("btnEditConfig").Enabled, 10), "not off again");
                Assert.Equal(new[] { "dfof" }, u.Stand.Commands(mark).Where(c => c == "don" || c == "dsby" || c == "dfof"));
            });
        }

        [Fact]
        public void PressureAndTemperaturePlots_FillTablesClearAndZoomOut()
        {
            u.Do(() =>
            {
                u.Connect();
                // Pairs each plot's tab page, graph, table, clear button and expected row names,
                // so both plots go through the same checks.
                foreach (var plot in new[]
                {
                    new { Page = "tabPresMonitor", Graph = "zedGraphPres", Table = "dgvPresTable", Clear = "btnClear",
                          Rows = new[] { "Bin Pump", "Reference", "Booster", "BPR", "Supply", "Aux", "Analog", "Ref.Std" } },
                    new { Page = "tabTemperature", Graph = "zedGraphTemp", Table = "dgvTempTable", Clear = "btnTempMonClear",
                          Rows = new[] { "Chiller", "Nozzle", "Ambient", "CO2 Outlet" } },
                })
                {
                    Show(plot.Page);
                    GraphPane pane = F<ZedGraphControl>(plot.Graph).GraphPane;
                    DataGridView table = F<DataGridView>(plot.Table);
                    // Curve 1 is watched because the last curve stays empty; three points show the
                    // timer is adding data.
                    Assert.True(u.Pump(() => pane.CurveList[1].Points.Count >= 3, 5), plot.Graph + " not filling");
                    // Table rows list the trace names in curve order.
                    Assert.Equal(plot.Rows, table.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
                    // The last trace needs an option the stand-in's unit lacks (NIST sensor, CO2 temp sensor).
                    for (int i = 0; i < plot.Rows.Length; i++)
                        Assert.Equal(i < plot.Rows.Length - 1, pane.CurveList[i].IsVisible);
                    // The hidden trace's value cell is empty.
                    Assert.Equal("", table.Rows[plot.Rows.Length - 1].Cells[2].Value);
                    // Row 1 shows curve 1's latest Y value formatted "f2", as the table writes it.
                    Assert.Equal(pane.CurveList[1].Points[pane.CurveList[1].Points.Count - 1].Y.ToString("f2"), table.Rows[1].Cells[2].Value);

                    Click(plot.Clear);
                    // Clear empties every curve at once, before any tick runs.
                    Assert.All(pane.CurveList, c => Assert.Equal(0, c.Points.Count));
                    // Within three seconds the timer adds points again.
                    Assert.True(u.Pump(() => pane.CurveList[1].Points.Count > 0, 3), plot.Graph + " not refilling");

                    // A zoom in, then a double click undoes it.
                    pane.ZoomStack.Push(pane, ZoomState.StateType.Zoom);
                    pane.XAxis.Scale.Max = pane.XAxis.Scale.Min + 0.001;
                    // Raising OnDoubleClick runs the control's own handler, which must zoom out
                    // all the way.
                    UtilityFormHelper.Raise(F<ZedGraphControl>(plot.Graph), "OnDoubleClick");
                    Assert.True(pane.ZoomStack.IsEmpty);
                }
            });
        }

        [Fact]
        public void DiagnosticPlot_SignalsFollowTheirChecksClearAndZoomOut()
        {
            u.Do(() =>
            {
                u.Connect();
                // "epsilon" reveals the diagnostic monitor tab.
                u.Password("epsilon");
                Show("tabDiagMonitor");
                PointPairList diag2 = F<PointPairList>("nDiag2Pts"), diag3 = F<PointPairList>("nDiag3Pts");

                int mark = u.Stand.Mark;
                // Setting the selector to 1 sends "dbg" with the value after its comma.
                F<NumericUpDown>("nDiag2").Value = 1;
                Sent("dbg ,1", mark);
                F<CheckBox>("chkDiag2").Checked = true;
                F<CheckBox>("chkDiag3").Checked = false;
                // Only the checked signal collects points; Diag3 stays empty.
                Assert.True(u.Pump(() => diag2.Count > 0, 10), "no Diag2 data");
                Assert.Equal(0, diag3.Count);

                Click("cmdClear");
                // Clear empties the list at once.
                Assert.Equal(0, diag2.Count);
                Assert.True(u.Pump(() => diag2.Count > 0, 10), "no Diag2 data after clear");
                F<CheckBox>("chkDiag2").Checked = false;
                // Unchecking a signal empties its list, and two more seconds of ticks add nothing.
                Assert.Equal(0, diag2.Count);
                u.Pump(2);
                Assert.Equal(0, diag2.Count);

                GraphPane pane = F<ZedGraphControl>("zgDiag").GraphPane;
                pane.ZoomStack.Push(pane, ZoomState.StateType.Zoom);
                // Two states are pushed, and one double click must empty the whole stack.
                pane.ZoomStack.Push(pane, ZoomState.StateType.Pan);
                UtilityFormHelper.Raise(F<ZedGraphControl>("zgDiag"), "OnDoubleClick");
                Assert.True(pane.ZoomStack.IsEmpty);
                // Resets the selector to 0, so the shared window does not keep Diag2 selected for
                // later tests.
                F<NumericUpDown>("nDiag2").Value = 0;
            });
        }

        [Fact]
        public void MfgTab_TypedCommandLinesAndOneClickButtons()
        {
            u.Do(() =>
            {
                u.Connect();
                u.Password("gamma");
                Show("tabJalvivexMfg");
                // Each of the three command lines has its own send button and response label.
                Type("txtCmd1", "snum");
                Click("cmdSend1");
                Assert.Equal("SNUMRSP," + u.Stand.Serial, F<Label>("lblCmd1Response").Text);
                Type("txtCmd2", "ver");
                Click("cmdSend2");
                Assert.StartsWith("VER,A5.3.12,", F<Label>("lblCmd2Response").Text);
                Type("txtCmd3", "nosuch 1");
                Click("cmdSend3");
                // An unknown command gets a reply starting with "ERR".
                Assert.StartsWith("ERR", F<Label>("lblCmd3Response").Text);

                // Each one-click button sends its caption.
                int mark = u.Stand.Mark;
                // The buttons are clicked in order, and the commands must reach the unit in the
                // same order.
                foreach (string b in new[] { "cmdCC100", "cmdCW100", "cmdVon", "cmdVoff" })
                    Click(b);
                Assert.Equal(new[] { "cc 100", "cw 100", "von", "voff" },
                    u.Stand.Commands(mark).Where(c => c == "cc 100" || c == "cw 100" || c == "von" || c == "voff"));
                // The number after the first comma in the cw 100 reply is 100 more than in the cc
                // 100 reply.
                Assert.Equal(int.Parse(u.Stand.ReplyTo("cc 100").Split(',')[1]) + 100, int.Parse(u.Stand.ReplyTo("cw 100").Split(',')[1]));

                Type("txtDecoration", "bench 7");
                Click("cmdDecorate");
                // The typed text is added to the temperature graph's title after two spaces and a
                // dash.
                Assert.Equal("Temperature Monitor  - bench 7", F<ZedGraphControl>("zedGraphTemp").GraphPane.Title.Text);
            });
        }

        [Fact]
        public void MfgTab_InstalledOptionsReloadAndCalibLimitOverride()
        {
            u.Do(() =>
            {
                u.Connect();
                u.Password("gamma");
                Show("tabJalvivexMfg");
                var options = u.A5.iJalvivex.DeviceConfig.InstalledOptions;
                Assert.True(F<CheckBox>("chkOptAuxPres").Checked);
                Assert.True(F<CheckBox>("chkRemoteWashControl").Checked);
                Assert.False(F<CheckBox>("chkOptInjWash").Checked);
                // The options mask as the unit reports it before the change.
                long mask = options.Mask;

                int mark = u.Stand.Mark;
                // Raising OnClick runs the check box's click handler, which sends the mask with
                // bit 0 set; with a mask of 6 it would send "opts 7".
                UtilityFormHelper.Raise(F<CheckBox>("chkOptInjWash"), "OnClick");
                Sent("opts " + (mask | 1), mark);
                // Bit 0 is the injection wash pump, now reported installed.
                Assert.True(u.A5.iJalvivex.DeviceConfig.InstalledOptions.InjWashPump);

                // Changed on the unit behind the form's back, read back by Reload.
                Type("txtCmd1", "opts " + mask);
                Click("cmdSend1");
                Click("cmdReloadInstConfig");
                Assert.False(F<CheckBox>("chkOptInjWash").Checked);
                Assert.False(u.A5.iJalvivex.DeviceConfig.InstalledOptions.InjWashPump);

                mark = u.Stand.Mark;
                Click("cmdCalibOverride");
                // The override sends six zeros and the unit echoes them in its reply.
                Sent("clim 0,0,0,0,0,0", mark);
                Assert.Equal("CLIMRSP,0,0,0,0,0,0", u.Stand.ReplyTo("clim 0,0,0,0,0,0"));
            });
        }

        [Fact]
        public void MfgTab_SavesAndLoadsAnHwcFile()
        {
            string file = A5Fixture.NewDir("hwc") + u.Stand.Serial + ".hwc";
            u.Do(() =>
            {
                u.Connect();
                u.Password("gamma");
                Show("tabJalvivexMfg");
                // Mono's file dialog: the name box starts with the unit's serial number.
                u.Dialog<Form>(() => Click("cmdSaveCFile"), f =>
                {
                    // The file dialog's name box is found by its starting text, the unit's serial
                    // number, and replaced with the full path.
                    UtilityFormHelper.Find<ComboBox>(f, c => c.Text == u.Stand.Serial).Text = file;
                    UtilityFormHelper.Click(f, "Save");
                });
                // The file appears only after the unit's config has been read, so the test waits
                // for it.
                Assert.True(u.Pump(() => File.Exists(file), 10), "no " + file);    // written once the unit's config is read
                // The file begins with a "SHA256:" header.
                Assert.StartsWith("SHA256:", File.ReadAllText(file));

                // Changes the first ppid value on the unit to 50, so loading the saved file must
                // send back the saved 100.
                Type("txtCmd1", "ppid 50,10,0,1000,0,10000,620000");
                Click("cmdSend1");
                int mark = u.Stand.Mark;
                u.Dialog<Form>(() => Click("cmdLoadCFile"), f =>
                {
                    UtilityFormHelper.Find<ComboBox>(f, c => c.Text == u.Stand.Serial).Text = file;
                    UtilityFormHelper.Click(f, "Open");
                });
                Sent("ppid 100,10,0,1000,0,10000,620000", mark);
            });
        }

        [Fact]
        public void LogBook_ReadAndClear()
        {
            u.Do(() =>
            {
                u.Connect();
                int mark = u.Stand.Mark;
                Show("tabLogBook");
                TreeView tree = F<TreeView>("treeLogBook");
                Assert.NotEmpty(tree.Nodes);
                // Entering the tab reads the log book, one node per "logn " command sent since the
                // mark.
                Assert.Equal(u.Stand.Commands(mark).Count(c => c.StartsWith("logn ")), tree.Nodes.Count);

                Click("btnClearLogBook");
                // Clearing sends logc and leaves a single node saying the log was cleared.
                Sent("logc", mark);
                Assert.Single(tree.Nodes);
                Assert.Contains("Cleared", tree.Nodes[0].Text);

                Show("tabAbout");
                // Leaving the tab empties the tree.
                Assert.Empty(tree.Nodes);
            });
        }

        [Fact]
        public void About_ListsAssembliesAndTheUnitsIds()
        {
            u.Do(() =>
            {
                u.Connect();
                u.Password("epsilon");
                Show("tabAbout");
                ListView versions = F<ListView>("lvVersionInfo");
                Assert.Equal(new[] { "Jalvivex.A5.Utility", "Jalvivex.A5.Driver", "Jalvivex.A5.Editors", "Jalvivex.A5.Objects",
                    "Jalvivex.Utilities", "ZedGraph", "PridaLio", "Agilent.Licop" }, versions.Items.Cast<ListViewItem>().Select(i => i.Text));
                // No assembly shows "??" as its version.
                Assert.DoesNotContain(versions.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "??");

                Assert.True(F<GroupBox>("groupBoxInstrumentID").Visible);
                Assert.Equal(u.Stand.Serial, F<Label>("labelIDSerialNumber").Text);
                Assert.Equal("A5", F<Label>("labelIDModelCode").Text);
                // The manufacture date shows in the current culture's short date format ("d").
                Assert.Equal(new DateTime(2014, 5, 1).ToString("d"), F<Label>("labelIDMfgDate").Text);
                Assert.True(F<Label>("labelIDConfigSize").Visible);    // R&D only

                // The "plover" password hides the R&D-only size label; Show makes the About page's
                // Enter handler run again.
                u.Password("plover");
                Show("tabAbout");
                Assert.False(F<Label>("labelIDConfigSize").Visible);
            });
        }

        [Fact]
        public void DataLog_EveryFifteenSecondsOneLineOfTheUnitsValues()
        {
            // Collects log messages in memory, for the JalvivexUtility logger only. The old
            // configuration is saved and restored in finally.
            var memory = new MemoryTarget { Layout = "${message}" };
            NLog.Config.LoggingConfiguration old = NLog.LogManager.Configuration;
            var config = new NLog.Config.LoggingConfiguration();
            config.AddRule(NLog.LogLevel.Trace, NLog.LogLevel.Fatal, memory, typeof(JalvivexUtility).FullName);
            NLog.LogManager.Configuration = config;
            double chiller = 0;
            try
            {
                u.Do(() =>
                {
                    u.Connect();
                    Timer logger = F<Timer>("tmrLogger");
                    Assert.True(logger.Enabled);
                    Assert.Equal(15000, logger.Interval);
                    // Calls the tick handler directly instead of waiting the 15 s interval.
                    u.Call("tmrLogger_Tick", logger);
                    // Read on the form's thread right after the tick, so it matches the logged
                    // value to within 0.5.
                    chiller = u.A5.iJalvivex.DeviceStatus.ChillerTempActual;
                });
                // Exactly one "qaz, " line must exist; Single throws for none or several. Its
                // fields are split on ", ".
                string[] line = memory.Logs.Single(l => l.StartsWith("qaz, ")).Split(new[] { ", " }, StringSplitOptions.None);
                Assert.Equal(10, line.Length);
                // Field 1 is the time in MM/dd/yyyy HH:mm:ss, parsed with the invariant culture.
                DateTime at = DateTime.ParseExact(line[1], "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                Assert.InRange((DateTime.Now - at).TotalSeconds, 0, 30);
                Assert.InRange(double.Parse(line[7]), chiller - 0.5, chiller + 0.5);
                // Field 7 is the chiller temperature and field 9, the last, is the unit's port.
                Assert.Equal(u.Stand.Port, line[9]);
            }
            finally
            {
                NLog.LogManager.Configuration = old;
            }
        }
    }
}
