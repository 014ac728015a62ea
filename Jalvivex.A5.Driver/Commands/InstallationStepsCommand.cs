using System;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
	/// <summary>
	/// The response to the XSTP? command contains the installation steps.
	/// 
	/// The XSTP? response is interpreted as two fields of non-floating point values:
	///		the installation steps
	///		
	/// </summary>
	[ComVisible(false)]
    internal class InstallationStepsQuery : Command
	{
		private long lInstallationSteps;

		public override void Format()
		{
			this.sCommand = "xstp";	// Command has no arguments
		}

		public override void Parse()
		{
			if (!ValidateResponse(2)) return;

			if (this.parts.Length > 1)
				this.lInstallationSteps =  Convert.ToUInt32(this.parts[1]);
		}

		public long InstallationSteps
		{
			get { return this.lInstallationSteps; }
		}
	}

	/// <summary>
	/// This command sets the installation steps
	/// marked complete for installation.
	/// </summary>
	[ComVisible(false)]
    public class InstallationStepsCommand : Command
	{
		private long lInstallationSteps;

		// Write the command
		public override void Format()
		{
			// The steps value is sent in decimal exactly as stored.
			this.sCommand = String.Format("xstp {0}",this.lInstallationSteps);
		}

		// Just confirm success
		public override void Parse()
		{
			ValidateResponse(2);
		}

		public long InstallationSteps
		{
			get { return this.lInstallationSteps; }
			set { this.lInstallationSteps = value; }
		}
	}
}
