/*
 * Sends the PID settings under "bpid". ZoneLimit is stored in device pressure units and read back
 * as bar, truncated by the int cast.
 */
using System.Runtime.InteropServices;
using Jalvivex.Utilities;


namespace Jalvivex.A5.Driver.Commands
{
	[ComVisible(false)]
	class SetBoosterPresPids : SetPids
	{
		public int ZoneLimit
		{
			get
			{
				return (int)DevConvUtils.ConvPres2Bar( iZoneLimit );
			}
			set
			{
				iZoneLimit = DevConvUtils.ConvPres2DevUnits( (double)value );
			}
		}

		public override void Format()
		{
			sCmdName = "bpid";
			base.Format ();
		}
	}
}
