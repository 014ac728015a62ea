using System;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
	/// <summary>
	/// The response to the BPAC? command contains the booster setpoint, booster actual pressure,
	/// ready flag (1 = ready, 0 = not ready), booster on flag (1 = on, 0 = off),
	/// reference pressure and delta pressure.
	/// 
	/// The BPAC? response is interpreted as six fields of non-floating point values:
	///		booster pressure setpoint in 10 mbar
	///		booster actual pressure in 10 mbar
	///		booster ready (0 = not ready, 1 = booster ready)
	///		booster on flag (0 = off, 1 = on)
	///		reference pressure in 10 mbar
	///		delta pressure in 10 mbar
	///		
	/// The pressures are converted from an integer to a double pressure in bar.
	/// </summary>
	[ComVisible(false)]
    public class BoosterPresQuery : Command
	{
		private double dPresSetpt;
		private double dRefPres;
		private double dDeltaPres;
		private double dPresActual;
		private bool bPresReady;
		private bool bPresOn;

		public override void Format()
		{
			this.sCommand = "bpac";	// Command has no arguments
		}

		public override void Parse()
		{
			// ValidateResponse is given 7 here, one more than the six data fields, so the count
			// appears to include the leading echo in parts[0]; the other queries pass 2 for a
			// single value.
			if (!ValidateResponse(7)) return;

			// Each field is read only when present, so a short reply leaves the later fields at
			// their previous values (false or 0.0 on a fresh object).
			if (this.parts.Length > 1)
				this.dPresSetpt  = Jalvivex.Utilities.DevConvUtils.ConvPres2Bar(System.Convert.ToInt32(this.parts[1]));
			if (this.parts.Length > 2)
				this.dPresActual = Jalvivex.Utilities.DevConvUtils.ConvPres2Bar(System.Convert.ToInt32(this.parts[2]));
			if (this.parts.Length > 3)
				this.bPresReady  = System.Convert.ToInt32(this.parts[3]) != 0;
			if (this.parts.Length > 4)
				this.bPresOn     = System.Convert.ToInt32(this.parts[4]) != 0;
			if (this.parts.Length > 5)
				this.dRefPres	 = Jalvivex.Utilities.DevConvUtils.ConvPres2Bar(System.Convert.ToInt32(this.parts[5]));
			if (this.parts.Length > 6)
				this.dDeltaPres  = Jalvivex.Utilities.DevConvUtils.ConvPres2Bar(System.Convert.ToInt32(this.parts[6]));
		}

		public double PresSetpt
		{
			get { return this.dPresSetpt; }
		}

		public double PresActual
		{
			get { return this.dPresActual; }
		}

		public double RefPres
		{
			get { return this.dRefPres; }
		}

		public double DeltaPres
		{
			get { return this.dDeltaPres; }
		}

		public bool PresReady
		{
			get { return this.bPresReady; }
		}

		public bool PresOn
		{
			get { return this.bPresOn; }
		}
	}
}
