/*
 * Handles the "bpim" exchange in two classes. BPIMCommand writes a pressure, a delta pressure and
 * a control flag in device units. BPIMQuery reads one pressure back and converts it to bar. The
 * query's Pressure only holds instrument data after Parse has run.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;
namespace Jalvivex.A5.Driver.Commands
{
	[ComVisible(false)]
	public class BPIMCommand : Command
	{
		protected double dPressure;
		protected double dDeltaPressure;
		protected bool   bControlDelta;
		
		public override void Format()
		{
			// Both pressures go through ConvPres2DevUnits and the flag is written as 1 or 0,
			// giving "bpim <p>,<dp>,1" when ControlDelta is true.
			sCommand = String.Format( "bpim {0},{1},{2}", 
				DevConvUtils.ConvPres2DevUnits( dPressure ), 
				DevConvUtils.ConvPres2DevUnits( dDeltaPressure ), 
				bControlDelta ? 1 : 0 );
		}

		public override void Parse()
		{
			// The check's result is ignored, because a set command reads no values back.
			ValidateResponse( 2 );
		}
	
		public double Pressure
		{
			get{return dPressure;}
			set{dPressure = value;}
		}

		public double DeltaPressure
		{
			get{return dDeltaPressure;}
			set{dDeltaPressure = value;}
		}

		public bool ControlDelta
		{
			get{return bControlDelta;}
			set{bControlDelta = value;}
		}
	}

	[ComVisible(false)]
	internal class BPIMQuery : Command
	{
		protected double dPressure;

		public override void Format()
		{
			sCommand = "bpim"; 
		}

		public override void Parse()
		{
			if( ValidateResponse ( 2 ) == false )
			{
				return;
			}

			if( parts.Length > 1 )
			{
				dPressure = DevConvUtils.ConvPres2Bar( Convert.ToInt32( parts[1] ) );
			}
		}
	
		public double Pressure
		{
			get{return dPressure;}
			set{dPressure = value;}
		}
	}
}
