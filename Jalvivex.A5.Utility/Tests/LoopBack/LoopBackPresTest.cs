/*
 * Runs a timed pressure hold on the Jalvivex device and decides pass or fail, driven one tick at a
 * time as a state machine. Start resets Step to 1. Each TestTick then sends the start-up commands
 * once, waits for DeviceStatus.Ready, and waits for the chiller and nozzle temperatures to level
 * off. Finally it requires Ready to stay true for ReadyDuration. Temperature samples go into two
 * 15-point windows, and RegressSlope computes their least-squares slopes. On each phase change and
 * on the pass, a red label with motor position and booster rpm setpoint is pinned to PresGraph.
 * Going past TotalTimeLimit fails the run through Abort, which also sends dsby.
 */
using System;
using System.Linq;
using Jalvivex.A5.Driver;
using ZedGraph;

namespace Jalvivex.A5.Utility.Tests.LoopBack
{
    public class LoopBackPresTest : Test
    {
        /// <summary>
        /// Current phase of TestTick: 1 sends the start commands, 2 waits for Ready, 3 waits for
        /// thermal settling, and 4 holds Ready for ReadyDuration.
        /// </summary>
        int Step;
        /// <summary>
        /// Both setpoints are multiplied by 1000 when sent, so a BPRPres of 1.5 goes out as "ppim
        /// 1500".
        /// </summary>
        public double BoosterPres;
        public double BPRPres;
        public ZedGraphControl PresGraph;
        /// <summary>
        /// All three limits are compared with MinutesElapsed, so they are in minutes. The whole run
        /// fails after 30, step 3 moves on after 15 even without settling, and a pass needs more
        /// than 15 of unbroken Ready in step 4.
        /// </summary>
        public double TotalTimeLimit = 30;
        public double TempEquibLimit = 15;
        public double ReadyDuration = 15;
        /// <summary>
        /// Sliding windows of the newest (minutes, temperature) samples, with one sample added per
        /// tick from step 2 on.
        /// </summary>
        private PointPairList ChillerTemp = new PointPairList();
        private PointPairList NozzleTemp = new PointPairList();

        public LoopBackPresTest(Devices.AgilentDevice xAgilentPump, Devices.JalvivexDevice xJalvivexPump)
        {
            AgilentPump = xAgilentPump;
            JalvivexPump = xJalvivexPump;
            this.Test_Status = this.TestName + " - Running";
            this.TestName = "LoopBack Test";
        }

        public override void Start()
        {
            // Step is set before base.Start so that the first tick of a new run sends the start
            // commands again.
            Step = 1;
            base.Start();
        }

        public override void Abort()
        {
            // Sends dsby to the device before recording the failure, so a timeout also leaves the
            // device with that command.
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("dsby"), true);
            this.Finish_Failed("Stopped");
        }

        public virtual void BeginPumpUp()
        {
            // Sends the fixed command sequence, then the ppim and bpim setpoints, each followed by
            // ppon or bpon. For example, BoosterPres 2 produces "bpim 2000,,0".
            this.Test_Status = this.TestName + " - Running.  Press Abort to end.";
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("von"), true); 
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("chon"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("nzim 60000"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("nzon"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(String.Format("ppim {0}", (1000 * BPRPres))), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("ppon"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(String.Format("bpim {0},,0", (1000 * BoosterPres))), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("bpon"), true);
        }

        public override void TestTick()
        {
            //Begin Test - start pump
            if (Step == 1)
            {
                // This runs once per run: the commands are sent, ReadyTime is restarted, and
                // labels from any earlier run are cleared from the graph.
                BeginPumpUp();
                this.ReadyTime.Restart();
                PresGraph.GraphPane.GraphObjList.Clear();
                Step = 2;
            }
            else
            {
                // X is total elapsed minutes and Y is the live temperature, so RegressSlope
                // returns degrees per minute.
                ChillerTemp.Add(TotalTime.MinutesElapsed, JalvivexPump.iJalvivex.DeviceStatus.ChillerTempActual);
                NozzleTemp.Add(TotalTime.MinutesElapsed, JalvivexPump.iJalvivex.DeviceStatus.NozzleTempActual);

                // Trimming from the front keeps the newest 15 samples, which matches the 15-point
                // minimum in RegressSlope.
                while (ChillerTemp.Count > 15)
                {
                    ChillerTemp.RemoveAt(0);
                }
                while (NozzleTemp.Count > 15)
                {
                    NozzleTemp.RemoveAt(0);
                }
            }

            //Abort Check
            if (this.TotalTime.MinutesElapsed > this.TotalTimeLimit)
            {
                // The check comes after sampling, so a tick that times out still records its
                // samples.
                this.Abort();
                this.Finish_Failed("Test exceeded total allowed duration");
                return;
            }

            
            //Wait for ready message before checking temps
            if (Step == 2)
            {
                if (JalvivexPump.iJalvivex.DeviceStatus.Ready == true)
                {
                    // This is entered on the first tick that sees Ready, and EquibTime starts
                    // timing the settling window from here.
                    Step = 3;
                    this.EquibTime.Start();

                    double PresActual = JalvivexPump.iJalvivex.DeviceStatus.NozzlePresActual;
                    // The label's X is the X of the last point on curve 1, so CurveList must hold
                    // at least two curves and curve 1 at least one point, or the indexing throws.
                    // Its Y is the current nozzle pressure.
                    double LastValue = this.PresGraph.GraphPane.CurveList[1].Points[this.PresGraph.GraphPane.CurveList[1].Points.Count - 1].X;
                    double MotorActual = JalvivexPump.iJalvivex.DeviceStatus.MotorPosActual;
                    double BoosterActual = JalvivexPump.iJalvivex.DeviceStatus.BoosterRpmSetpt;
                    // The text is motor position then booster rpm setpoint, drawn red, rotated 90
                    // degrees and anchored at its bottom-left on that point.
                    TextObj myText = new TextObj(String.Format("{0} {1}", MotorActual, BoosterActual), LastValue, PresActual);
                    myText.FontSpec.FontColor = System.Drawing.Color.Red;
                    myText.Location.AlignH = AlignH.Left;
                    myText.Location.AlignV = AlignV.Bottom;
                    myText.FontSpec.Angle = 90;
                    this.PresGraph.GraphPane.GraphObjList.Add(myText);
                }
                else
                {
                    //reset the ready status timer while the device is not ready
                    this.ReadyTime.Restart();
                }

                this.Test_Status = this.TestName + String.Format(" - Running. Elapsed:{0:f2} - waiting for ready. ", this.TotalTime.MinutesElapsed);
            }
            else if (Step == 3)
            {
                // Settling needs both slopes below 0.1 per minute in magnitude. For example,
                // chiller 0.05 and nozzle -0.08 pass. Until a window has 15 samples, RegressSlope
                // returns double.MaxValue, so this branch cannot fire earlier.
                this.ReadyTime.Start();
                //Wait for temperature waveforms to settle 
                if ((Math.Abs(this.RegressSlope(ChillerTemp)) < 0.1) && ((Math.Abs(this.RegressSlope(NozzleTemp)) < 0.1)))
                {
                    Step = 4;

                    double PresActual = JalvivexPump.iJalvivex.DeviceStatus.NozzlePresActual;
                    double LastValue = this.PresGraph.GraphPane.CurveList[1].Points[this.PresGraph.GraphPane.CurveList[1].Points.Count - 1].X;
                    double MotorActual = JalvivexPump.iJalvivex.DeviceStatus.MotorPosActual;
                    double BoosterActual = JalvivexPump.iJalvivex.DeviceStatus.BoosterRpmSetpt;
                    TextObj myText = new TextObj(String.Format("{0} {1}", MotorActual, BoosterActual), LastValue, PresActual);
                    myText.FontSpec.FontColor = System.Drawing.Color.Red;
                    myText.Location.AlignH = AlignH.Left;
                    myText.Location.AlignV = AlignV.Bottom;
                    myText.FontSpec.Angle = 90;
                    this.PresGraph.GraphPane.GraphObjList.Add(myText);
                }

                // Fallback: after TempEquibLimit minutes in step 3, step 4 begins even if the
                // temperatures never level off.
                if (this.EquibTime.MinutesElapsed > this.TempEquibLimit)
                {
                    Step = 4;

                    double PresActual = JalvivexPump.iJalvivex.DeviceStatus.NozzlePresActual;
                    double LastValue = this.PresGraph.GraphPane.CurveList[1].Points[this.PresGraph.GraphPane.CurveList[1].Points.Count - 1].X;
                    double MotorActual = JalvivexPump.iJalvivex.DeviceStatus.MotorPosActual;
                    double BoosterActual = JalvivexPump.iJalvivex.DeviceStatus.BoosterRpmSetpt;
                    TextObj myText = new TextObj(String.Format("{0} {1}", MotorActual, BoosterActual), LastValue, PresActual);
                    myText.FontSpec.FontColor = System.Drawing.Color.Red;
                    myText.Location.AlignH = AlignH.Left;
                    myText.Location.AlignV = AlignV.Bottom;
                    myText.FontSpec.Angle = 90;
                    this.PresGraph.GraphPane.GraphObjList.Add(myText);
                }
                this.Test_Status = this.TestName + String.Format(" - Running. Elapsed:{0:f2} - waiting for thermal equilibration.", this.TotalTime.MinutesElapsed);
            }
            else if (Step == 4)
            {
                if (JalvivexPump.iJalvivex.DeviceStatus.Ready == true)
                {
                    // Passing needs Ready to have held for more than ReadyDuration, because any
                    // step-4 tick with Ready false restarts ReadyTime.
                    if (this.ReadyTime.MinutesElapsed > this.ReadyDuration)
                    {
                        double PresActual = JalvivexPump.iJalvivex.DeviceStatus.NozzlePresActual;
                        double LastValue = this.PresGraph.GraphPane.CurveList[1].Points[this.PresGraph.GraphPane.CurveList[1].Points.Count - 1].X;
                        double MotorActual = JalvivexPump.iJalvivex.DeviceStatus.MotorPosActual;
                        double BoosterActual = JalvivexPump.iJalvivex.DeviceStatus.BoosterRpmSetpt;
                        TextObj myText = new TextObj(String.Format("{0} {1}", MotorActual, BoosterActual), LastValue, PresActual);
                        myText.FontSpec.FontColor = System.Drawing.Color.Red;
                        myText.Location.AlignH = AlignH.Left;
                        myText.Location.AlignV = AlignV.Bottom;
                        myText.FontSpec.Angle = 90;
                        this.PresGraph.GraphPane.GraphObjList.Add(myText);

                        // Records the pass, sends dsby, and returns so the status line below is
                        // not rewritten.
                        this.Finish_Passed();
                        JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("dsby"), true);
                        return;
                    }
                }
                else
                {
                    //reset the ready status timer while the device is not ready
                    this.ReadyTime.Restart();
                }

                this.Test_Status = this.TestName + String.Format(" - Running. Elapsed:{0:f2} - ReadyTime: {1:f2} Min.", this.TotalTime.MinutesElapsed, this.ReadyTime.MinutesElapsed);
            }        
        }

        //Determine the slope of the regressed line,
        private double RegressSlope(PointPairList pplst)
        {
            double Slope;
            double SumX = 0;
            double SumY = 0;
            double SumXY = 0;
            double SumXSq = 0;
            double N = 0;
            // Fewer than 15 points returns double.MaxValue, which never passes the < 0.1 test in
            // step 3.
            if (pplst.Count < 15)
            {
                return double.MaxValue;
            }

            else
            {
                foreach (PointPair pp in pplst)
                {
                    SumX += pp.X;
                    SumY += pp.Y;
                    SumXY += pp.X * pp.Y;
                    SumXSq += pp.X * pp.X;
                    N++;
                }

                // Least-squares slope (ΣXY − ΣXΣY/N) / (ΣX² − (ΣX)²/N). For example, (0,1), (1,3),
                // (2,5) gives (13 − 9) / (5 − 3) = 2. If all X are equal, the denominator is zero
                // and the result is infinite or NaN, and either fails the < 0.1 test.
                Slope = (SumXY - SumX * SumY / N) / (SumXSq - SumX * SumX / N);

                return Slope;
            }
        }
    }                                             
}
