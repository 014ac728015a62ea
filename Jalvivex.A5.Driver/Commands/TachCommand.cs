using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
	/// <summary>
	/// The response to the TACH? command contains the booster fan and pump tach limits, and the current fan and pump tach status.
	/// 
	/// The TACH? response is interpreted as four fields of non-floating point values:
	///		booster fan tach limit (RPM)
	///		booster pump tach limit (RPM)
	///		booster fan tach actual (RPM)
	///		booster pump tach actual (RPM)
	///		
	/// </summary>
	[ComVisible(false)]
    internal class TachQuery : Command
	{
		/// <summary>
		/// The limits default to 50 so that a reply too short to carry them still leaves usable
		/// values.
		/// </summary>
		private int iFanTachLimit = 50;
		private int iPumpTachLimit = 50;
		private int iFanTachActual;
		private int iPumpTachActual;

		public override void Format()
		{
			this.sCommand = "tach";	// Command has no arguments
		}

		public override void Parse()
		{
			// Only two parts are required, so the pump limit and both actual readings may stay at
			// their defaults when the reply is short.
			if (!ValidateResponse(2)) return;

			if (this.parts.Length > 1)
				this.iFanTachLimit = System.Convert.ToInt32(this.parts[1]);
			if (this.parts.Length > 2)
				this.iPumpTachLimit = System.Convert.ToInt32(this.parts[2]);
			if (this.parts.Length > 3)
				this.iFanTachActual = System.Convert.ToInt32(this.parts[3]);
			if (this.parts.Length > 4)
				this.iPumpTachActual = System.Convert.ToInt32(this.parts[4]);
		}

		public int FanTachLimit
		{
			get { return this.iFanTachLimit; }
		}

		public int PumpTachLimit
		{
			get { return this.iPumpTachLimit; }
		}

		public int FanTachActual
		{
			get { return this.iFanTachActual; }
		}

		public int PumpTachActual
		{
			get { return this.iPumpTachActual; }
		}
	}

	[ComVisible(false)]
    public class TachCommand : Command
	{
		private long lFanSpeed;
		private long lPumpSpeed;

		public override void Format()
		{
			// The fan speed comes first and the pump speed second, separated by a comma without a
			// space.
			this.sCommand = String.Format("Tach {0},{1}",this.lFanSpeed,this.lPumpSpeed);
		}

		public override void Parse()
		{
			ValidateResponse(2);
		}

		public long FanSpeed
		{
			get { return this.lFanSpeed; }
			set { this.lFanSpeed = value; }
		}

		public long PumpSpeed
		{
			get { return this.lPumpSpeed; }
			set { this.lPumpSpeed = value; }
		}
	}
}
