using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
	/// <summary>
	/// The response to the LOWP? command contains the Low Pres thresholds.
	/// 
	/// The LOWP? response is interpreted as two fields of non-floating point values:
	///		Low Pass nidle mode low pressure threshold (in 10 mbar)
	///		Low Pass nidle mode maximum pressure threshold (in 10 mbar)
	///		
	///	These are converted into double values in bar
	/// </summary>
	[ComVisible(false)]
    internal class LowPresThresholdQuery : Command
	{
		/// <summary>
		/// These defaults in bar stand until a reply supplies the thresholds.
		/// </summary>
		private double dPresLimit = 40.0;
		private double dMaxPresLimit = 76.0;

		public override void Format()
		{
			this.sCommand = "lowp";	// Command has no arguments
		}

		public override void Parse()
		{
			if (!ValidateResponse(2)) return;

			// Both thresholds come in device pressure units and are converted to bar.
			if (this.parts.Length > 1)
				this.dPresLimit = DevConvUtils.ConvPres2Bar(System.Convert.ToInt32(this.parts[1]));
			if (this.parts.Length > 2)
				this.dMaxPresLimit = DevConvUtils.ConvPres2Bar(System.Convert.ToInt32(this.parts[2]));
		}

		public double PresLimit
		{
			get { return this.dPresLimit; }
		}

		public double MaxPresLimit
		{
			get { return this.dMaxPresLimit; }
		}
	}

	/// <summary>
	/// This command sets the Low Pres thresholds.
	/// 
	/// Although the command sets integer values of pressure, these values
	/// are presented here as double displaying a pressure value in bar
	/// </summary>
	[ComVisible(false)]
    public class LowPresThresholdCommand : Command
	{
		private double dPresLimit;
		private double dMaxPresLimit;

		public override void Format()
		{
			// The bar values are converted back to device units, so any precision below the device
			// unit is lost.
			this.sCommand = String.Format("lowp {0},{1}",DevConvUtils.ConvPres2DevUnits(this.dPresLimit),DevConvUtils.ConvPres2DevUnits(this.dMaxPresLimit));
		}

		public override void Parse()
		{
			ValidateResponse(2);
		}

		public double PresLimit
		{
			get { return this.dPresLimit; }
			set { this.dPresLimit = value; }
		}

		public double MaxPresLimit
		{
			get { return this.dMaxPresLimit; }
			set { this.dMaxPresLimit = value; }
		}
	}
}
