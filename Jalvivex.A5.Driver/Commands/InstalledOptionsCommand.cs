using System;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
	/// <summary>
	/// The response to the OPTS? command contains the installed options mask.
	/// 
	/// The OPTS? response is interpreted as two fields of non-floating point values:
	///		the installed options mask
	///		
	/// </summary>
	[ComVisible(false)]
    public class InstalledOptionsQuery : Command
	{
		/// <summary>
		/// InstalledOptions object to hold and query the options
		/// </summary>
		Jalvivex.A5.Objects.InstalledOptionsMask cInstalledOptions = new Jalvivex.A5.Objects.InstalledOptionsMask();

		public override void Format()
		{
			this.sCommand = "opts";	// Command has no arguments
		}

		public override void Parse()
		{
			if (!ValidateResponse(2)) return;

			if (this.parts.Length > 1)
				this.cInstalledOptions.Mask = Convert.ToUInt32(this.parts[1]);
		}

		/// <summary>
		/// The getter returns the held mask object itself, not a copy.
		/// </summary>
		public Jalvivex.A5.Objects.InstalledOptionsMask  InstalledOptions
		{
			get { return this.cInstalledOptions; }
		}
	}

	/// <summary>
	/// This command sets the installed options mask.
	/// </summary>
	[ComVisible(false)]
    public class InstalledOptionsCommand : Command
	{
		/// <summary>
		/// InstalledOptions object to hold and set the options
		/// </summary>
		Jalvivex.A5.Objects.InstalledOptionsMask cInstalledOptions = new Jalvivex.A5.Objects.InstalledOptionsMask();

		// Write the command
		public override void Format()
		{
			// The mask is sent as an unsigned decimal number.
			this.sCommand = String.Format("opts {0}",this.cInstalledOptions.Mask);
		}

		// Just confirm success
		public override void Parse()
		{
			ValidateResponse(2);
		}

		public Jalvivex.A5.Objects.InstalledOptionsMask InstalledOptions
		{
			// There is no setter; callers change options through the returned mask object before
			// calling Format.
			get { return this.cInstalledOptions; }
		}
	}

}
