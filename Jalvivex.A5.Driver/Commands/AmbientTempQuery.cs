/*
 * Sends the "temp" query and converts the second response field to degrees Celsius, which
 * AmbientTemp then returns.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
	[ComVisible(false)]
	public class AmbientTempQuery : Command
	{
		

		private double dAmbientTemp;

		public override void Format()
		{
			sCommand = "temp"; 
		}

		public override void Parse()
		{
			// If the response check returns false, nothing is parsed, so AmbientTemp keeps its
			// earlier value (0.0 before any reply).
			if( ValidateResponse ( 2 ) == false )
			{
				return;
			}

			if( parts.Length > 1 )
			{
				dAmbientTemp = DevConvUtils.ConvTemp2DegC( Convert.ToInt32( parts[1] ) );
			}
		}

		public double AmbientTemp{get{return dAmbientTemp;}}



	}
}
