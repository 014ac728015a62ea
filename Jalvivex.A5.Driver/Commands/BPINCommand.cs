/*
 * Reuses the bpim command and query, including their fields, properties and parsing. The only
 * change is that Format writes the verb "bpin".
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;
namespace Jalvivex.A5.Driver.Commands
{
	[ComVisible(false)]
	public class BPINCommand : BPIMCommand
	{
		public override void Format()
		{
			sCommand = String.Format( "bpin {0},{1},{2}", 
				DevConvUtils.ConvPres2DevUnits( dPressure ), 
				DevConvUtils.ConvPres2DevUnits( dDeltaPressure ), 
				bControlDelta ? 1 : 0 );
		}
	}

	[ComVisible(false)]
	internal class BPINQuery : BPIMQuery
	{
		public override void Format()
		{
			sCommand = "bpin"; 
		}
	}
}
