/*
 * Drives a pressure span calibration as a state machine advanced by TestTick on the Jalvivex
 * instrument. The booster is pumped to about 100 bar, then pumped to PumpToPres and left to decay
 * to DecayToPres for up to three cycles, and a decay lasting longer than decayTimeLimit cuts the
 * cycles short. During the decays and a final three-minute wait, booster, supply, nozzle and
 * external (NIST) pressures are kept in 15-point windows. Calibration goes ahead only when every
 * window's regression slope is within StabilityLimit_bar_per_m; then booster, CO2 and nozzle spans
 * are set to the external reading and the configuration is uploaded. Overpressure and a lost
 * external sensor end the test on any tick.
 */
using System;
using System.Linq;

using ZedGraph;

using Jalvivex.Utilities;
using Jalvivex.A5.Objects;
using Jalvivex.A5.Driver;

using Jalvivex.A5.Utility.Devices;

namespace Jalvivex.A5.Utility.Tests.Calibration.Span
{
    /// <summary>
    /// Internal test; its constructor takes only the Jalvivex pump, so AgilentPump stays null.
    /// </summary>
    internal class NISTCalibratePressureSpans : Test
    {
        /// <summary>
        /// Stage run by TestTick: Start sets 1, stages 1 to 10 form the sequence, and 0 (set on
        /// overpressure, lost sensor or completion) falls to the default branch.
        /// </summary>
        int Step;
        /// <summary>
        /// In bar, the same unit as BoosterPressure; the pump receives it multiplied by 1000.
        /// </summary>
        double PumpToPres;
        double DecayToPres;

        double MaxWaitTime;
        /// <summary>
        /// Given as stabilityPressure; compared with regression slopes in bar per minute, and also
        /// divides the pressure span in decayTimeLimit.
        /// </summary>
        double StabilityLimit_bar_per_m;

        /// <summary>
        /// Minutes since TotalTime was last started, refreshed on every TestTick; the two start
        /// fields below are snapshots of it.
        /// </summary>
        double minutesElapsed;
        double minutesPumpUpStart;
        double minutesDecayStart;

        /// <summary>
        /// Minutes a decay may last before cycling stops; e.g. pumpTo 225, decayTo 50 and
        /// stabilityPressure 5 give (175 / 5) * 4 = 140.
        /// </summary>
        double decayTimeLimit ;

        /// <summary>
        /// Windows of (minutes, bar) samples, at most 15 points each; see Remember.
        /// </summary>
        PointPairList BoosterPres;
        PointPairList SupplyPres;
        PointPairList NozzlePres;
        PointPairList NISTPres;

        /// <summary>
        /// Reply to the last calibration query, kept so the failure message can include it.
        /// </summary>
        string sResponse = "";

        // ......................................................
        public NISTCalibratePressureSpans(JalvivexDevice xJalvivexPump, double stabilityPressure, double stabilityTime, double pumpTo, double decayTo)
        {
            TestName = "NIST Pressure Cal. ";
            JalvivexPump = xJalvivexPump;
            Step = 0;

            PumpToPres = pumpTo;
            DecayToPres = decayTo;
            MaxWaitTime = stabilityTime;
            StabilityLimit_bar_per_m = stabilityPressure;

            minutesElapsed = 0.0;
            minutesPumpUpStart = 0.0;
            minutesDecayStart = 0.0;
            // Division binds before multiplication, so this is the pressure span over the limit,
            // times 4.
            decayTimeLimit = ((PumpToPres - DecayToPres) / StabilityLimit_bar_per_m*4.0);


            BoosterPres = new PointPairList();
            SupplyPres = new PointPairList();
            NozzlePres = new PointPairList();
            NISTPres = new PointPairList();
        }
        // ......................................................
        public override void Start()
        {
            // Step is set before base.Start so the first TestTick begins at stage 1.
            Step = 1;
            base.Start();
        }

        // ......................................................
        public override void Abort()
        {
            // The pump is put in standby before the test is marked failed.
            Standby();
            Finish_Failed("Stopped");
        }

        // ......................................................
        private void Cmds(params string[] list)
        {
            // The driver receives the whole list in one call, in array order.
            JalvivexPump.iJalvivex.SubmitCmds(list);
        }

        // ......................................................
        private void CheckOverpressure()
        {
            // A 400 bar ceiling on either the booster or the external reading; setting Step to 0
            // stops further stages.
            if (BoosterPressure > 400.0 || NISTPressure > 400.0)
            {
                Standby();
                Finish_Failed("Pressure exceeds 400 bar");
                Step = 0;
            }
        }

        // ......................................................
        private void CheckNISTPressure()
        {
            // Applies only from stage 3 onward, once the system has been pumped up, so a near-zero
            // reading during the first pump-up does not fail the test.
            if (Step > 2)
            {
                // Any external reading below 0.01 bar is treated as an unplugged sensor.
                if (NISTPressure < 0.01)
                {
                    Standby();
                    Finish_Failed("NIST Pressure Sensor Disconnected.");
                    Step = 0;
                }
            }
        }
        // ......................................................
        // turn booster on pump up
        private void BeginPumpUp()
        {
            Test_Status = TestName + " - turn booster on";
            // The setpoint uses the same scaling as PumpUp, so 100000 corresponds to 100 bar, and
            // WaitForFirstPumpUp waits for more than 99 bar.
            string[] list = new string[]
            {
                "von",
                "chon",
                "goto 3000",
                "bpim 100000,0,0",
                "bpon",
            };
            Cmds(list);
            // Marks the start of the pump-up time limit checked by NotPastPumpUpTimeLimit.
            minutesPumpUpStart = minutesElapsed;
        }
        // ......................................................
        private void PumpUp()
        {
            // The setpoint is PumpToPres times 1000, truncated to int; e.g. 225.5 bar is sent as
            // "bpim 225500,0,0".
            string[] list = new string[]
            {
                "von",
                "chon",
                string.Format("bpim {0},0,0",(int)(PumpToPres*1000.0)),
                "bpon",
            };
            Cmds(list);

            minutesPumpUpStart = minutesElapsed;
        }
        // ......................................................
        private bool WaitForFirstPumpUp()
            {
            // The time limit is checked first; once exceeded the test fails and false is returned
            // whatever the pressure.
            bool goAhead = NotPastPumpUpTimeLimit();
            if (goAhead)
            {
                Test_Status = TestName + " - waiting for pump up";
                goAhead = BoosterPressure > 99.0;
            }

            return goAhead;
        }
        // ......................................................
        private bool WaitForPumpUp()
        {
            bool goAhead = NotPastPumpUpTimeLimit();
            if (goAhead)
            {
                Test_Status = TestName + " - waiting for pump up";
                goAhead = BoosterPressure >= PumpToPres;
            }

            return goAhead;
        }
        // ......................................................
        private void Decay()
        {
            Test_Status = TestName + " - pump up reached";
            string[] list2 = new string[]
                        {
                            "voff", // turn off detector top clear bpr volume
                            "dsby",
                        };
            Cmds(list2);

            // Both the decay time limit and the three-minute wait count from here, that is, from
            // the most recent Decay call.
            minutesDecayStart = minutesElapsed;
        }

        // ......................................................
        private bool WaitForDecay()
        {
            Test_Status = TestName + " - waiting for pres decay";
            // Only the booster reading decides when the decay is done.
            return BoosterPressure <= DecayToPres; // ready to calibrate
        }

        // ------------------------------------------------------
        double NISTPressure
        {
            get
            {
                return JalvivexPump.iJalvivex.DeviceStatus.ExtPressure;
            }
        }
        // ------------------------------------------------------
        double BoosterPressure
        {
            get
            {
                return JalvivexPump.iJalvivex.DeviceStatus.BoosterPres;
            }
        }
        // ------------------------------------------------------
        double NozzlePressure
        {
            get
            {
                return JalvivexPump.iJalvivex.DeviceStatus.NozzlePresActual;
            }
        }
        // ------------------------------------------------------
        double SupplyPressure
        {
            get
            {
                return JalvivexPump.iJalvivex.DeviceStatus.CO2SupplyPressure;
            }
        }

        // ------------------------------------------------------
        private void Remember(PointPairList ppl, double pressure)
        {
            // Adds first, then drops the oldest once there are more than 15, so a full window
            // holds the newest 15 samples.
            ppl.Add(minutesElapsed, pressure);
            if (ppl.Count > 15)
            {
                ppl.RemoveAt(0);
            }
        }
        // ------------------------------------------------------
        private void RememberAllPressures()
        {
            Remember(BoosterPres, BoosterPressure);
            Remember(SupplyPres, SupplyPressure);
            Remember(NozzlePres, NozzlePressure);
            Remember(NISTPres, NISTPressure);
        }
        // ------------------------------------------------------
        private void ClearAllPressures()
        {
            // Called before each new pump-up so the windows never mix samples from different
            // decays.
            BoosterPres.Clear();
            SupplyPres.Clear();
            NozzlePres.Clear();
            NISTPres.Clear();
        }
        // ------------------------------------------------------
        private void Standby()
        {
            string[] list2 = new string[]
                        {
                            "dsby",
                        };
            Cmds(list2);
        }
        // ------------------------------------------------------
        private double RegressSlope(PointPairList pplst)
        {
            double slope;

            double Xsum = 0.0;
            double Ysum = 0.0;
            double XYsum = 0.0;
            double X2sum = 0.0;
            double Count = 0.0;

            // Returns double.MaxValue until the window is full, which makes the stability check
            // fail.
            if (pplst.Count < 15)
            {
                return double.MaxValue;
            }

            foreach (var pp in pplst)
            {
                Xsum += pp.X;
                Ysum += pp.Y;
                XYsum += (pp.X * pp.Y);
                X2sum += (pp.X * pp.X);
                Count++;
            }

            // Least-squares slope in bar per minute; e.g. points (0,10), (1,12), (2,14) give sums
            // 3, 36, 40 and 5 with count 3, so (40 - 36) / (5 - 3) = 2.
            slope = (XYsum - Xsum * Ysum / Count) / (X2sum - Xsum * Xsum / Count);
            return slope;
        }
        // ------------------------------------------------------
        private bool PressuresNotStable()
        {
            bool retCalib;
            // Any window whose absolute slope exceeds the limit, including one not yet full, fails
            // the test.
            if (Math.Abs(RegressSlope(BoosterPres)) > StabilityLimit_bar_per_m
                || Math.Abs(RegressSlope(SupplyPres)) > StabilityLimit_bar_per_m
                || Math.Abs(RegressSlope(NozzlePres)) > StabilityLimit_bar_per_m
                || Math.Abs(RegressSlope(NISTPres)) > StabilityLimit_bar_per_m
                )
            {
                // Returns true on failure, and TestTick then stays at stage 10.
                Finish_Failed(" pressures not stable for calibration.");
                Standby();
                retCalib = true;
            }
            else
            {
                retCalib = false;
            }

            return retCalib;
        }
        // ------------------------------------------------------
        private bool Cal(string cmd, int pressureMillibar)
        {
            // Sends "<cmd> <value>"; success means the reply contains "OK".
            JalvivexPump.iJalvivex.SubmitQuery(new TextCommand(cmd + " " + string.Format("{0}", pressureMillibar)), ref sResponse);
            return (sResponse.Contains("OK") == true);
        }

        // ------------------------------------------------------
        private bool Cals(int pressureMillibar, params string[] list)
        {
            bool ok = true;
            foreach (string cmd in list)
            {
                // Stops at the first failing command, so the later ones are not sent.
                if (!Cal(cmd, pressureMillibar))
                {
                    ok = false;
                    break;
                }
            }
            return ok;
        }

        // ------------------------------------------------------
        private void Calibrate()
        {
            bool ok = false;
            // External reading in bar times 1000, truncated; e.g. 150.1234 bar becomes 150123.
            int newPressure = (int)(this.NISTPressure*1000.0);

            int mbar = newPressure;
            ok = Cals(mbar,
            "cbps", // booster pressure
            "caps", // CO2 pressure
            "cnps" // nozzle pressure
            );

            if (!ok)
            {
                Finish_Failed(" one or more sensor calibs failed. " + sResponse);
            }
            else
            {
                // NISTPressure is read again here, so the message shows the current reading, which
                // may differ from the value sent.
                Finish_Passed(string.Format("Calib all pressure spans Completed  {0:f2}bar", NISTPressure));

            }

            // Standby and the configuration upload run whether calibration passed or failed.
            Standby();
            JalvivexPump.iJalvivex.UploadInstConfig();
        }
        // ------------------------------------------------------
        private bool NotPastPumpUpTimeLimit()
        {
            // MaxWaitTime is the stabilityTime argument, compared in minutes.
            bool goAhead = (minutesElapsed - minutesPumpUpStart) <= MaxWaitTime;
            if (!goAhead)
            {
                Finish_Failed(" pump-up time limit exceeded, check for leaks.");
                Standby();
            }
            return goAhead;
        }
        // ......................................................
        private bool NotDecayingFastEnoughSoCalibrate()
        {
            // True once the current decay has lasted longer than decayTimeLimit minutes.
            return (minutesElapsed - minutesDecayStart) > decayTimeLimit;
        }
        // ......................................................
        private bool DoneWaitingThreeMinutes()
        {
            Test_Status = TestName + " - waiting 3 minutes for equilibration.";
            // Counts from the last decay start, so if that decay already lasted over 3 minutes,
            // stage 9 ends on its first tick.
            return (minutesElapsed - minutesDecayStart) > 3.0;
        }

        // ......................................................
        public override void TestTick()
        {

            // Disconnection is checked first, and the return skips all other checks and stages.
            if (!JalvivexPump.Connected)
            {
                Finish_Failed(TestName + " Instrument disconnected.");
                return;
            }

            CheckOverpressure();
            CheckNISTPressure();

            // Restarting TotalTime in stage 1 makes all later minute values count from that stage.
            minutesElapsed = TotalTime.MinutesElapsed;

            switch (Step)
            {
                case 1: // begin pump up
                    // Restarted here so the pump-up limits and decay times are measured from the
                    // start of the sequence.
                    TotalTime.Start(); // restart the timer.
                    BeginPumpUp();
                    Step++;
                    break;
                case 2:// first leak check pump up
                    if (!WaitForFirstPumpUp()) { break; }
                    // Windows are cleared before the first full pump-up so only decay samples are
                    // kept.
                    ClearAllPressures();
                    PumpUp();
                    Step++;
                    break;
                case 3: // wait, decay
                    if (!WaitForPumpUp()) { break; }
                    Decay();
                    Step++;
                    break;
                case 4: // wait for about 50bar in less the decayTimeLimit
                    RememberAllPressures();
                    // A slow decay jumps to stage 9, so stability is judged on samples from this
                    // decay and no further cycles run.
                    if (NotDecayingFastEnoughSoCalibrate()) { Step = 9; break; }
                    if (!WaitForDecay()) { break; }
                    ClearAllPressures();
                    PumpUp();
                    Step++;
                    break;
                case 5: // wait for PumUpToPres
                    if (!WaitForPumpUp()) { break; }
                    Decay();
                    Step++;
                    break;
                case 6: // wait for about 50bar in less the decayTimeLimit
                    RememberAllPressures();
                    if (NotDecayingFastEnoughSoCalibrate()) { Step = 9; break; }
                    if (!WaitForDecay()) { break; }
                    ClearAllPressures();
                    PumpUp();
                    Step++;
                    break;
                case 7: // wait for PumUpToPres
                    if (!WaitForPumpUp()) { break; }
                    Decay();
                    Step++;
                    break;
                case 8: // wait for about 50bar in less the decayTimeLimit
                    RememberAllPressures();
                    if (NotDecayingFastEnoughSoCalibrate()) { Step = 9; break; }
                    if (!WaitForDecay()) { break; }
                    Step++;
                    break;
                // Stage 8 ends without clearing, so stage 9 keeps adding to the window from that
                // last decay.
                case 9: // gather data in the last decay
                    RememberAllPressures();
                    if (DoneWaitingThreeMinutes()) { Step++; break; }
                    break;
                case 10: // evaluate collected pressures
                    if (PressuresNotStable()) { break; }
                    Calibrate();
                    // After calibration Step is 0, and any further tick takes the default branch.
                    Step = 0; // all done
                    break;
                // Reached for Step 0 or any value outside 1 to 10.
                default:
                    Finish_Failed(" internal error.");
                    Standby();
                    break;
            }
        }

    }
}
