using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
	/// <summary>
	/// The response to the uppr? command contains the booster and nozzle
	/// up pressures.
	/// 
	/// The uppr? response is interpreted as two values of non-floating
	/// point values:
	///		Nozzle up pressure
	///		Booster startup pressure
	/// Both of these values are converted from device units to pressure units
	/// </summary>
	[ComVisible(false)]
    internal class StartupControlQuery : Command
	{
		private string sCmdName = "uppr";

		private double dNozzleUpPressure;
		private double dBoosterStartupPressure;

		public override void Format()
		{
			this.sCommand = this.sCmdName;	// Command has no arguments
		}

		public override void Parse()
		{
			// Only two parts are required, so the booster startup pressure may stay at 0.0 when
			// the reply is short.
			if (!ValidateResponse(2)) return;
			if (this.parts.Length > 1)
				this.dNozzleUpPressure = DevConvUtils.ConvPres2Bar(System.Convert.ToInt32(this.parts[1]));
			if (this.parts.Length > 2)
				this.dBoosterStartupPressure = DevConvUtils.ConvPres2Bar(System.Convert.ToInt32(this.parts[2]));
		}

		public double NozzleUpPressure
		{
			get { return this.dNozzleUpPressure; }
		}
		public double BoosterStartupPressure
		{
			get { return this.dBoosterStartupPressure; }
		}
	}

	/// <summary>
	/// This command sets the nozzle up pressure and boosster
	/// startup pressure, the values are in 10ths of millibars
	/// on the device so they are converted back into pressure units
	/// here
	/// </summary>
	[ComVisible(false)]
    internal class StartupControl : Command
	{
		private string sCmdName = "uppr";

		private double dNozzleUpPressure;
		private double dBoosterStartupPressure;
		public override void Format()
		{
			// Both pressures are converted from bar to device units in the same order the query
			// reads them.
			this.sCommand = this.sCmdName + String.Format(" {0},{1}",
				DevConvUtils.ConvPres2DevUnits(this.dNozzleUpPressure),
				DevConvUtils.ConvPres2DevUnits(this.dBoosterStartupPressure));
		}

		public override void Parse()
		{
			ValidateResponse(2);
		}

		public double NozzleUpPressure
		{
			get { return this.dNozzleUpPressure; }
			set { this.dNozzleUpPressure = value; }
		}
		public double BoosterStartupPressure
		{
			get { return this.dBoosterStartupPressure; }
			set { this.dBoosterStartupPressure = value; }
		}
	}
}
