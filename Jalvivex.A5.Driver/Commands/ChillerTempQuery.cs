/*
 * Sends "chac" and parses four response fields in order. The first two are the setpoint and the
 * actual temperature, both converted to degrees Celsius. The last two are ready and on flags,
 * where any nonzero integer means true.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
	[ComVisible(false)]
	public class ChillerTempQuery : Command
	{

		private double dTempSetpt;
		private double dTempActual;
		private bool bTempReady;
		private bool bTempOn;

		public override void Format()
		{
			sCommand = "chac"; 
		}

		public override void Parse()
		{
			if( ValidateResponse ( 5 ) == false )
			{
				return;
			}

			// Each index has its own length guard, so a short reply leaves the later properties at
			// their earlier values. A non-numeric field makes Convert.ToInt32 throw.
			if( parts.Length > 1 )
			{
				dTempSetpt = DevConvUtils.ConvTemp2DegC( Convert.ToInt32( parts[1] ) );
			}

			if( parts.Length > 2 )
			{
				dTempActual = DevConvUtils.ConvTemp2DegC( Convert.ToInt32( parts[2] ) );
			}

			if( parts.Length > 3 )
			{
				bTempReady = ( Convert.ToInt32( parts[3] ) == 0 ? false : true );
			}

			if( parts.Length > 4 )
			{
				bTempOn = ( Convert.ToInt32( parts[4] ) == 0 ? false : true );
			}
		}

		public double TempSetpt{get{return dTempSetpt;}}
			
		public double TempActual{get{return dTempActual;}}

		public bool TempReady{get{return bTempReady;}}

		public bool TempOn{get{return bTempOn;}}



	}
}
