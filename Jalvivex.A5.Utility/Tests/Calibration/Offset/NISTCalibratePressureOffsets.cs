/*
 * Drives a NIST offset calibration one tick at a time. It switches the chiller off, waits for it
 * to warm, opens the CO2 valve, then samples booster, supply, outlet and external pressures each
 * tick until all their recent trends are flat. Once stable, it averages ten external-pressure
 * readings and sends that average, scaled by 1000, with each of four offset commands. It then
 * uploads the instrument configuration and closes the valve. Step holds the state across ticks,
 * and the pressure and count fields carry the running average from TestTick into Calibrate.
 */
using System;
using System.Linq;
using Jalvivex.A5.Utility.Devices;
using Jalvivex.A5.Driver;
using Jalvivex.A5.Driver.Commands;

namespace Jalvivex.A5.Utility.Tests.Calibration.Offset
{
    public class NISTCalibratePressureOffsets : Test
    {
        /// <summary>
        /// Sliding windows of (minutes elapsed, pressure) points, capped at 15 by Remember;
        /// RegressSlope reads them to judge stability.
        /// </summary>
        private ZedGraph.PointPairList BoosterPres, SupplyPres, OutletPres, ExtPres;
        /// <summary>
        /// Timeout in minutes, compared with TotalTime.MinutesElapsed while waiting in step 5.
        /// </summary>
        private double MaxWaitTime;
        private double StabilityLimit_bar_per_m;

        /// <summary>
        /// Running sum of external readings each divided by ten, so after ten samples it holds
        /// their mean; reset to zero on every step-5 tick.
        /// </summary>
        private double pressure;
        private int count;

        /// <summary>
        /// Current state: 1 to 7 for the sequence, 0 after a disconnect.
        /// </summary>
        private int Step;

        public NISTCalibratePressureOffsets(JalvivexDevice xJalvivexPump, double stabilityPressure, double stabilityTime)
        {
            JalvivexPump = xJalvivexPump;
            BoosterPres = new ZedGraph.PointPairList();
            SupplyPres = new ZedGraph.PointPairList();
            OutletPres = new ZedGraph.PointPairList();
            ExtPres = new ZedGraph.PointPairList();
            MaxWaitTime = stabilityTime;
            StabilityLimit_bar_per_m = stabilityPressure;
            TestName = "NISTAdjustAllPressureOffsets";
            Test_Status = "NIST Adjust All Pressure Offsets Running";
            Step = 1;
            pressure = 0.0;
        }

        private void Cmds(params string[] list)
        {
            JalvivexPump.iJalvivex.SubmitCmds(list);
        }

        public override void Abort()
        {
            Cmds("voff");
            Finish_Failed("Stopped");
        }

        private double NISTPressure
        {
            get
            {
                return JalvivexPump.iJalvivex.DeviceStatus.ExtPressure;
            }
        }
        /// <summary>
        /// Sends cmd followed by iPressureMillibar and reports success only when the reply contains
        /// "OK"; it relies on Cals having set iPressureMillibar first.
        /// </summary>
        private bool Cal(string cmd)
        {
            bool Success = true;
            string Response = "";

            JalvivexPump.iJalvivex.SubmitQuery(new TextCommand(cmd + " " + String.Format("{0}", iPressureMillibar)), ref Response);
            if (!Response.Contains("OK"))
            {
                Success = false;
            }
            else
            {
                Success = true;
            }

            return Success;
        }


        private bool Cals(params string[] cals)
        {
            // Converts the averaged pressure once so every command in the list gets the same
            // integer, e.g. an average of 1.2347 gives 1234.
            iPressureMillibar = (int)(1000 * pressure);
            bool result = false;

            // Stops at the first command not answered with OK, so later zones are not sent; an
            // empty list returns false.
            foreach (string s in cals)
            {
                result = Cal(s);
                if (result == false)
                    break;
            }
            return result;
        }

        /// <summary>
        /// Called once per tick in step 6. The first ten calls each add a tenth of the current
        /// external reading. The eleventh sends the calibration commands, uploads the configuration
        /// whether or not they succeeded, and finishes the test.
        /// </summary>
        public virtual bool Calibrate()
        {
            bool result = false;

            // count is compared before it is incremented, so calls with count 0 through 9 sample
            // and the call with count 10 calibrates.
            if (count++ < 10)
            {
                pressure = pressure + NISTPressure / 10;
                Test_Status = "NIST Adjust All Pressure Offsets Running " + String.Format("Averaging Pres Reading {0}", 10 - count);
            }
            else
            {
                result = Cals("cbpo", "cnpo", "cspo", "capo");
                JalvivexPump.iJalvivex.UploadInstConfig();
                if (result)
                    Finish_Passed(String.Format("Adjust All Pressure Offsets Completed  {0:f2}bar", pressure));
                else
                    Finish_Failed("Adjust All Pressure Offsets failed on one or more zones");
                // Returns true after finishing even on failure, so TestTick advances to step 7 and
                // closes the valve.
                result = true;
            }

            return result;
        }

        int iPressureMillibar;

        double minutesElapsed;
        /// <summary>
        /// Appends a point at the current minutesElapsed and drops the oldest once more than 15 are
        /// held, keeping a 15-point window.
        /// </summary>
        private void Remember(ZedGraph.PointPairList ppl, double pressure)
        {
            ppl.Add(minutesElapsed, pressure);
            if (ppl.Count > 15)
            {
                ppl.RemoveAt(0);
            }
        }

        public override void TestTick()
        {
            // Checked on every tick before any step runs; a disconnect fails the test and sets
            // Step to 0, which matches no step.
            if (JalvivexPump.Connected == false)
            {
                Finish_Failed(TestName + " Instrument disconnected.");
                Step = 0;
                return;
            }

            if (Step == 1)
            {
                Test_Status = TestName + " - Chiller OFF";
                JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("doff"), true);
                TotalTime.Restart();
                Step = 2;
                return;
            }

            if (Step == 2)
            {
                Test_Status = TestName + " - Wait for Chiller Temp > 15C";
                if (JalvivexPump.iJalvivex.DeviceStatus.ChillerTempActual > 15.0)
                {
                    Step = 3;
                }
                return;
            }

            if (Step == 3)
            {
                Test_Status = TestName + " - Opening CO2 Supply";
                Cmds("von");
                Step = 4;
                return;
            }

            if (Step == 4)
            {
                Test_Status = TestName + " - Valve On";
                Cmds("von");
                // Restarting the timer here makes the stability timeout count from the valve
                // opening, not from the chiller wait.
                TotalTime.Restart();
                Step = 5;
                return;
            }

            if (Step == 5)
            {
                Test_Status = TestName + " - waiting for pressure stability";

                minutesElapsed = TotalTime.MinutesElapsed;
                Remember(BoosterPres, JalvivexPump.iJalvivex.DeviceStatus.BoosterPres);
                Remember(SupplyPres, JalvivexPump.iJalvivex.DeviceStatus.CO2SupplyPressure);
                Remember(OutletPres, JalvivexPump.iJalvivex.DeviceStatus.NozzlePresActual);
                Remember(ExtPres, NISTPressure);

                // The timeout is tested before stability, so a window that becomes flat on the
                // timeout tick still fails.
                if (minutesElapsed > MaxWaitTime)
                {
                    Test_Status = TestName + " - Timeout while waiting for pressure stability";
                    Finish_Failed("Timeout while waiting for pressure stability");
                    return;
                }

                // Supply pressure uses a fixed slope limit of 1.0, while the other three use the
                // configured limit. Each slope is double.MaxValue until its window holds 15
                // points, so at least 15 step-5 ticks pass before step 6.
                if ((Math.Abs(RegressSlope(BoosterPres)) < StabilityLimit_bar_per_m) &&
                     (Math.Abs(RegressSlope(SupplyPres)) < 1.0) &&
                     (Math.Abs(RegressSlope(OutletPres)) < StabilityLimit_bar_per_m) &&
                     (Math.Abs(RegressSlope(ExtPres)) < StabilityLimit_bar_per_m))
                {
                    Step = 6;
                }
                // Clearing the average on every step-5 tick means Calibrate starts from zero
                // samples when step 6 begins.
                count = 0;
                pressure = 0.0;
                return;
            }

            // No return follows, so when Calibrate returns true, step 7 also runs in the same tick
            // and sends voff.
            if ((Step == 6) && (Calibrate() == true))
            {
                Step = 7;
            }

            if (Step == 7)
            {
                Cmds("voff");
            }
        }

        /// <summary>
        /// Least-squares slope of Y against X: m = (ΣXY − ΣXΣY/N) / (ΣXX − (ΣX)²/N). For
        /// (0,1),(1,3),(2,5): ΣX=3, ΣY=9, ΣXY=13, ΣXX=5, N=3, so m = (13−9)/(5−3) = 2. With X in
        /// minutes, the result is pressure change per minute.
        /// </summary>
        static double RegressSlope(ZedGraph.PointPairList pplst)
        {
            double m;
            double SumX = 0;
            double SumY = 0;
            double SumXY = 0;
            double SumXX = 0;
            double N = 0;

            // Returning double.MaxValue for a short list makes every stability comparison fail
            // until the window is full.
            if (pplst.Count < 15)
                return double.MaxValue;

            foreach (ZedGraph.PointPair pp in pplst)
            {
                SumX = SumX + pp.X;
                SumY = SumY + pp.Y;
                SumXY = SumXY + (pp.X * pp.Y);
                SumXX = SumXX + (pp.X * pp.X);
                N = N + 1.0;
            }

            m = (SumXY - SumX * SumY / N) / (SumXX - SumX * SumX / N);
            return m;
        }

    }
}
