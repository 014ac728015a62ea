using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
	/// <summary>
	/// The response to the GNRT? command contains the global not ready timeout.
	/// 
	/// The GNRT? response is interpreted as two fields of non-floating point values:
	///		the global not ready timeout in 10ths of seconds.
	///		
	/// The response is converted from an integer in back of a second to an integer in minutes.
	/// </summary>
	[ComVisible(false)]
    internal class GlobalNotReadyTimeoutQuery : Command
	{
		/// <summary>
		/// The default is in minutes, the same unit ConvTime2Min produces.
		/// </summary>
		private double dNotReadyLimit = 15.0;

		public override void Format()
		{
			this.sCommand = "gnrt";	// Command has no arguments
		}

		public override void Parse()
		{
			if (!ValidateResponse(2)) return;

			// The device counts in tenths of a second, and ConvTime2Min turns that into minutes.
			if (this.parts.Length > 1)
				this.dNotReadyLimit = DevConvUtils.ConvTime2Min(System.Convert.ToInt32(this.parts[1]));
		}

		public double NotReadyLimit
		{
			get { return this.dNotReadyLimit; }
		}
	}

	/// <summary>
	/// This command sets the global not ready timeout.
	/// The single response value is the global not ready timeout in 10ths of a second.
	/// 
	/// Although the command sets an integer 10ths of seconds, on the SIP command line
	/// this value is displayed as an integer minute value.
	/// </summary>
	[ComVisible(false)]
    public class GlobalNotReadyTimeoutCommand : Command
	{
		private double dNotReadyLimit;

		public override void Format()
		{
			// Minutes are converted back to device time units before sending.
			this.sCommand = String.Format("gnrt {0}",DevConvUtils.ConvTime2DevUnits(this.dNotReadyLimit));
		}

		public override void Parse()
		{
			ValidateResponse(2);
		}

		public double NotReadyLimit
		{
			get { return this.dNotReadyLimit; }
			set { this.dNotReadyLimit = value; }
		}
	}
}
