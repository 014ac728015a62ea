using System;
using Jalvivex.A5.Utility.Devices;

namespace Jalvivex.A5.Utility.Tests.Calibration.Offset
{
	public delegate void RefCalComplete_delegate();

	/// <summary>
	/// Offset calibration: turns the chiller off, waits for it to warm past 15 C, opens the valve,
	/// waits for stable BPR and reference readings, then averages 10 BPR readings and sends them as
	/// the offset.
	/// </summary>
	public class RefCalOffset : Test
	{
		ZedGraph.PointPairList RefPres;
		ZedGraph.PointPairList BPRPres;
		double MaxWaitTime;
		double StabilityLimit_bar_per_m;
		double pressure = 0;
		int count;

		int Step = 1;

		int iPressureMillibar;


		RefCalComplete_delegate complete;
		double minutesElapsed = 0;

		/// <summary>
		/// Reference pressure offset
		/// </summary>
		/// <param name="xJalvivexPump"></param>
		/// <param name="stabilityPressure"></param>
		/// <param name="stabilityTime"></param>
		/// <param name="_complete">delegate that gets call when test done.</param>
		public RefCalOffset(JalvivexDevice xJalvivexPump,  double stabilityPressure, double stabilityTime, RefCalComplete_delegate _complete)
		{
			JalvivexPump = xJalvivexPump;
			BPRPres = new ZedGraph.PointPairList();
			RefPres = new ZedGraph.PointPairList();
			MaxWaitTime = stabilityTime;
			StabilityLimit_bar_per_m = stabilityPressure;
			TestName = "RefCalOffset";

			Test_Status = "Calibrate Reference Offset Running";
			Step = 1;
			pressure = 0;
			complete += _complete;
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
		//property
		private double BPRPressure
		{
			get
			{
				return JalvivexPump.iJalvivex.DeviceStatus.NozzlePresActual;
			}
		}
		private double RefPressure
		{
			get
			{
				return JalvivexPump.iJalvivex.DeviceStatus.RefPres;
			}
		}

		private bool Cal(string cmd)
		{
			bool result = false;
			string sResponse = "";
			JalvivexPump.iJalvivex.SubmitQuery(new Driver.TextCommand(cmd + " " + string.Format("{0}", iPressureMillibar)), ref sResponse);

			if (!sResponse.Contains("OK"))
			{

				Finish_Failed(TestName + sResponse);

			}
			else
			{ result = true;}
			return result;
		}

		private bool Cals(params string[] cals)
		{
			 // Average of the summed readings in millibar. count is 10 here, because Calibrate
			 // only calls this once count has reached 10.
			 iPressureMillibar = (int)(1000 * pressure / count);
			bool result = false;

			foreach (string x in cals)
			{
				result = Cal(x);
				if (!result)
				{
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Calibrate ref pressure offset sensors
		/// used by derived classes
		/// </summary>
		/// <returns>true if calibration successful</returns>
		public virtual bool Calibrate()
		{
			// average 10 sensor readings for accuracy
			bool bSuccessful = false;
			// Takes one reading per tick, so the first 10 ticks in step 6 only add up readings and
			// the calibration is sent on the 11th.
			if (count < 10)
			{
				count++;               
				pressure += BPRPressure;
				Test_Status = "Adjust Reference Pressure Offset Running " + string.Format("Averaging Pres Reading {0}", 10 - count);
			}
			else
			{

					// A rejected offset has already failed the test in Cal, so it is not reported
					// as completed.
					bSuccessful = Cals("crpo");
					JalvivexPump.iJalvivex.UploadInstConfig();
					if (bSuccessful) Test_Status = "Reference Pressure Offset Completed";
		

			}
			return bSuccessful;
		}
		private void Remember(ZedGraph.PointPairList ppl, double pressure)
		{
			ppl.Add(minutesElapsed, pressure);
			if (ppl.Count > 15)
			{
				ppl.RemoveAt(0);
			}
		}

		/// <summary>
		/// what to do while testing
		/// </summary>
		public override void TestTick()
		{
			if (!JalvivexPump.Connected)
			{
				Finish_Failed(TestName + " Instrument disconnected.");
				Step = 0;
				return;
			}

			// old basic 'switch' - turn off the chiller and wait for temp to drop
			if (Step == 1)
			{
				Test_Status = TestName + " - Chiller OFF";
				Cmds("doff");
				// Restarted here and again in step 4, so MaxWaitTime in step 5 is measured from
				// when the valve opens.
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

			// generate Co2 so we can read the ref sensor
			if (Step == 3)
			{
				Test_Status = TestName + " - Opening CO2 Supply";
				Cmds("von");
				Step = 4;
				return;
			}

			// valve on
			if (Step == 4)
			{
				Test_Status = TestName + " - Valve On";
				Cmds("von");
				TotalTime.Restart();
				Step = 5;
				return;
			}

			// wait for stable sensor readings
			if (Step == 5)
			{
				Test_Status = TestName + " - waiting for pressure stability";
				minutesElapsed = TotalTime.MinutesElapsed;

				Remember(BPRPres, BPRPressure);
				Remember(RefPres, RefPressure);


				// MaxWaitTime covers the whole stability wait. Stability cannot pass until 15
				// readings are in the window.
				if (minutesElapsed > MaxWaitTime)
				{
					Test_Status = TestName + " - Timeout while waiting for pressure stability";
					Finish_Failed("Timeout while waiting for pressure stability");
					return;
				}

				if (
					 (Math.Abs(this.RegressSlope(BPRPres)) < StabilityLimit_bar_per_m) &&
					 (Math.Abs(this.RegressSlope(RefPres)) < StabilityLimit_bar_per_m )
					)
				{
					Step = 6;
				}


				return;
			}

			if (Step == 6)
			{

				 // There is no return after steps 6 and 7, so step 7 runs in the same tick that
				 // Calibrate succeeds.
				 if (Calibrate())
				 {
					 Step = 7;
				 }
			}

			if (Step == 7)
			{
				Cmds("voff");
				// Finish_Passed runs before complete, the reverse of the order in the span test.
				Finish_Passed();
				complete();
			}
		}

		/// <summary>
		/// Regression to find trend  - used for stability indicator
		/// </summary>
		/// <param name="pplst">list of time/pressure readings</param>
		/// <returns>rate of change in bar per minute</returns>
		private  double RegressSlope(ZedGraph.PointPairList pplst)
		{
			double dRsult ;
			double n = 0.0;
			double sumxy = 0.0;
			double sumx = 0.0;
			double sumy=0.0;
			double sumxsq =0.0;

			if (pplst.Count < 15)
			{
				return Double.MaxValue;
			}
			
			foreach (ZedGraph.PointPair pp in pplst)
			{
				sumx += pp.X;
				sumy += pp.Y;
				sumxy +=  pp.X * pp.Y;
				sumxsq += (pp.X * pp.X);
				n++;
			}
			dRsult = (sumxy - (sumx * sumy / n)) / (sumxsq - (sumx * sumx / n));
			return dRsult;

		}

	}
}
