/*
 * Sends the PID settings under "ppid". ZoneLimit is stored in device pressure units and read back
 * as bar, truncated by the int cast.
 */
using System.Runtime.InteropServices;
using Jalvivex.Utilities;


namespace Jalvivex.A5.Driver.Commands
{
	[ComVisible(false)]
	class SetNozzlePresPids : SetPids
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
			sCmdName = "ppid";
			base.Format ();
		}
	}
}
