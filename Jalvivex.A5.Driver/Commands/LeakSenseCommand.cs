using System;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
	/// <summary>
	/// The response to the LEAK? command contains the LeakSense disable state.
	/// 
	/// The LEAK? response is interpreted as two fields of non-floating point values:
	///		LeakSense disable flag (0 = LeakSense enabled, 1 = disabled)
	///		
	/// </summary>
	[ComVisible(false)]
    internal class LeakSenseQuery : Command
	{
		private bool bNoLeakSense;

		public override void Format()
		{
			this.sCommand = "leak";	// Command has no arguments
		}

		public override void Parse()
		{
			if (!ValidateResponse(2)) return;

			// The query reports the disabled state, so true means leak sensing is off.
			if (this.parts.Length > 1)
				this.bNoLeakSense = System.Convert.ToInt32(this.parts[1]) == 0 ? false : true;

		}

		public bool NoLeakSense
		{
			get { return this.bNoLeakSense; }
		}
	}

	[ComVisible(false)]
    public class LeakSenseCommand : Command
	{
		private bool bDisabled;

		public override void Format()
		{
			// The set command uses the same sense as the query: 1 disables leak sensing and 0
			// enables it.
			if (this.bDisabled)
				this.sCommand = "leak 1";
			else
				this.sCommand = "leak 0";
		}

		public override void Parse()
		{
			ValidateResponse(2);
		}

		public bool Disabled
		{
			get { return this.bDisabled; }
			set { this.bDisabled = value; }
		}
	}
}
