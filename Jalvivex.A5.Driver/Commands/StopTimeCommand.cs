/*
 * Sends "sptm" with a stop time, converted to device units by ConvTime2DevUnits. The time can be
 * set through the constructor or through StopTime, and the reply is only validated.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{

	[ComVisible(false)]
	public class StopTimeCommand : Command
	{

		double dStopTime;

 		public StopTimeCommand( double MasterStopTime )
		{
			StopTime = MasterStopTime;
		}

		public double StopTime
		{
			get{return dStopTime;}
			set{dStopTime = value;}
		}
		 
		public override void Format()
		{
			sCommand = String.Format( "sptm {0}", 
				DevConvUtils.ConvTime2DevUnits( dStopTime ) );
		}

		public override void Parse()
		{
			ValidateResponse( 2 );
		}
	}
}
