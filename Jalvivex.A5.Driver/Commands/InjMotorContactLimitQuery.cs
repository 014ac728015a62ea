using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
	/// <summary>
	/// The response to the IMCL? command contains the injector motor contact limit.
	/// 
	/// The IMCL? response is interpreted as two fields of non-floating point values:
	///		the injector motor contact limit in 10ths of seconds.
	///		
	/// The response is converted from an integer in back of a second to an integer in minutes.
	/// </summary>
	[ComVisible(false)]
    internal class InjMotorContactLimitQuery : Command
	{
		/// <summary>
		/// The default is in minutes and stands until a reply supplies the limit.
		/// </summary>
		private double dInjMotorContactLimit = 15.0;

		public override void Format()
		{
			this.sCommand = "imcl";	// Command has no arguments
		}

		public override void Parse()
		{
			if (!ValidateResponse(2)) return;

			if (this.parts.Length > 1)
				this.dInjMotorContactLimit = DevConvUtils.ConvTime2Min(System.Convert.ToInt32(this.parts[1]));
		}

		public double InjMotorContactLimit
		{
			get { return this.dInjMotorContactLimit; }
		}
	}

	/// <summary>
	/// This command sets the injector motor contact limit.
	/// The single response value is the injector motor not contact limit in 10ths of a second.
	/// 
	/// Although the command sets an integer 10ths of seconds, on the SIP command line
	/// this value is displayed as an integer minute value.
	/// </summary>
	[ComVisible(false)]
    public class InjMotorContactLimitCommand : Command
	{
		private double dInjMotorContactLimit;

		public override void Format()
		{
			// Minutes are converted back to device units when the command is formatted.
			this.sCommand = String.Format("imcl {0}",DevConvUtils.ConvTime2DevUnits(this.dInjMotorContactLimit));
		}

		public override void Parse()
		{
			ValidateResponse(2);
		}

		public double InjMotorContactLimit
		{
			get { return this.dInjMotorContactLimit; }
			set { this.dInjMotorContactLimit = value; }
		}
	}
}
