/*
 * Asks for nozzle temperature with "nzac" and reads a comma-separated reply. Fields 1 and 2 are
 * converted to degrees C by DevConvUtils as setpoint and actual, and fields 3 and 4 become flags.
 */
using System;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
	{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class NozzleTempQuery : Command
		{

		#region Overrides
		public override void Format()
			{
			sCommand = "nzac";
			}

		public override void Parse()
			{
			// Fewer than five fields leaves every value as before, 0 or false until a valid reply
			// arrives; field 0 is ignored.
			if (!ValidateResponse(5))
				{				return;
				}

			if (parts.Length > 1)
				{
				dTempSetpt = DevConvUtils.ConvTemp2DegC( Convert.ToInt32(parts[1]));
				}
			if (parts.Length > 2)
				{
				dTempActual = DevConvUtils.ConvTemp2DegC(Convert.ToInt32(parts[2]));
				}
			if (parts.Length > 3)
				{
				// Any nonzero value means true, so "1" and "0" in fields 3 and 4 give TempReady
				// true and TempOn false.
				bTempReady = Convert.ToInt32(parts[3]) == 0 ? false : true;				
				}
			if (parts.Length > 4)
				{
				bTempOn = Convert.ToInt32(parts[4]) == 0 ? false : true;				
				}					}
		#endregion Overrides

		#region Properties
		public double TempSetpt
			{
			get { return dTempSetpt; }
			}
		public double TempActual
			{
			get { return dTempActual; }
			}
		public bool TempReady
			{
			get { return bTempReady; }
			}
		public bool TempOn
			{
			get { return bTempOn; }
			}
		#endregion Properties

		#region Local Variables
		private double dTempSetpt;
		private double dTempActual;
		private bool bTempReady;
		private bool bTempOn;
		#endregion Local Variables

		}
	}
