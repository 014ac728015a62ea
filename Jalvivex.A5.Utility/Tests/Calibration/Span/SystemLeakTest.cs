/*
 * Runs a leak test as a state machine advanced by TestTick: the booster is pumped to about 100
 * bar, then pumped to PumpToPres and left to decay to DecayToPres for up to three cycles. A decay
 * that outlasts DecayTimeLimit skips the remaining cycles. After a three-minute wait, booster,
 * nozzle, auxiliary and reference pressures are sampled until each 30-point window is full, and
 * every channel whose regression slope falls faster than DecayRateLimit bar per minute is named in
 * the failure. The reference channel reads the Agilent pump only when bStandAlone is true.
 * PumpToPres, DecayToPres and bStandAlone are public fields set by the caller, not by the
 * constructor.
 */
using System;
using System.Linq;
using System.Text;

using ZedGraph;

using Jalvivex.Utilities;
using Jalvivex.A5.Objects;
using Jalvivex.A5.Driver;

using Jalvivex.A5.Utility.Devices;

namespace Jalvivex.A5.Utility.Tests.Calibration.Span
{
    public class SystemLeakTest : Test
    {
        /// <summary>
        /// Size of each pressure window, and the number of samples stage 9 waits for.
        /// </summary>
        const int NumPoints = 30;
        int Step;

        /// <summary>
        /// Not set by the constructor; they must be assigned before Start, otherwise both are 0.
        /// </summary>
        public double PumpToPres;
        public double DecayToPres;
        public bool bStandAlone;

        double minutesElapsed;
        double minutesPumpUpStart;
        double minutesDecayStart;

        /// <summary>
        /// In bar per minute; it is both the leak threshold and the rate used to derive
        /// DecayTimeLimit.
        /// </summary>
        double DecayRateLimit = 5.0;

        PointPairList BoosterPres;
        PointPairList NozzlePres;
        /// <summary>
        /// Windows of (minutes, bar) samples, at most NumPoints each; see Remember.
        /// </summary>
        PointPairList AuxPres;
        PointPairList RefPres;

        public SystemLeakTest(AgilentDevice xAgilentPump, JalvivexDevice xJalvivexPump)
        {
            TestName = "System Leak Test";
            JalvivexPump = xJalvivexPump;
            // Used only by RefPressure when bStandAlone is true.
            AgilentPump = xAgilentPump;

            Step = 0;

            minutesElapsed = 0.0;
            minutesPumpUpStart = 0.0;
            minutesDecayStart = 0.0;

            BoosterPres = new PointPairList();
            NozzlePres = new PointPairList();
            RefPres = new PointPairList();
            AuxPres = new PointPairList();
        }

        public override void Start()
        {
            // Step is set before base.Start so the first TestTick begins at stage 1.
            Step = 1;
            base.Start();
        }

        public override void Abort()
        {
            Standby();
            Finish_Failed("Stopped");
        }

        // ......................................................
        private void Cmds(params string[] list)
        {
            JalvivexPump.iJalvivex.SubmitCmds(list);
        }

        // ......................................................
        private void CheckOverpressure()
        {
            // Only the booster is checked here; there is no external sensor in this test.
            if (BoosterPressure > 400.0)
            {
                Standby();
                Finish_Failed("Pressure exceeds 400 bar");
                Step = 0;
            }
        }

        // ......................................................
        private void BeginPumpUp()
        {
            Test_Status = TestName + " - turn booster on";
            // Setpoint 100000 uses PumpUp's scaling, i.e. 100 bar; WaitForFirstPumpUp waits for
            // more than 99 bar.
            string[] list = new string[]
            {
                "von",
                "chon",
                "goto 3000",
                "bpim 100000,0,0",
                "bpon",
            };
            Cmds(list);
            minutesPumpUpStart = minutesElapsed;
        }
        // ......................................................
        private void PumpUp()
        {
            // The setpoint is PumpToPres times 1000, truncated to int.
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
            // Once the five-minute limit is exceeded the test fails and false is returned whatever
            // the pressure.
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

            // The decay time limit and the three-minute wait both count from the most recent Decay
            // call.
            minutesDecayStart = minutesElapsed;
        }

        // ......................................................
        double DecayTimeLimit
        {
            get
            {
                // Pressure span divided by a quarter of DecayRateLimit; e.g. PumpToPres 200 and
                // DecayToPres 50 give 150 / 1.25 = 120 minutes.
                return (PumpToPres - DecayToPres) / (DecayRateLimit / 4.0);
            }
        }
        // ......................................................
        private bool WaitForDecay()
        {
            Test_Status = TestName + " - waiting for pres decay";
            return BoosterPressure <= DecayToPres; // ready to calibrate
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
        double AuxPressure
        {
            get
            {
                return JalvivexPump.iJalvivex.DeviceStatus.AuxPresActual;
            }
        }
        // ------------------------------------------------------
        double RefPressure
        {
            get
            {
                // When bStandAlone is false a fixed 100.0 is used, whose window has slope 0, so
                // Reference is then never flagged; otherwise the Agilent pump is read, giving -1.0
                // if that pump is not connected.
                if (!bStandAlone)
                {
                    return 100.0;
                }
                else
                {
                    return AgilentPump.ReadAgilentPumpPressure();
                }
            }
        }
        // ------------------------------------------------------
        private void Remember(PointPairList ppl, double pressure)
        {
            ppl.Add(minutesElapsed, pressure);
            // Adds first, then drops the oldest beyond NumPoints, so a full window holds the
            // newest 30 samples.
            if (ppl.Count > NumPoints)
            {
                ppl.RemoveAt(0);
            }
        }
        // ------------------------------------------------------
        private void RememberAllPressures()
        {
            Remember(BoosterPres, BoosterPressure);
            Remember(NozzlePres, NozzlePressure);
            Remember(AuxPres, AuxPressure);
            Remember(RefPres, RefPressure);
        }
        // ------------------------------------------------------
        private void ClearAllPressures()
        {
            BoosterPres.Clear();
            NozzlePres.Clear();
            AuxPres.Clear();
            RefPres.Clear();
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

            // Returns double.MaxValue until the window is full; CheckPressures flags only slopes
            // below -DecayRateLimit, so a window that is not full never counts as a leak.
            if (pplst.Count < NumPoints)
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

            // Least-squares slope in bar per minute, since X holds minutes and Y holds bar.
            slope = (XYsum - Xsum * Ysum / Count) / (X2sum - Xsum * Xsum / Count);
            return slope;
        }
        // ------------------------------------------------------
        private bool CheckPressures()
        {
            bool retGood;
            System.Text.StringBuilder sb = new StringBuilder();
            // Appending an empty string leaves the length at 0, so a length above 0 below means at
            // least one channel was flagged.
            sb.Append("");

            // e.g. a booster falling 6 bar per minute has slope -6, below -5, and is flagged; one
            // falling 4 bar per minute is not.
            if (RegressSlope(BoosterPres) < -DecayRateLimit)
            {
                sb.Append(", booster");
            }
            if (RegressSlope(NozzlePres) < -DecayRateLimit)
            {
                sb.Append(", BPR");
            }
            if (RegressSlope(AuxPres) < -DecayRateLimit)
            {
                sb.Append(", Aux");
            }
            if (RegressSlope(RefPres) < -DecayRateLimit)
            {
                sb.Append(", Reference");
            }

            if (sb.Length > 0)
            {

                // Each flagged name is appended with a leading ", ", so the message lists them in
                // check order.
                Finish_Failed(" Leak Test Failed for " + sb.ToString());
                retGood = false;
            }
            else
            {
                Finish_Passed();
                retGood = true;
            }

            // Standby runs after either result.
            Standby();

            return retGood;
        }

        // ......................................................
        double MaxWaitTime
        {
            get
            {
                // Fixed pump-up limit in minutes, compared against minutesElapsed differences.
                return 5.0; // 5 minutes
            }
        }
        private bool NotPastPumpUpTimeLimit()
        {
            bool goAhead = (minutesElapsed - minutesPumpUpStart) <= MaxWaitTime;
            if (!goAhead)
            {
                Finish_Failed(" pump-up time limit exceeded, check for leaks.");
                Standby();
            }
            return goAhead;
        }
        // ......................................................
        private bool NotDecayingFastEnoughQuit()
        {
            // True once the current decay has lasted longer than DecayTimeLimit minutes.
            return (minutesElapsed - minutesDecayStart) > DecayTimeLimit;
        }
        // ......................................................
        private bool StillCollectingData()
        {
            Test_Status = TestName + " - Collecting data.";
            // Only the booster count is checked; all four lists are appended and cleared together,
            // so their counts match.
            return (BoosterPres.Count < NumPoints);
        }
        // ......................................................
        private bool DoneWaitingThreeMinutes()
        {
            Test_Status = TestName + " - Waiting 3 minutes for equilibration.";
            // Counts from the last decay start, so after a long decay stage 8 ends on its first
            // tick.
            return (minutesElapsed - minutesDecayStart) > 3.0;
        }

        // ......................................................
        public override void TestTick()
        {
            // Disconnection is checked first, and the return skips the overpressure check and all
            // stages.
            if (!JalvivexPump.Connected)
            {
                Finish_Failed(TestName + " Instrument disconnected.");
                return;
            }

            CheckOverpressure();

            // Refreshed on every tick; stage 1 restarts TotalTime so later values count from
            // there.
            minutesElapsed = TotalTime.MinutesElapsed;

            switch (Step)
            {
                case 1: // begin pump up
                    TotalTime.Start(); // restart the timer.
                    BeginPumpUp();
                    Step++;
                    break;
                case 2: // first leak check pump up
                    if (!WaitForFirstPumpUp()) { break; }
                    ClearAllPressures();
                    PumpUp();
                    Step++;
                    break;
                case 3: // wait, decay
                    if (!WaitForPumpUp()) { break; }
                    Decay();
                    Step++;
                    break;
                case 4: // begin decay check
                    // Samples are recorded during the first decay so they are available if this
                    // decay turns out slow.
                    RememberAllPressures();

                    // must take time to decay to 50 from 225 bar in 
                    // DecayTimeLimit minutes.
                    if (NotDecayingFastEnoughQuit())
                    {
                        // Stage 8 does not clear the windows, so they keep this decay's samples
                        // and stage 9 may already hold 30 and end at once.
                        Step = 8; // quit
                        break;
                    }
                    if (!WaitForDecay()) { break; }
                    ClearAllPressures();
                    PumpUp();
                    Step++;
                    break;
                case 5: // second leak check pump up
                    if (!WaitForPumpUp()) { break; }
                    Decay();
                    Step++;
                    break;
                case 6: // second decay check wait
                    // Unlike stage 4, the time limit is checked here before recording.
                    if (NotDecayingFastEnoughQuit())
                    {
                        Step = 8; // quit
                        break;
                    }
                    RememberAllPressures();
                    if (!WaitForDecay()) { break; }
                    ClearAllPressures();
                    PumpUp();
                    Step++;
                    break;
                case 7: // third leak check pump up
                    if (!WaitForPumpUp()) { break; }
                    Decay();
                    Step++;
                    break;
                // No samples are recorded while waiting.
                case 8: // three minutes wait
                    if (DoneWaitingThreeMinutes()) { Step++; break; }

                    break;
                case 9: // record decay pressures for three minutes
                    // On the normal path the windows were cleared at the end of stage 6, so 30
                    // fresh samples are collected here.
                    RememberAllPressures();
                    if (StillCollectingData())
                    {
                        break;
                    }
                    Step++;
                    break;
                case 10: // evaluate collected pressures
                    // The result is not used; CheckPressures sets the pass or fail state and
                    // status itself.
                    CheckPressures();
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
