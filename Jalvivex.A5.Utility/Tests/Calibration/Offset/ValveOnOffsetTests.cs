/*
 * Runs an offset calibration against an external reference pump. After range checks it switches
 * the chiller off, waits for it to warm, opens the CO2 valve and samples booster, supply and
 * outlet pressures each tick until their trends are flat. Calibrate then averages ten reference
 * readings and sends the mean with each offset command, adding the auxiliary command only when
 * that sensor is installed. It uploads the configuration, closes the valve and passes. Step
 * carries the state between ticks, and pressure and count carry the average across Calibrate
 * calls.
 */
using System;
using System.Linq;
using Jalvivex.A5.Utility.Devices;
using Jalvivex.A5.Driver;
using Jalvivex.A5.Driver.Commands;

namespace Jalvivex.A5.Utility.Tests.Calibration.Offset
{
    public class ValveOnOffsetTests : Test
    {
        /// <summary>
        /// Sum of reference readings, each already scaled by 1000 and truncated to int; divided by
        /// count when sent.
        /// </summary>
        private double pressure;
        /// <summary>
        /// Number of readings summed; neither it nor pressure is reset by this class, so both start
        /// at their default of zero.
        /// </summary>
        private int count;

        int Step;

        private ZedGraph.PointPairList BoosterPres = new ZedGraph.PointPairList();
        private ZedGraph.PointPairList SupplyPres = new ZedGraph.PointPairList();
        private ZedGraph.PointPairList OutletPres = new ZedGraph.PointPairList();
        /// <summary>
        /// Stability timeout in minutes. The constructor does not set it, so the caller must assign
        /// it; at its default of 0, any positive elapsed time in step 5 fails the test.
        /// </summary>
        public double MaxWaitTime;
        /// <summary>
        /// Limit on the absolute booster and outlet slopes, in the pressure-per-minute units
        /// produced by RegressSlope.
        /// </summary>
        public double StabilityLimit_bar_per_m = 0.02;


        public ValveOnOffsetTests(AgilentDevice xAgilentPump, JalvivexDevice xJalvivexPump)
        {
            AgilentPump = xAgilentPump;
            JalvivexPump = xJalvivexPump;
            TestName = "AdjustAllPressureOffsets";
            Test_Status = "Adjust All Pressure Offsets Running";
            Step = 1;
        }

        public override void Abort()
        {
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("voff"), true);
            Finish_Failed("Stopped");
        }

        /// <summary>
        /// Called once per tick in step 6; it returns false while averaging, so TestTick stays in
        /// step 6. Example: ten readings of 1.2345 each add (int)1234.5 = 1234, giving pressure
        /// 12340 and count 10, so each command is sent with 12340/10 = 1234.
        /// </summary>
        public virtual bool Calibrate()
        {
            if (count < 10)
            {
                pressure = pressure + (int)(AgilentPump.ReadAgilentPumpPressure() * 1000);
                count++;
                Test_Status = "Adjust All Pressure Offsets Running " + String.Format("Averaging Pres Reading {0}", 10 - count);
                return false;
            }

            string Response = "";
            // Each command is checked for "OK" before the next is sent; the first failure finishes
            // the test with the reply appended to the name and returns false, leaving Step at 6.
            JalvivexPump.iJalvivex.SubmitQuery(new TextCommand("crpo " + String.Format("{0}", pressure / count)), ref Response);
            if (!Response.Contains("OK"))
            {
                Finish_Failed(this.TestName + Response);
                return false;
            }

            JalvivexPump.iJalvivex.SubmitQuery(new TextCommand("cbpo " + String.Format("{0}", pressure / count)), ref Response);
            if (!Response.Contains("OK"))
            {
                Finish_Failed(this.TestName + Response);
                return false;
            }

            JalvivexPump.iJalvivex.SubmitQuery(new TextCommand("cnpo " + String.Format("{0}", pressure / count)), ref Response);
            if (!Response.Contains("OK"))
            {
                Finish_Failed(this.TestName + Response);
                return false;
            }

            JalvivexPump.iJalvivex.SubmitQuery(new TextCommand("cspo " + String.Format("{0}", pressure / count)), ref Response);
            if (!Response.Contains("OK"))
            {
                Finish_Failed(this.TestName + Response);
                return false;
            }

            // The auxiliary offset is sent only when the configuration reports the auxiliary
            // sensor; otherwise four commands are sent.
            if (JalvivexPump.iJalvivex.DeviceConfig.cInstalledOptions.AuxPresSensor)
            {
                JalvivexPump.iJalvivex.SubmitQuery(new TextCommand("capo " + String.Format("{0}", pressure / count)), ref Response);
                if (!Response.Contains("OK"))
                {
                    Finish_Failed(this.TestName + Response);
                    return false;
                }
            }

            // The upload follows only when every sent command was answered with OK.
            JalvivexPump.iJalvivex.UploadInstConfig();
            Test_Status = "Adjust All Pressure Offsets Completed";
            return true;
        }

        public override void TestTick()
        {
            // These checks run before the step logic on every tick. The reference pump's SL600bar
            // flag must be the opposite of RefRange400: a 600 bar reference needs the unit's 400
            // range off, and a non-600 reference needs it on.
            if (AgilentPump.Connected == false)
            {
                Finish_Failed("Agilent Pump not connected");
                return;
            }
            if ((AgilentPump.SL600bar) && (JalvivexPump.iJalvivex.DeviceConfig.RefRange400))
            {
                Finish_Failed( "Incompatible Pump Ranges.  Fusion A5 set to 400b; SL is 600b");
                return;
            }
            if ((AgilentPump.SL600bar == false) && (JalvivexPump.iJalvivex.DeviceConfig.RefRange400 == false))
            {
                Finish_Failed("Incompatible Pump Ranges.  Fusion A5 set to 600b; non-SL is 400b");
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
                // The chiller must report above 15.0 before the valve is opened; until then this
                // step repeats each tick.
                if( JalvivexPump.iJalvivex.DeviceStatus.ChillerTempActual > 15.0)
                {
                    Step = 3;
                }
                return;
            }

            if (Step == 3)
            {
                Test_Status = TestName + " - Opening CO2 Supply";
                // von is sent in both step 3 and step 4, one tick apart.
                JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("von"), true);
                Step = 4;
                return;
            }

            if (Step == 4)
            {
                Test_Status = TestName + " - Valve On";
                JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("von"), true);
                // Restarting the timer here makes MaxWaitTime count from the second von.
                TotalTime.Restart();
                Step = 5;
                return;
            }

            if (Step == 5)
            {
                Test_Status = TestName + " - waiting for pressure stability";
                
                // Each series gets a point at the current elapsed minutes; the trimming below
                // keeps at most the latest 15.
                BoosterPres.Add(TotalTime.MinutesElapsed, JalvivexPump.iJalvivex.DeviceStatus.BoosterPres);
                SupplyPres.Add(TotalTime.MinutesElapsed, JalvivexPump.iJalvivex.DeviceStatus.CO2SupplyPressure);
                OutletPres.Add(TotalTime.MinutesElapsed, JalvivexPump.iJalvivex.DeviceStatus.NozzlePresActual);
                if (BoosterPres.Count > 15)
                {
                    BoosterPres.RemoveAt(0);
                }
                if (SupplyPres.Count > 15)
                {
                    SupplyPres.RemoveAt(0);
                }
                if (OutletPres.Count > 15)
                {
                    OutletPres.RemoveAt(0);
                }

                // The timeout is checked before stability, so reaching stability on the timeout
                // tick still fails.
                if (TotalTime.MinutesElapsed > MaxWaitTime)
                {
                    Test_Status = TestName + " - Timeout while waiting for pressure stability";
                    Finish_Failed("Timeout while waiting for pressure stability");
                    return;
                }

                // The supply slope uses a fixed limit of 1.0, while booster and outlet use
                // StabilityLimit_bar_per_m. RegressSlope returns double.MaxValue until a series
                // has 15 points, so stability needs at least 15 step-5 ticks.
                if((Math.Abs(RegressSlope(BoosterPres)) < StabilityLimit_bar_per_m) &&
                     (Math.Abs(RegressSlope(SupplyPres)) < 1.0) &&
                     (Math.Abs(RegressSlope(OutletPres)) < StabilityLimit_bar_per_m) )
                {
                    Step = 6;
                }
                return;
            }

            // With no return, a true result from Calibrate lets step 7 run in the same tick.
            if ((Step == 6) && (Calibrate() == true))
            {
                Step = 7;
            }

            if (Step == 7)
            {
                JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("voff"), true);
                Finish_Passed();
            }
        }

        /// <summary>
        /// Least-squares slope m = (ΣXY − ΣXΣY/N) / (ΣXX − (ΣX)²/N), with X in elapsed minutes. For
        /// points (0,2),(1,2),(2,2) the numerator is 6 − 6 = 0 and m is 0, a flat trend. Lists
        /// under 15 points return double.MaxValue, so they never count as stable.
        /// </summary>
        static double RegressSlope(ZedGraph.PointPairList pplst)
        {
            double m;
            double SumX = 0;
            double SumY = 0;
            double SumXY = 0;
            double SumXX = 0;
            double N = 0;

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

            m = (SumXY - SumX * SumY / N ) / (SumXX - SumX*SumX/N );
            return m;
        }

    }
}
