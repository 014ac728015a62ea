/*
 * Drives the Utility form's test and calibration procedures end to end. Each fact starts an
 * A5StandIn, opens a JalvivexUtility on its own STA thread and connects it through the same
 * controls a user would. It then invokes a private button handler by reflection and pumps the
 * Windows Forms message loop until the running Test stops. Results are checked through the Test's
 * pass and fail flags and status text. They are also checked by querying the device for the
 * offsets and spans it holds, or by reading the commands sent since a recorded mark. WithUtility
 * owns the lifetime of both the device and the form, so nothing outlives one fact.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Jalvivex.A5.Driver;
using Jalvivex.A5.Utility;
using Jalvivex.A5.Utility.Devices;
using Jalvivex.A5.Utility.Tests;
using Xunit;

namespace Jalvivex.Tests
{
    /// <summary>
    /// The Utility's test and calibration procedures, each started from its own button handler on
    /// the form, driven by the form's timer against the A5 and Agilent pump stand-ins until it
    /// reports its result. Run under Xvfb with stubs/PtyShim/libptyshim.so preloaded.
    /// </summary>
    public class UtilityProceduresTests
    {
        /// <summary>The form, connected as its Connect check boxes do, with its private parts at hand.</summary>
        private sealed class Utility
        {
            /// <summary>
            /// Set once by WithUtility before any other member is used; every reflective lookup
            /// reads from this instance.
            /// </summary>
            public JalvivexUtility Form;

            /// <summary>
            /// Looks up a private instance field of JalvivexUtility by its exact name and casts it.
            /// A wrong name makes GetField return null and the call then throws, so renaming a form
            /// field breaks these tests only at run time.
            /// </summary>
            public T Get<T>(string field)
            {
                return (T)typeof(JalvivexUtility).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
            }

            /// <summary>
            /// Setting Value outside the control's Minimum to Maximum range throws, so every number
            /// a test passes must fit the range the form gives that control.
            /// </summary>
            public void Set(string numeric, decimal value)
            {
                Get<NumericUpDown>(numeric).Value = value;
            }

            /// <summary>
            /// Read fresh on each access, so it reflects whatever device object the form holds at
            /// that moment.
            /// </summary>
            public JalvivexDevice A5 { get { return Get<JalvivexDevice>("JalvivexPump"); } }

            /// <summary>Calls a button's handler (the button may sit on a tab the security level hides).</summary>
            public void Click(string handler)
            {
                // Passes the form as sender with empty event args, the pair a real click delivers;
                // an exception inside the handler comes back wrapped in TargetInvocationException.
                typeof(JalvivexUtility).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, new object[] { Form, EventArgs.Empty });
            }

            /// <summary>Clicks the handler and pumps the form until the procedure it started ends.</summary>
            public Test Run(string handler, double minutes)
            {
                Click(handler);
                // Read right after the click, so the Test the handler stored is caught before any
                // timer tick advances it.
                Test test = Get<Test>("CurrentRunningTest");
                // Fails at once if the handler returned without starting anything, rather than
                // waiting out the whole timeout.
                Assert.True(test.IsRunning, handler + " started no procedure");
                // The procedure advances only on timer ticks delivered through the message loop,
                // so waiting here without pumping would never let it finish; minutes caps the
                // wait.
                Pump(() => !test.IsRunning, minutes);
                // On timeout the message carries the procedure's name and its last status text,
                // which shows the step it stalled in.
                Assert.False(test.IsRunning, test.TestName + " still running: " + test.Test_Status);
                return test;
            }

            /// <summary>A command straight to the stand-in: a query reads the calibration values it holds, a set skews a sensor.</summary>
            public string[] Query(string cmd)
            {
                // SubmitQuery fills reply through its ref parameter; splitting on commas makes
                // index 0 the first field, and the offset and span helpers below read indexes 1
                // and 2.
                string reply = "";
                A5.iJalvivex.SubmitQuery(new TextCommand(cmd), ref reply);
                return reply.Split(',');
            }

            /// <summary>
            /// Returns as soon as done is true or once minutes have elapsed, without saying which,
            /// so callers must assert afterwards.
            /// </summary>
            public void Pump(Func<bool> done, double minutes)
            {
                Stopwatch w = Stopwatch.StartNew();
                while (!done() && w.Elapsed.TotalMinutes < minutes)
                {
                    Application.DoEvents();
                    // The 20 ms sleep keeps the loop from spinning while still handling messages
                    // about fifty times a second.
                    Thread.Sleep(20);
                }
            }
        }

        /// <summary>
        /// Starts the stand-ins, opens the Utility and connects it to both as its Connect check
        /// boxes do (A5 port picked from the list the registry gives, Agilent pump address typed
        /// in), waits for the monitoring ticks to begin, then runs the body on the form's STA thread.
        /// </summary>
        private static void WithUtility(bool connectAgilent, Action<Utility, A5StandIn> body)
        {
            // The using block disposes the A5StandIn only after the form thread has joined, so the
            // form never talks to a device that has already shut down.
            using (A5StandIn stand = A5StandIn.Start())
            {
                // The matched prefix is four words, indexes 0 to 3, so index 4 is the first word
                // after it, used as the address typed into edAgilentAddress; First throws if no
                // line matches.
                string agilent = stand.Lines(0).First(l => l.StartsWith("Agilent pump stand-in on ")).Split(' ')[4];
                // Catches exceptions from the form thread, since an unhandled exception there
                // would end the process instead of failing the test.
                Exception error = null;
                // Windows Forms needs an STA thread; the form, the body and all reflection calls
                // run on this one thread, which also owns the loop that Pump drives.
                Thread t = new Thread(() =>
                {
                    try
                    {
                        using (JalvivexUtility form = new JalvivexUtility())
                        {
                            Utility u = new Utility { Form = form };
                            form.Show();
                            ComboBox ports = u.Get<ComboBox>("cmbJalvivexAddress");
                            ports.SelectedItem = stand.Port;
                            // Confirms the selection took, so a port missing from the list fails
                            // here rather than as a failed connect.
                            Assert.Equal(stand.Port, ports.SelectedItem);
                            // Ticking the box runs its change handler synchronously, which does
                            // the connect; the assert message shows the device text box so a
                            // failure explains itself.
                            u.Get<CheckBox>("chkConnectJalvivex").Checked = true;
                            Assert.True(u.A5.Connected, u.Get<TextBox>("edJalvivexDevice").Text);
                            if (connectAgilent)
                            {
                                // Filled before the box is ticked, in the order a user would do
                                // it.
                                u.Get<TextBox>("edAgilentAddress").Text = agilent;
                                u.Get<CheckBox>("chkConnectAgilent").Checked = true;
                                Assert.True(u.Get<AgilentDevice>("AgilentPump").Connected);
                            }
                            // No assert follows, so if five ticks do not arrive within half a
                            // minute the body simply starts anyway.
                            u.Pump(() => u.Get<int>("iCounter") >= 5, 0.5);
                            body(u, stand);
                            // Closed inside the using block so the form runs its closing logic
                            // before disposal, while the device is still up.
                            form.Close();
                        }
                    }
                    catch (Exception ex) { error = ex; }
                });
                // Must be set before Start, because the apartment state cannot change once the
                // thread runs.
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                t.Join();
                // ExceptionDispatchInfo rethrows with the original stack trace, so an assertion
                // failing on the form thread reports the line that failed.
                if (error != null)
                    ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Values are integers in thousandths: a 2.5 C offset change reads as 2500, and a span of
        /// 10000 is unity, so 10500 is 5 % high.
        /// </summary>
        private static int Offset(Utility u, string sensor) { return int.Parse(u.Query(sensor)[1]); }
        private static int Span(Utility u, string sensor) { return int.Parse(u.Query(sensor)[2]); }
        /// <summary>
        /// Accepts 50 counts either side; for example, an expected value of -2500 accepts anything
        /// from -2550 to -2450.
        /// </summary>
        private static void Near(int expected, int actual) { Assert.InRange(actual, expected - 50, expected + 50); }

        [Fact]
        public void TempOffsets_ChillerAndNozzleFromMeasuredTemp_NistTempsToo()
        {
            WithUtility(false, (u, stand) =>
            {
                // The zones sit at ambient (25 C); a measured 22.5 C moves each offset by -2.5 C.
                u.Set("nMeasuredTemp", 22.5m);
                // Baselines are read before any procedure runs, so the later checks are relative
                // to the device's starting offsets.
                int chiller = Offset(u, "chsc"), nozzle = Offset(u, "nzsc");
                Assert.True(u.Run("cmdAdjChillerTemp_Click", 0.5).IsComplete_Passed);
                Assert.True(u.Run("cmdAdjNozzleTemp_Click", 0.5).IsComplete_Passed);
                // 22.5 C measured against 25 C ambient is -2.5 C, that is -2500 counts from each
                // baseline.
                Near(chiller - 2500, Offset(u, "chsc"));
                Near(nozzle - 2500, Offset(u, "nzsc"));

                // The NIST tab's buttons pass its measured temperature to the same procedures.
                u.Set("numericUpDownNISTTemp", 24m);
                Assert.True(u.Run("buttonNISTCalChiller_Click", 0.5).IsComplete_Passed);
                // buttonNISTCalBPR_Click is the handler whose result is checked on the nozzle
                // offset nzsc.
                Assert.True(u.Run("buttonNISTCalBPR_Click", 0.5).IsComplete_Passed);
                // These are checked against the original baselines, so the expected result is
                // -1000 and not -3500 added on top of the earlier change.
                Near(chiller - 1000, Offset(u, "chsc"));
                Near(nozzle - 1000, Offset(u, "nzsc"));
            });
        }

        [Fact]
        public void SaveCalibrationToFlash_RestoreBringsBackTheSavedOffset()
        {
            WithUtility(false, (u, stand) =>
            {
                u.Set("nMeasuredTemp", 23m);
                // This run's result is not asserted; only the offset it leaves behind matters.
                u.Run("cmdAdjChillerTemp_Click", 0.5);
                int saved = Offset(u, "chsc");
                // Click rather than Run: save and restore are checked straight after the handler
                // returns, with no procedure pumped.
                u.Click("SaveFactoryConfig_Click");   // Save Calibration to Flash
                // 27 C instead of 23 C moves the offset to a different value, giving the restore
                // something to undo.
                u.Set("nMeasuredTemp", 27m);
                u.Run("cmdAdjChillerTemp_Click", 0.5);
                Assert.NotEqual(saved, Offset(u, "chsc"));
                u.Click("RestoreFactoryConfig_Click");
                Assert.Equal(saved, Offset(u, "chsc"));
            });
        }

        [Fact]
        public void LeakTest_PumpsToTabPressure_DecaysAndPasses()
        {
            WithUtility(true, (u, stand) =>
            {
                u.Set("spnLeakTestPres", 150m);
                u.Get<CheckBox>("chkStandAloneTest").Checked = true;   // reference read from the Agilent pump
                // Commands(mark) is read after the run to see only what was sent after this point.
                int mark = stand.Mark;
                Test t = u.Run("btnBeginLeakTest_Click", 8);
                Assert.True(t.IsComplete_Passed, t.Test_Status);
                // The 150 bar from spnLeakTestPres goes out as 150000, pressures being sent in
                // thousandths of a bar.
                Assert.Contains("bpim 150000,0,0", stand.Commands(mark));
                Assert.StartsWith("state=-1", stand.Status());   // left in standby
            });
        }

        [Fact]
        public void LoopBack_HoldsReadyForTabDuration_AndPasses()
        {
            WithUtility(false, (u, stand) =>
            {
                u.Set("spnLoopBackBoosterPres", 180m);
                u.Set("spnLoopBackBPRPres", 150m);
                u.Set("nReadyDuration", 1m);
                u.Set("nThermalLimit", 1m);
                u.Set("nLoopBackDuration", 4m);
                int mark = stand.Mark;
                Test t = u.Run("btnLoopBack_Click", 5);
                Assert.True(t.IsComplete_Passed, t.Test_Status);
                // BPR pressure is sent with ppim and booster pressure with bpim; here bpim's
                // middle field is empty, unlike the leak test's 150000,0,0.
                Assert.Contains("ppim 150000", stand.Commands(mark));
                Assert.Contains("bpim 180000,,0", stand.Commands(mark));
            });
        }

        [Fact]
        public void NozzleTest_StepsLowMedHighMedLow_AndPasses()
        {
            WithUtility(false, (u, stand) =>
            {
                u.Set("nStepDuration", 1m);
                u.Set("nTestDuration", 10m);
                u.Set("nBoosterLow", 150m); u.Set("nBprLow", 120m);
                u.Set("nBoosterMed", 220m); u.Set("nBprMed", 200m);
                u.Set("nBoosterHigh", 300m); u.Set("nBprHigh", 275m);
                int mark = stand.Mark;
                Test t = u.Run("btnNozzleTest_Click", 10);
                Assert.True(t.IsComplete_Passed, t.Test_Status);
                // Only ppim commands are compared, in order: the BPR set points 120, 200, 275,
                // 200, 120 bar. Booster commands are not checked.
                Assert.Equal(new[] { "ppim 120000", "ppim 200000", "ppim 275000", "ppim 200000", "ppim 120000" },
                    stand.Commands(mark).Where(c => c.StartsWith("ppim")).ToArray());
            });
        }

        [Fact]
        public void AdjustAllPresOffsets_AgainstAgilentPump_ZeroesSkewedOffsets()
        {
            WithUtility(true, (u, stand) =>
            {
                // A number after bpsc or rpsc sets that sensor's offset, here +3000 and -2000
                // counts, which the procedure must bring back to about zero.
                u.Query("bpsc 3000");   // booster sensor reads 3 bar high
                u.Query("rpsc -2000");
                u.Set("nStabilityWait", 3m);
                Test t = u.Run("btnAdjustAllPresOffsets_Click", 4);
                Assert.True(t.IsComplete_Passed, t.Test_Status);
                Near(0, Offset(u, "bpsc"));
                Near(0, Offset(u, "rpsc"));
            });
        }

        [Fact]
        public void AdjustAllPresOffsets_AgilentPumpNotConnected_Fails()
        {
            WithUtility(false, (u, stand) =>
            {
                u.Query("bpsc 3000");
                Test t = u.Run("btnAdjustAllPresOffsets_Click", 0.5);
                Assert.True(t.IsComplete_Failed);
                Assert.EndsWith("Agilent Pump not connected", t.Test_Status);
                // Without the Agilent pump the procedure must fail without touching the offset, so
                // bpsc still reads exactly the 3000 set above.
                Assert.Equal(3000, Offset(u, "bpsc"));
            });
        }

        [Fact]
        public void AdjustAllPresSpans_PumpUpDecay_SetsSpansFromAgilentPump()
        {
            WithUtility(true, (u, stand) =>
            {
                u.Query("rpsc ,10500");   // reference sensor reads 5 % high
                u.Set("spnPumpToPres", 200m);
                u.Set("spnDecayToPres", 200m);
                u.Set("nStabilityWait", 3m);
                Test t = u.Run("btnAdjustAllPresSpans_Click", 4);
                Assert.True(t.IsComplete_Passed, t.Test_Status);
                // The 10500 span must come back to within 50 counts of unity.
                Near(10000, Span(u, "rpsc"));
            });
        }

        [Fact]
        public void DynamicBoosterSpan_AtRpmLimit_SetsBoosterSpan()
        {
            WithUtility(true, (u, stand) =>
            {
                u.Query("bpsc ,9500");
                u.Set("nDynamicBooster", 220m);
                u.Set("nDynamicNozzle", 200m);
                u.Set("numericDynamicCalRpmLimit", 2000m);
                int mark = stand.Mark;
                Test t = u.Run("cmdDynamicCalib_Click", 8);
                Assert.True(t.IsComplete_Passed, t.Test_Status);
                // The 2000 RPM limit appears in the second field of srpm, the first being left
                // empty.
                Assert.Contains("srpm ,2000", stand.Commands(mark));
                Near(10000, Span(u, "bpsc"));
            });
        }

        [Fact]
        public void NistPressureOffsets_FromExternalSensor()
        {
            WithUtility(false, (u, stand) =>
            {
                u.Query("bpsc 3000");
                u.Set("numericUpDownNISTStabTime", 3m);
                Test t = u.Run("buttonNISTCalPressureOffsets_Click", 4);
                Assert.True(t.IsComplete_Passed, t.Test_Status);
                Near(0, Offset(u, "bpsc"));
            });
        }

        [Fact]
        public void NistPressureSpans_FromExternalSensor()
        {
            WithUtility(false, (u, stand) =>
            {
                u.Query("bpsc ,10400");
                u.Set("numericUpDownNISTStabTime", 3m);
                u.Set("numericUpDownNISTPumpTo", 210m);
                u.Set("numericUpDownNISTDecayTo", 200m);
                Test t = u.Run("buttonNISTCalPresSpans_Click", 6);
                Assert.True(t.IsComplete_Passed, t.Test_Status);
                Near(10000, Span(u, "bpsc"));
            });
        }

        [Fact]
        public void ReferencePressureRange_SetFromBothTabs()
        {
            WithUtility(false, (u, stand) =>
            {
                u.Get<RadioButton>("radioButtonRefCalRange1100").Checked = true;
                u.Click("buttonRefCalRange_Click");
                // Each radio button and handler pair writes the second field of the rpsr reply and
                // the RefRange400 flag. The 1100 choice gives 500000 with the flag set.
                Assert.Equal("500000", u.Query("rpsr")[1]);
                Assert.True(u.A5.iJalvivex.DeviceConfig.RefRange400);

                u.Get<RadioButton>("rbRefPres1200").Checked = true;
                u.Click("cmdSetRefPresRange_Click");
                // The 1200 choice from the other tab gives 751000 and clears the flag.
                Assert.Equal("751000", u.Query("rpsr")[1]);
                Assert.False(u.A5.iJalvivex.DeviceConfig.RefRange400);
            });
        }

        [Fact]
        public void RefCalOffset_SetsReferenceOffsetFromBpr()
        {
            WithUtility(false, (u, stand) =>
            {
                u.Query("rpsc 2000");
                u.Set("numericUpDownRefCalStabTime", 3m);
                Test t = u.Run("buttonRefCalOffset_Click", 4);
                Assert.True(t.IsComplete_Passed, t.Test_Status);
                Near(0, Offset(u, "rpsc"));
            });
        }

        [Fact]
        public void RefCalOffset_OffsetRejectedByDevice_Fails()
        {
            WithUtility(false, (u, stand) =>
            {
                u.Query("rpsc 15000");   // 15 bar off: beyond the unit's offset limit (clim)
                u.Set("numericUpDownRefCalStabTime", 3m);
                Test t = u.Run("buttonRefCalOffset_Click", 4);
                Assert.True(t.IsComplete_Failed, t.Test_Status);
                // The failure status carries the device's CALRSP,FAIL reply, and the offset stays
                // at 15000, so the rejected calibration leaves the sensor as it was.
                Assert.Contains("CALRSP,FAIL", t.Test_Status);
                Assert.Equal(15000, Offset(u, "rpsc"));
            });
        }

        [Fact]
        public void RefCalSpan_SetsReferenceSpanFromBpr()
        {
            WithUtility(false, (u, stand) =>
            {
                u.Query("rpsc ,10400");
                u.Set("numericUpDownRefCalStabTime", 3m);
                u.Set("numericUpDownRefCalPumpTo", 210m);
                u.Set("numericUpDownRefCalDecayTo", 200m);
                Test t = u.Run("buttonRefCalSpan_Click", 6);
                Assert.True(t.IsComplete_Passed, t.Test_Status);
                // The same pump-up and decay pattern as the NIST span test, here applied to the
                // reference sensor rpsc.
                Near(10000, Span(u, "rpsc"));
            });
        }
    }
}
