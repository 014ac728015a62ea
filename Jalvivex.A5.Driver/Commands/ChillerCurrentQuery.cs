/*
 * Sends "camp" and reads the third response field as the chiller current, divided by 1000.0, so
 * 2500 becomes 2.5.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
	[ComVisible(false)]
	public class ChillerCurrentQuery : Command
	{

		private double dChillerCurrent;
		private bool bOverCurrent;

		public override void Format()
		{
			sCommand = "camp"; 
		}

		public override void Parse()
		{
			if( ValidateResponse ( 3 ) == false )
			{
				return;
			}

			if( parts.Length > 1 )
			{
				// Any nonzero integer sets the flag, and 0 clears it.
				bOverCurrent = ( Convert.ToInt32( parts[1] ) == 0 ? false : true );
			}

			if( parts.Length > 2 )
			{
				dChillerCurrent = Convert.ToInt32( parts[2] ) / 1000.0;
			}
		}

		public double ChillerCurrent{get{return dChillerCurrent;}}
			



	}
}
