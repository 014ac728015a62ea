using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
	// These commands read and set the ready band and the extended ready band
	// for a device

	/// <summary>
	/// The response to the BPRY? command contains the whether ready zone required,
	/// booster ready band, and extended band for the booster.
	/// </summary>
	[ComVisible(false)]
    public class BoosterPresReadyBandQuery : PressureReadyBandQuery
	{
		public override void Format()
		{
			// The name must be assigned before base.Format, which copies sCmdName into the command
			// string.
			sCmdName = "bpry";
			base.Format ();
		}
	}

	/// <summary>
	/// The response to the BPRY command sets whether ready zone required,
	/// booster ready band, and extended band for the booster.
	/// </summary>
	[ComVisible(false)]
    public class SetBoosterPresReadyBand : SetPressureReadyBand
	{
		public override void Format()
		{
			// This uses the same "bpry" name as the query; the arguments are what make it a set
			// command.
			sCmdName = "bpry";
			base.Format ();
		}
	}

	/// <summary>
	/// The response to the PPRY? command contains the whether ready zone required,
	/// nozzle ready band, and extended band for the nozzle.
	/// </summary>
	[ComVisible(false)]
    public class NozzlePresReadyBandQuery : PressureReadyBandQuery
	{
		public override void Format()
		{
			sCmdName = "ppry";
			base.Format ();
		}
	}

	/// <summary>
	/// The response to the PPRY command sets whether ready zone required,
	/// nozzle ready band, and extended band for the nozzle.
	/// </summary>
	[ComVisible(false)]
    public class SetNozzlePresReadyBand : SetPressureReadyBand
	{
		public override void Format()
		{
			sCmdName = "ppry";
			base.Format ();
		}
	}

	/// <summary>
	/// The response to the NZRY? command contains the whether ready zone required,
	/// nozzle ready band, and extended band for the nozzle.
	/// </summary>
	[ComVisible(false)]
	public class NozzleTempReadyBandQuery : TemperatureReadyBandQuery
	{
		public override void Format()
		{
			// Nozzle temperature uses the temperature conversion, unlike the nozzle pressure
			// classes that use "ppry".
			sCmdName = "nzry";
			base.Format ();
		}
	}

	/// <summary>
	/// The response to the NZRY commands sets whether ready zone required,
	/// nozzle ready band, and extended band for the nozzle.
	/// </summary>
	[ComVisible(false)]
	public class SetNozzleTempReadyBand : SetTemperatureReadyBand
	{
		public override void Format()
		{
			sCmdName = "nzry";
			base.Format ();
		}
	}

	/// <summary>
	/// The response to the CHRY? command contains the whether ready zone required,
	/// chiller ready band, and extended band for the chiller.
	/// </summary>
	[ComVisible(false)]
	public class ChillerTempReadyBandQuery : TemperatureReadyBandQuery
	{
		public override void Format()
		{
			sCmdName = "chry";
			base.Format ();
		}
	}

	/// <summary>
	/// The CHRY command sets whether ready zone required,
	/// chiller ready band, and extended band for the chiller.
	/// </summary>
	[ComVisible(false)]
	public class SetChillerTempReadyBand : SetTemperatureReadyBand
	{
		public override void Format()
		{
			sCmdName = "chry";
			base.Format ();
		}
	}
}
