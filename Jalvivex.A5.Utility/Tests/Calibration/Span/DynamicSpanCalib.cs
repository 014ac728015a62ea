/*
 * Runs a span calibration as a step machine that TestTick advances one stage per call. After
 * checking the Agilent pump's connection and range, it pumps up, waits for ready, sets the rpm
 * limit, and samples three pressures until all their regression slopes fall below
 * StabilityLimit_bar_per_m. Once booster pressure is 180 or more, it sends the mean of the last
 * five Agilent pressures with "cbps", uploads the config and monitors for five minutes before
 * passing. Step, TotalTime and the pressure lists carry state between ticks.
 */
using System;
using Jalvivex.A5.Driver;
using Jalvivex.A5.Utility.Devices;
using System.Linq;
using Jalvivex.Utilities.IO_Utilities;

using A5 = Jalvivex.A5.Driver;
using System.Threading;
using ZedGraph;

namespace Jalvivex.A5.Utility.Tests.Calibration.Span
{
    public class DynamicSpanCalib : Test
    {
        /// <summary>
        /// Current stage, 1 to 7; Start sets it to 1, and any other value skips every stage and
        /// reaches the final status line.
        /// </summary>
        int Step;
        public double TotalTimeLimit = 10;
        public double ReadyDuration = 2;
        public double BoosterPres;
        public double BPRPres;
        public int RpmLimit;
        /// <summary>
        /// Largest absolute slope, in pressure per minute of TotalTime, that each of the three
        /// lists must stay under for the pressures to count as stable.
        /// </summary>
        public double StabilityLimit_bar_per_m = .02;

        /// <summary>
        /// Rolling windows of (minutes elapsed, pressure) samples, each capped at 15 points during
        /// step 5.
        /// </summary>
        PointPairList BoosterPresList = new PointPairList();
        PointPairList AgilentPresList = new PointPairList();
        PointPairList OutletPresList = new PointPairList();

        public DynamicSpanCalib(AgilentDevice xAgilentPump, JalvivexDevice xJalvivexPump)
        {
            AgilentPump = xAgilentPump;
            JalvivexPump = xJalvivexPump;
            Test_Status = TestName + " - Running";
            TestName = "Dynamic Span Calib Test";
        }

        public override void Start()
        {
            Step = 1;
            base.Start();
            TotalTime.Start();
        }
        public override void Abort()
        {
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("srpm ,6000"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("dsby"), true);
            Finish_Failed("Stopped");
        }

        /// <summary>
        /// Pressure setpoints are sent scaled by 1000, so BoosterPres 200 is sent as "bpim
        /// 200000,,0" and BPRPres 150 as "ppim 150000".
        /// </summary>
        public virtual void BeginPumpUp()
        {
            Test_Status = TestName + " - Running.  Press Abort to end.";
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("von"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("chon"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("nzim 60000"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("nzon"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("ppim " + (1000.0 * BPRPres).ToString()), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("ppon"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("bpim " + (1000.0 * BoosterPres).ToString() + ",,0"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("bpon"), true);
        }

        public override void TestTick()
        {

            // The connection and range checks run on every tick, so losing the Agilent connection
            // or a range mismatch fails the test at any step. The ranges must pair up: SL600bar
            // needs RefRange400 off, and a non-SL pump needs it on.
            if (!AgilentPump.Connected)
            {
                Finish_Failed("Agilent Pump not connected");
                return;
            }

            if (AgilentPump.SL600bar && JalvivexPump.iJalvivex.DeviceConfig.RefRange400)
            {
                Finish_Failed("Incompatible Pump Ranges.  Fusion A5 set to 400b; SL is 600b");
                return;
            }
            if (!AgilentPump.SL600bar && !JalvivexPump.iJalvivex.DeviceConfig.RefRange400)
            {
                Finish_Failed("Incompatible Pump Ranges.  Fusion A5 set to 600b; non-SL is 400b");
                return;
            }

            if (Step == 1)
            {
                BeginPumpUp();
                Step = 2;
                return;
            }

            //check for total duration exceeded
            if (TotalTime.MinutesElapsed > TotalTimeLimit)
            {
                // Step 1 returns before this check, so the limit applies from step 2 onward; in
                // step 7 it measures from the restart made at calibration.
                Abort();
                Finish_Failed("Test exceeded total allowed duration");
                return;
            }

            if (Step == 2) //main wait for pump to be ready state
            {
                if (JalvivexPump.iJalvivex.DeviceStatus.Ready)
                {
                    Step = 3;
                }

                Test_Status = TestName + (String.Format(" - Running. Elapsed:{0:f2}" + " - waiting for ready. ", TotalTime.MinutesElapsed));
                return;
            }

            // Steps 3 and 4 do not return, so one tick restarts ReadyTime, sends the rpm limit and
            // falls into the first step 5 sample.
            if (Step == 3) //start ready time clock
            {
                Step = 4;
                ReadyTime.Restart();
            }


            if (Step == 4) //stop at rpm
            {
                Step = 5;
                JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(String.Format("srpm ,{0}", RpmLimit)), true);
            }


            if (Step == 5) //wait for pressure to stabilize (for high flow)
            {
                Test_Status = TestName + " - waiting for pressure stability at flow limits";
                BoosterPresList.Add(TotalTime.MinutesElapsed, JalvivexPump.iJalvivex.DeviceStatus.BoosterPres);
                AgilentPresList.Add(TotalTime.MinutesElapsed, AgilentPump.ReadAgilentPumpPressure());
                OutletPresList.Add(TotalTime.MinutesElapsed, JalvivexPump.iJalvivex.DeviceStatus.NozzlePresActual);

                // Dropping the oldest point keeps the last 15 samples, which is exactly the count
                // RegressSlope needs before it returns a real slope.
                if (BoosterPresList.Count > 15)
                {    //max size
                    BoosterPresList.RemoveAt(0);
                }
                if (AgilentPresList.Count > 15)
                {    //max size
                    AgilentPresList.RemoveAt(0);
                }
                if (OutletPresList.Count > 15)
                {    //max size
                    OutletPresList.RemoveAt(0);
                }

                if (TotalTime.MinutesElapsed > TotalTimeLimit)
                {
                    Test_Status = TestName + " - Timeout while waiting for pressure stability";
                    Finish_Failed("Timeout while waiting for pressure stability");
                    return;
                }

                // Until a list holds 15 samples RegressSlope returns double.MaxValue, so stability
                // needs at least 15 ticks in step 5 with all three slopes below the limit at the
                // same time.
                if (Math.Abs(RegressSlope(BoosterPresList)) < StabilityLimit_bar_per_m && Math.Abs(RegressSlope(AgilentPresList)) < StabilityLimit_bar_per_m && Math.Abs(RegressSlope(OutletPresList)) < StabilityLimit_bar_per_m)
                {
                    Step = 6;
                }

                return;
            }

            if (Step == 6) //calib the bpr
            {
                // Stays in step 6, returning each tick, until booster pressure reaches 180.
                if (JalvivexPump.iJalvivex.DeviceStatus.BoosterPres >= 180)
                {
                    if (AgilentPump.Connected)
                    {
                        string sResponse = "";
                        // Keeps only the 5 newest Agilent samples for the average; a mean of
                        // 250.25 is sent as "cbps 250250", truncated to int after scaling.
                        while (AgilentPresList.Count > 5)
                            AgilentPresList.RemoveAt(0);
                        JalvivexPump.iJalvivex.SubmitQuery(new TextCommand("cbps " + ((int)(1000 * RegressMean(AgilentPresList))).ToString()), ref sResponse);
                        // The rpm and booster commands are resent before the reply is checked, so
                        // they go out even if the calibration reply fails.
                        JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("srpm ,6000"), true); 
                        JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("bpim " + (1000.0 * BoosterPres).ToString() + ",,0"), true);							   
                        if (!sResponse.Contains("OK"))
                        {
                            Finish_Failed(TestName + sResponse);
                            return;
                        }

                        JalvivexPump.iJalvivex.UploadInstConfig();
                    }
                    Step = 7;
                    TotalTime.Restart();
                }
                return;
            }

            if (Step == 7) //monitor until timeout
            {
                if (TotalTime.MinutesElapsed > 5)
                {
                    JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("dsby"), true);
                    Finish_Passed();
                    return;
                }

                Test_Status = TestName + (String.Format(" - Monitoring. Elapsed:{0:f2}", TotalTime.MinutesElapsed));
                return;
            }

            // Reached only when Step is outside 1 to 7, since every stage either returns or falls
            // through into step 5, which returns.
            Test_Status = TestName + String.Format(" - Running. Elapsed:{0:f2} - ReadyTime: {1:f2} Min.", TotalTime.MinutesElapsed, ReadyTime.MinutesElapsed);
        }

        /// <summary>
        /// Least-squares slope m = (Σxy − ΣxΣy/n) / (Σx² − (Σx)²/n); for samples rising exactly
        /// 0.01 per minute it returns 0.01, below the default 0.02 limit.
        /// </summary>
        double RegressSlope(PointPairList pplst)
        {
            double m;
            double sumY = 0;
            double sumX = 0;
            double sumXY = 0;
            double sumX2 = 0;
            double Count = 0;

            // Fewer than 15 points gives double.MaxValue, so a partly filled window never counts
            // as stable.
            if (pplst.Count < 15)
                return double.MaxValue;

            foreach (PointPair pp in pplst)
            {
                sumX += pp.X;
                sumY += pp.Y;
                sumXY += pp.X * pp.Y;
                sumX2 += pp.X * pp.X;
                Count++;
            }
            m = (sumXY - sumX * sumY / Count) / (sumX2 - sumX * sumX / Count);

            return m;
        }

        /// <summary>
        /// Plain average of the Y values; an empty list gives 0/0, which is NaN for doubles. Step 6
        /// calls it on five points.
        /// </summary>
        double RegressMean(PointPairList pplst)
        {
            double mean;
            double sumY = 0;
            double Count = 0;

            foreach (PointPair pp in pplst)
            {
                sumY += pp.Y;
                Count++;
            }
            mean = sumY / Count;

            return mean;
        }
    }
}
