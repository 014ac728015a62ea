using System;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
	/// <summary>
	/// The response to the LAMP? command contains the lamp current limit
	/// 
	/// The LAMP? response is interpreted as two fields of non-floating point values
	/// </summary>
	[ComVisible(false)]
    internal class CurrentLimitQuery : Command
	{
		/// <summary>
		/// This default stands when a reply lacks the value; no unit conversion is applied.
		/// </summary>
		private int iCurrentLimit = 12000;

		public override void Format()
		{
			this.sCommand = "lamp";	// Command has no arguments
		}

		public override void Parse()
		{
			if (!ValidateResponse(2)) return;

			if (this.parts.Length > 1)
				this.iCurrentLimit = Convert.ToInt32(this.parts[1]);
		}

		public int CurrentLimit
		{
			get { return this.iCurrentLimit; }
		}
	}

	/// <summary>
	/// This command sets the lamp current limit.
	/// 
	/// </summary>
	[ComVisible(false)]
    public class CurrentLimitCommand : Command
	{
		private int iCurrentLimit;

		// Write the command
		public override void Format()
		{
			// The limit is sent as a raw integer with no conversion.
			this.sCommand = String.Format("lamp {0}",this.iCurrentLimit);
		}

		// Just confirm success
		public override void Parse()
		{
			ValidateResponse(2);
		}

		public int CurrentLimit
		{
			get { return this.iCurrentLimit; }
			set { this.iCurrentLimit = value; }
		}
	}
}
