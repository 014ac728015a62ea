/*
 * Runs a reference pressure span calibration as a tick-driven state machine. TestTick, called
 * repeatedly after Start, moves Step through a first booster pump-up, up to three pump-up and
 * decay cycles, a settling wait, a stability check and the span command. Each tick refreshes
 * minutesElapsed from TotalTime, and the timing helpers compare it against the marks
 * minutesPumpUpStart and minutesDecayStart. Readings from three sensors are kept in rolling
 * 15-point windows whose regression slopes decide stability. Most failure paths put the instrument
 * in standby before Finish_Failed, and success calls the complete delegate and then Finish_Passed.
 */
using System;
using Jalvivex.A5.Utility.Devices;
using Jalvivex.A5.Driver;
using Jalvivex.A5.Utility.Tests.Calibration.Span;

namespace Jalvivex.A5.Utility.Tests.Calibration.Span
{
	/// <summary>
	/// Invoked by Calibrate only after the crps command returns OK, just before Finish_Passed.
	/// </summary>
	public delegate void RefCalComplete_delegate();

	class RefCalSpan : Test
	{
		/// <summary>
		/// Stays 0 until Start sets it to 1; a tick at 0 falls to the default branch and fails the
		/// test.
		/// </summary>
		int Step = 0;

		double PumpToPres = 0;
		double DecayToPres = 0;
		double MaxWaitTime = 0;
		double StabilityLimit_bar_per_m = 0.0;
		string sResponse = "";
		RefCalComplete_delegate complete;
		ZedGraph.PointPairList BPRPres;
		ZedGraph.PointPairList RefPres;
		ZedGraph.PointPairList BoosterPres;

		double minutesElapsed = 0;
		double minutesPumpUpStart = 0;
		double minutesDecayStart = 0;
		double decayTimeLimit;

		public RefCalSpan(JalvivexDevice xJalvivexPump, double stabilityPressure, double stabilityTime, double pumpTo, double decayTo, RefCalComplete_delegate _complete)
		{
			this.TestName = "Refrence Cal. From Aux ";
			this.JalvivexPump = xJalvivexPump;
			this.Step = 0;
			this.PumpToPres = pumpTo;
			this.DecayToPres = decayTo;
			this.MaxWaitTime = stabilityTime;
			this.StabilityLimit_bar_per_m = stabilityPressure;
			this.minutesElapsed = 0;
			this.minutesPumpUpStart = 0;
			this.minutesDecayStart = 0;
			this.complete += _complete;
			// Decay phases give up waiting and go to calibration after this many minutes, e.g.
			// pumpTo 200, decayTo 190 and a limit of 0.5 bar/min give (200 - 190) / 0.5 * 4 = 80
			// minutes.
			this.decayTimeLimit = (this.PumpToPres - this.DecayToPres) / this.StabilityLimit_bar_per_m * 4;

			BPRPres = new ZedGraph.PointPairList();
			RefPres = new ZedGraph.PointPairList();
			BoosterPres = new ZedGraph.PointPairList();
		}

		private double RefPressure
		{
			get
			{
				return this.JalvivexPump.iJalvivex.DeviceStatus.RefPres;
			}
		}
		private double BPRPressure
		{
			get
			{
				return this.JalvivexPump.iJalvivex.DeviceStatus.NozzlePresActual;
			}
		}

		private double BoosterPressure
		{
			get
			{
				return this.JalvivexPump.iJalvivex.DeviceStatus.BoosterPres;
			}
		}

		public override void Start()
		{
			// Step must be 1 before the base start begins ticking, or the first tick hits the
			// default branch.
			Step = 1;
			base.Start();
		}

		public override void Abort()
		{
			Standby();
			Finish_Failed("Stopped");
		}

		private void Cmds(params string[] list)
		{
			JalvivexPump.iJalvivex.SubmitCmds(list);
		}

		private void CheckOverpressure()
		{
			// Either sensor above 400 bar stops the test; setting Step to 0 sends later ticks to
			// the default branch.
			if (this.BPRPressure > 400 || this.RefPressure > 400)
			{
				Standby();
				Finish_Failed("Pressure exceeds 400 bar");
				this.Step = 0;
			}
		}

		private void CheckRefPressure()
		{
			// Only checked from step 3 on; a reading under 0.01 counts as a missing sensor.
			if (this.Step > 2 && this.RefPressure < 0.01)
			{
				Standby();
				Finish_Failed("Reference Pressure Sensor Disconnected.");
				this.Step = 0;
			}
		}


		private void BeginPumpUp()
		{
			Test_Status = TestName + " - turn booster on";
			// The first target is 100 * 1000 = 100000, the same bar-times-1000 scaling PumpUp
			// uses, and WaitForFirstPumpUp waits for the booster to pass 99 bar.
			Cmds("von", "chon", "goto 3000", string.Format("bpim {0},0,0", 100 * 1000),"bpon");
			this.minutesPumpUpStart = this.minutesElapsed;
		}

		private void PumpUp()
		{
			Cmds("von", "chon", string.Format("bpim {0},0,0", (int) (PumpToPres * 1000)),"bpon");
			this.minutesPumpUpStart = this.minutesElapsed;
		}

		private bool NotPastPumpUpTimeLimit()
		{
			// MaxWaitTime, the stability time from the constructor, is also the pump-up time
			// limit, counted from the last BeginPumpUp or PumpUp.
			bool b = (this.minutesElapsed - this.minutesPumpUpStart <= MaxWaitTime);
			if(!b)
			{
				Standby();
				Finish_Failed(" pump-up time limit exceeded, check for leaks.");
			}

			return b;
		}

		private bool WaitForFirstPumpUp()
		{
			bool b = NotPastPumpUpTimeLimit();
			if (b)
			{
				Test_Status = TestName + " - waiting for pump up";
				b = this.BoosterPressure > 99;
			}
			return b;
		}

		private bool WaitForPumpUp()
		{
			bool b = NotPastPumpUpTimeLimit();
			if(b)
			{
				Test_Status = TestName + " - waiting for pump up";
				b = this.BoosterPressure >= this.PumpToPres;
			}
			return b;
		}

		private void Decay()
		{
			Test_Status = TestName + " - pump up reached";
			// Sets minutesDecayStart, which both the decay time limit and the 3-minute settling
			// wait in step 9 are measured from.
			Cmds("voff", "dsby");
			this.minutesDecayStart = this.minutesElapsed;
		}

		private bool WaitForDecay()
		{
			Test_Status = TestName + " - waiting for pres decay";
			return this.BoosterPressure <= this.DecayToPres;
		}

		private void Remember(ZedGraph.PointPairList ppl, double pressure)
		{
			ppl.Add(this.minutesElapsed, pressure);

			// Keeps only the newest 15 samples, the count RegressSlope needs before it returns a
			// real slope.
			if (ppl.Count > 15)
			{
				ppl.RemoveAt(0);
			}
		}
		private void RememberAllPressures()
		{
			Remember(this.RefPres, this.RefPressure);
			Remember(this.BPRPres, this.BPRPressure);
			Remember(this.BoosterPres, this.BoosterPressure);
		}
		private void ClearAllPressures()
		{
			// Cleared before each decay so the windows only hold readings from the current decay.
			this.RefPres.Clear();
			this.BPRPres.Clear();
			this.BoosterPres.Clear();
		}

		private bool NotDecayingFastEnoughSoCalibrate()
		{
			return (this.minutesElapsed - this.minutesDecayStart) > this.decayTimeLimit;
		}

		private bool Cal(string cmd, int pressureMillibar, ref string sResponse)
		{
			// Here the response goes to the caller's variable; the overload below writes it into
			// the sResponse field instead.
			JalvivexPump.iJalvivex.SubmitQuery(new TextCommand(cmd + " " + string.Format("{0}", pressureMillibar)), ref sResponse);
			return sResponse.Contains("OK");
		}

		private void Standby()
		{
			Cmds("dsby");
		}

		/// <summary>
		/// Regression to find trend  - used for stability indicator
		/// </summary>
		/// <param name="pplst">list of time/pressure readings</param>
		/// <returns>rate of change in bar per minute</returns>
		private double RegressSlope(ZedGraph.PointPairList pplst)
		{
			double dRsult;
			double n = 0.0;
			double sumxy = 0.0;
			double sumx = 0.0;
			double sumy=0.0;
			double sumxsq = 0.0;

			if (pplst.Count < 15)
			{
				// Fewer than 15 points returns Double.MaxValue, which always fails the stability
				// limit.
				return Double.MaxValue;
			}

			foreach (ZedGraph.PointPair pp in pplst)
			{
				sumx += pp.X;
				sumy += pp.Y;
				sumxy += pp.X * pp.Y;
				sumxsq += (pp.X * pp.X);
				n++;
			}
			// Least-squares slope with x in minutes and y in bar, e.g. readings falling 1 bar each
			// minute give -1 bar per minute.
			dRsult = (sumxy - (sumx * sumy / n)) / (sumxsq - (sumx * sumx / n));
			return dRsult;

		}

		private bool PressuresNotStable()
		{
			bool bRsult;

			// Any one of the three windows with a slope above the limit in either direction fails
			// the test.
			if( Math.Abs(RegressSlope(this.RefPres)) > this.StabilityLimit_bar_per_m ||
				Math.Abs(RegressSlope(this.BPRPres)) > this.StabilityLimit_bar_per_m ||
				Math.Abs(RegressSlope(this.BoosterPres)) > this.StabilityLimit_bar_per_m)
			{
				Standby();
				Finish_Failed(" pressures not stable for calibration.");
				bRsult = true;
			}
			else
			{
				bRsult = false;
			}
			return bRsult;
		}

		private bool Cal(string cmd, int pressureMillibar)
		{
			// Storing the reply in the field lets Calibrate add it to its failure message.
			JalvivexPump.iJalvivex.SubmitQuery(new TextCommand(cmd + " " + string.Format("{0}", pressureMillibar)), ref this.sResponse);
			return sResponse.Contains("OK");
		}

		private bool Cals(int pressureMillibar, params string[] list)
		{
			bool result = true;
			foreach (string x in list)
			{
				// Stops at the first command whose reply lacks OK.
				if (!Cal(x, pressureMillibar))
				{
					result = false;
					break;
				}
			}
			return result;
		}

		private bool DoneWaitingThreeMinutes()
		{
			Test_Status = TestName + " - waiting 3 minutes for equilibration.";
			// Counts from the last decay start, so if that decay already lasted over 3 minutes
			// this passes on the first tick of step 9.
			return (this.minutesElapsed - this.minutesDecayStart) > 3;
		}

		private void Calibrate()
		{
			bool bCalibSucessful = false;
			// The current nozzle pressure becomes the span in millibar, truncated, e.g. 152.3456
			// bar gives 152345; the reference span is set to the same value.
			int iBprSpan = (int) (this.BPRPressure * 1000);
			int iRefSpan = iBprSpan;

			bCalibSucessful = Cals(iRefSpan, "crps");

			if (!bCalibSucessful)
			{
				Standby();
				Finish_Failed(" one or more sensor calibs failed. " + this.sResponse);
			}
			else
			{
				complete();
				Finish_Passed("Calib all pressure spans");
			}

			// The configuration is uploaded whether or not the span was accepted.
			JalvivexPump.iJalvivex.UploadInstConfig();
		}

		public override void TestTick()
		{
			if (!this.JalvivexPump.Connected)
			{
				Finish_Failed(TestName + " Instrument disconnected.");
				return;
			}

			// These checks run before the switch on every tick; a failure sets Step to 0, so the
			// same tick then reaches the default branch.
			this.CheckOverpressure();
			this.CheckRefPressure();
			this.minutesElapsed = this.TotalTime.MinutesElapsed;

			switch (Step)
			{
				case 1: // Start booster and wait for booster to pump up
					// minutesElapsed was read before this Start, so the first pump-up mark uses
					// that earlier reading.
					this.TotalTime.Start();
					this.BeginPumpUp();
					Step++;
					break;

				case 2: // wait until booster has started before continuing.
					if (this.WaitForFirstPumpUp() == false)
					{
						break;
					}
					this.PumpUp();
					Step++;
					break;

				case 3: // wait until booster has finished pumping up.
					if (this.WaitForPumpUp() == false)
					{
						break;
					}
					this.ClearAllPressures();
					this.Decay();
					Step++;
					break;

				case 4: // wait until we have some decay before you calibrate or pump up.
					this.RememberAllPressures();
					// A decay slower than decayTimeLimit skips any remaining pump-up cycles and
					// goes straight to settling.
					if (this.NotDecayingFastEnoughSoCalibrate())
					{
						Step = 9;
						break;
					}
					if (this.WaitForDecay() == false)
					{
						break;
					}
					this.PumpUp();
					Step++;
					break;

				case 5: // wait until booster has finished pumping up.
					if (this.WaitForPumpUp() == false)
					{
						break;
					}
					this.ClearAllPressures();
					this.Decay();
					Step++;
					break;

				case 6: // wait until we have some pressure decay before you calibrate or pump up.
					this.RememberAllPressures();
					if (this.NotDecayingFastEnoughSoCalibrate())
					{
						Step = 9;
						break;
					}
					if (this.WaitForDecay() == false)
					{
						break;
					}
					this.PumpUp();
					Step++;
					break;

				case 7: // wait until booster has finished pumping up.
					if (this.WaitForPumpUp() == false)
					{
						break;
					}
					this.ClearAllPressures();
					this.Decay();
					Step++;
					break;

				case 8: // wait until the decay stops before you calibrate.
					this.RememberAllPressures();
					if (this.NotDecayingFastEnoughSoCalibrate())
					{
						Step = 9;
						break;
					}
					if (this.WaitForDecay() == false)
					{
						break;
					}
					Step++;
					break;

				case 9: // wait 3 minutes to wait for temperature to stabalize
					this.RememberAllPressures();
					if (this.DoneWaitingThreeMinutes())
					{
						Step++;
						break;
					}
					break;

				case 10: // last stage of recording and analyzing reference sensor stability
					// Uses the windows filled during steps 4 to 9; this step adds no new readings.
					if( this.PressuresNotStable())
					{
						break;
					}
					this.Calibrate();
					Step = 0;
					break;

				default:
					this.Standby();
					Finish_Failed(" internal error.");
					break;
			}
		}
	}
}
