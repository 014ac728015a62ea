using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
	/// <summary>
	/// The response to the RPSR? command contains the reference pressure vs booster 0-400 or 0-750 check.
	/// 
	/// The RPSR? response is interpreted as two fields of non-floating point values:
	///		booster mode (0 = 0-750 modes, 1 = 0-400 only mode)
	///		
	/// </summary>
	[ComVisible(false)]
    internal class RefRangeQuery : Command
	{
		private bool bRefRange400;

		public override void Format()
		{
			this.sCommand = "rpsr";	// Command has no arguments
		}

		public override void Parse()
		{
			if (!ValidateResponse(2)) return;
			if (this.parts.Length > 1)
				this.bRefRange400 = DevConvUtils.ConvPres2Bar(System.Convert.ToInt32(this.parts[1])) <= 500.1;	// Actual status returned

		}

		public bool RefRange400
		{
			get { return this.bRefRange400; }
		}
	}

	[ComVisible(false)]
    public class RefRangeCommand : Command
	{
		private bool bRefRange400;

		public override void Format()
		{
			// The two setpoints sit just above the range limits, and the query's 500.1 threshold
			// separates them.
			if (this.bRefRange400)
				this.sCommand = String.Format("rpsr {0}",DevConvUtils.ConvPres2DevUnits(500));	//*Returned 500.0, but PSR stand actually set to 501.2
			else
				this.sCommand = String.Format("rpsr {0}",DevConvUtils.ConvPres2DevUnits(751));	//*Returned 750.2, PSR stand actually set to 751.9
		}

		public override void Parse()
		{
			ValidateResponse(2);
		}

		public bool RefRange400
		{
			get { return this.bRefRange400; }
			set { this.bRefRange400 = value; }
		}
	}
}
