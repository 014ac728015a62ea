using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{

	/// <summary>
	/// The response to the SLIM? command contains the standby limit timeout (in seconds).
	/// 
	/// The SLIM? response is interpreted as two fields of non-floating point values:
	///		the standby limit timeout in seconds.
	///		
	/// The response is converted from an integer in back of a second to an integer in minutes.
	/// </summary>
	[ComVisible(false)]
    internal class StandbyLimitTimeoutQuery : Command
	{
		/// <summary>
		/// The default is 8 * 60 = 480, in the unit ConvTime2Min returns.
		/// </summary>
		private double dStandbyLimit = 8 * 60;

		public override void Format()
		{
			this.sCommand = "slim";	// Command has no arguments
		}

		public override void Parse()
		{
			if (!ValidateResponse(2)) return;

			// This uses the same ConvTime2Min conversion as GNRT, so the device unit for SLIM must
			// match that conversion.
			if (this.parts.Length > 1)
				this.dStandbyLimit = DevConvUtils.ConvTime2Min(System.Convert.ToInt32(this.parts[1]));
		}

		public double StandbyLimit
		{
			get { return this.dStandbyLimit; }
		}
	}

	/// <summary>
	/// This command sets the standby limit timeout (in seconds).
	/// The single response value is to  standby limit timeout (in seconds).
	/// 
	/// Although the command sets an integer value of seconds, on the SIP command line
	/// this value is displayed as an integer minute value.
	/// </summary>
	[ComVisible(false)]
    public class StandbyLimitTimeoutCommand : Command
	{
		private double dStandbyLimit;

		public override void Format()
		{
			// The value is converted to device units with ConvTime2DevUnits, the inverse of the
			// conversion the query uses.
			this.sCommand = String.Format("slim {0}",DevConvUtils.ConvTime2DevUnits(this.dStandbyLimit));
		}

		public override void Parse()
		{
			ValidateResponse(2);
		}

		public double StandbyLimit
		{
			get { return this.dStandbyLimit; }
			set { this.dStandbyLimit = value; }
		}
	}
}
