/*
 * Steps the Jalvivex device through five pressure plateaus, Low, Med, High, Med and Low, and marks
 * the graph at the start and end of each, driven one tick at a time as a state machine. Start
 * resets Step to 1. TestTick first enforces TotalTimeLimit, then step 1 sends the full start-up
 * sequence at the Low setpoints. After that the steps alternate. An even step waits for
 * DeviceStatus.Ready once at least 0.1 minutes have passed, restarts StepTime and labels the
 * graph. The next odd step waits for StepTime to expire, labels again, restarts the timer and
 * sends the next setpoint pair. Finishing the fifth plateau passes the run and sends dsby.
 */
using System;
using System.Linq;
using Jalvivex.A5.Driver;
using ZedGraph;

namespace Jalvivex.A5.Utility.Tests.Nozzle
{
    public class NozzleTest : Test
    {
        /// <summary>
        /// Both are in minutes, going by the MinutesElapsed comparisons and the StepTime.Start
        /// argument. Five plateaus held for 5 minutes each take 25 of the 35 allowed, which leaves
        /// about 10 for the Ready waits.
        /// </summary>
        public double TotalTimeLimit = 35;
        public double StepDuration = 5;

        /// <summary>
        /// Phase of TestTick. Step 1 starts the device, even steps 2 to 10 wait for Ready at a new
        /// setpoint, and odd steps 3 to 11 hold that setpoint for StepDuration.
        /// </summary>
        int Step;
        /// <summary>
        /// Three setpoint pairs, each multiplied by 1000 when sent. For example, BPRPres_Med 2.5
        /// goes out as "ppim 2500" and BoosterPres_Med 3 as "bpim 3000,,0".
        /// </summary>
        public double BoosterPres_Low;
        public double BPRPres_Low;
        public double BoosterPres_Med;
        public double BPRPres_Med;
        public double BoosterPres_High;
        public double BPRPres_High;
        public ZedGraphControl PresGraph;

        public NozzleTest(Devices.AgilentDevice xAgilentPump,Devices.JalvivexDevice xJalvivexPump)
        {
            AgilentPump = xAgilentPump;
            JalvivexPump = xJalvivexPump;
            this.Test_Status = this.TestName + " - Running";
            this.TestName = "Nozzle Test";
        }

        public override void Start()
        {
            // Step is set before base.Start so that a new run begins with the start-up commands
            // again.
            Step = 1;
            base.Start();
        }

        public override void Abort()
        {
            // Sends dsby before recording the failure, so the timeout path in TestTick also sends
            // it.
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("dsby"), true);
            this.Finish_Failed("Stopped");
        }

        public virtual void BeginPumpUp()
        {
            // The full start-up sequence sends the fixed commands plus the Low pair, each setpoint
            // followed by ppon or bpon, so the first plateau is at Low.
            this.Test_Status = this.TestName + " - Running.  Press Abort to end.";
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("von"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("chon"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("nzim 60000"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("nzon"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(String.Format("ppim {0}", (1000 * BPRPres_Low))), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("ppon"), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(String.Format("bpim {0},,0", (1000 * BoosterPres_Low))), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("bpon"), true);
        }

        public void BeginPumpUpLow()
        {
            // Resends only the two setpoints and not ppon or bpon, so it depends on BeginPumpUp
            // having run earlier in the run. The Med and High versions below work the same way.
            this.Test_Status = this.TestName + " - Running.  Press Abort to end.";
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(String.Format("ppim {0}", (1000 * BPRPres_Low))), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(String.Format("bpim {0},,0", (1000 * BoosterPres_Low))), true);
        }

        public void BeginPumpUpMed()
        {
            this.Test_Status = this.TestName + " - Running.  Press Abort to end.";
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(String.Format("ppim {0}", (1000 * BPRPres_Med))), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(String.Format("bpim {0},,0", (1000 * BoosterPres_Med))), true);
        }

        public void BeginPumpUpHigh()
        {
            this.Test_Status = this.TestName + " - Running.  Press Abort to end.";
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(String.Format("ppim {0}", (1000 * BPRPres_High))), true);
            JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(String.Format("bpim {0},,0", (1000 * BoosterPres_High))), true);
        }

        /// <summary>
        /// Plateau order is Low (steps 2–3), Med (4–5), High (6–7), Med (8–9) and Low (10–11), with
        /// one label at the start and one at the end of each, ten in all.
        /// </summary>
        public override void TestTick()
        {
            //Abort Check
            if (this.TotalTime.MinutesElapsed > this.TotalTimeLimit)
            {
                // The check comes before any step work, so a tick past 35 minutes sends no
                // setpoints and fails the run instead.
                this.Abort();
                this.Finish_Failed("Test exceeded total allowed duration");
                return;
            }


            //Begin Test - start pump
            if (Step == 1)
            {
                // Sends the start commands and starts StepTime, so the 0.1-minute floor in step 2
                // counts from this tick.
                BeginPumpUp();
                StepTime.Start(this.StepDuration);
                // Removes labels left from an earlier run.
                PresGraph.GraphPane.GraphObjList.Clear();
                Step = 2;
            }
            else if (Step == 2)
            {
                // The wait ends only when Ready is true and more than 0.1 minutes (6 seconds) have
                // passed since the setpoints were sent. A Ready reading in those first seconds
                // does not end it.
                if ((JalvivexPump.iJalvivex.DeviceStatus.Ready == true) && (this.StepTime.MinutesElapsed > 0.1))
                {
                    // Restarting StepTime here makes the hold count from when Ready was seen, not
                    // from the setpoint change.
                    StepTime.Start(this.StepDuration);
                    Step = 3;

                    double PresActual = JalvivexPump.iJalvivex.DeviceStatus.NozzlePresActual;
                    // The label's X is the last point of curve 1, so CurveList must hold at least
                    // two curves and curve 1 at least one point, or this throws. Its Y is the
                    // current nozzle pressure.
                    double LastValue = this.PresGraph.GraphPane.CurveList[1].Points[this.PresGraph.GraphPane.CurveList[1].Points.Count - 1].X;
                    double MotorActual = JalvivexPump.iJalvivex.DeviceStatus.MotorPosActual;
                    double BoosterActual = JalvivexPump.iJalvivex.DeviceStatus.BoosterRpmSetpt;
                    // The text is motor position then booster rpm setpoint, drawn red, rotated 90
                    // degrees and anchored bottom-left on that point.
                    TextObj myText = new TextObj(String.Format("{0} {1}", MotorActual, BoosterActual), LastValue, PresActual);
                    myText.FontSpec.FontColor = System.Drawing.Color.Red;
                    myText.Location.AlignH = AlignH.Left;
                    myText.Location.AlignV = AlignV.Bottom;
                    myText.FontSpec.Angle = 90;
                    this.PresGraph.GraphPane.GraphObjList.Add(myText);
                }
            }
            else if (Step == 3)
            {
                // The Low hold ends when StepTime reports Expired. The end is labelled before the
                // setpoints change, so the label shows pressure at the old plateau.
                if (this.StepTime.Expired == true)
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

                    // The timer restarts before the new pair is sent, so the 0.1-minute floor in
                    // step 4 counts from this tick.
                    StepTime.Start(this.StepDuration);
                    // Low to Med.
                    BeginPumpUpMed();
                    Step = 4;
                }
            }
            else if (Step == 4)
            {
                // Same Ready wait as step 2, now at the Med setpoints.
                if ((JalvivexPump.iJalvivex.DeviceStatus.Ready == true) && (this.StepTime.MinutesElapsed > 0.1))
                {
                    StepTime.Start(this.StepDuration);
                    Step = 5;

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
            }
            else if (Step == 5)
            {
                // End of the first Med hold, labelled at Med pressure.
                if (this.StepTime.Expired == true)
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

                    StepTime.Start(this.StepDuration);
                    // Med to High, the top plateau.
                    BeginPumpUpHigh();
                    Step = 6;
                }
            }
            else if (Step == 6)
            {
                // Same Ready wait, now at the High setpoints.
                if ((JalvivexPump.iJalvivex.DeviceStatus.Ready == true) && (this.StepTime.MinutesElapsed > 0.1))
                {
                    StepTime.Start(this.StepDuration);
                    Step = 7;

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
            }
            else if (Step == 7)
            {
                // End of the High hold, labelled at High pressure.
                if (this.StepTime.Expired == true)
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

                    StepTime.Start(this.StepDuration);
                    // High back down to Med.
                    BeginPumpUpMed();
                    Step = 8;
                }
            }
            else if (Step == 8)
            {
                // Same Ready wait, at Med coming down from High.
                if ((JalvivexPump.iJalvivex.DeviceStatus.Ready == true) && (this.StepTime.MinutesElapsed > 0.1))
                {
                    StepTime.Start(this.StepDuration);
                    Step = 9;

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
            }
            else if (Step == 9)
            {

                // End of the second Med hold.
                if (this.StepTime.Expired == true)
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

                    StepTime.Start(this.StepDuration);
                    // Med back down to Low, the last plateau.
                    BeginPumpUpLow();
                    Step = 10;
                }
            }
            else if (Step == 10)
            {
                // Same Ready wait, at the final Low setpoints.
                if ((JalvivexPump.iJalvivex.DeviceStatus.Ready == true) && (this.StepTime.MinutesElapsed > 0.1))
                {
                    StepTime.Start(this.StepDuration);
                    Step = 11;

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
            }
            else if (Step == 11)
            {
                // End of the final Low hold, which also ends the run.
                if (this.StepTime.Expired == true)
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

                    // Records the pass first, then sends dsby to the device.
                    this.Finish_Passed();
                    JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("dsby"), true);
                }
            }        
        }

        /// //Determine the slope of the regressed line,
        private double RegressSlope(PointPairList pplst)
        {
            double Slope;
            double SumX = 0;
            double SumY = 0;
            double SumXY = 0;
            double SumXSq = 0;
            double N = 0;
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

                Slope = (SumXY - SumX * SumY / N) / (SumXSq - SumX * SumX / N);

                return Slope;
            }
        }
    }                                             

}
