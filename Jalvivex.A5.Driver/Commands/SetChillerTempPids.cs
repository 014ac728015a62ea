/*
 * Sends the PID settings under "chid". ZoneLimit is stored in device temperature units and read
 * back as degrees Celsius, truncated by the int cast.
 */
using System.Runtime.InteropServices;
using Jalvivex.Utilities;


namespace Jalvivex.A5.Driver.Commands
{
	[ComVisible(false)]
	class SetChillerTempPids : SetPids
	{
		public int ZoneLimit
		{
			get
			{
				return (int)DevConvUtils.ConvTemp2DegC( iZoneLimit );
			}
			set
			{
				iZoneLimit = DevConvUtils.ConvTemp2DevUnits( (double)value );
			}
		}

		public override void Format()
		{
			sCmdName = "chid";
			base.Format ();
		}
	}
}
