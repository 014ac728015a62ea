using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
	/// <summary>
	/// The command xxxx contains the whether ready zone required,
	/// ready band, and extended band settings for a device.
	/// xxxx? reading device  
	/// ppry		Nozzle Pressure
	/// bpry		Booster Pressure
	/// chry		Chiller Temperature
	/// nzry		Nozzle Temperature
	/// 
	/// The xxxx? command has three fields of non-floating point values:
	///		zone required flag (0 = zone not required, 1 = zone required)
	///		ready band
	///		Extended ready band
	///		
	/// ready and extended band values are either in units of millibars
	/// or degrees celcius set by the appropriate derived class
	///	by default the base class simply sets them via the device interface
	///	directly
	/// </summary>

	[ComVisible(false)]
    public class SetReadyBand : Command
	{
		protected string sCmdName = "xxxx";
		protected int iZoneRequired;
		protected int iReadyBand;
		protected int iExtendedReadyBand;

		public override void Format()
		{
			// The order is zone flag, ready band, extended band, comma-separated after one space,
			// and the values are already in device units.
			this.sCommand = sCmdName + String.Format(" {0},{1},{2}",this.iZoneRequired,this.iReadyBand,this.iExtendedReadyBand);
		}

		public override void Parse()
		{
			// Setters only check that a reply is valid; the set values are not read back.
			ValidateResponse(2);
		}

		public bool ZoneRequired
		{
			get { return this.iZoneRequired != 0; }
			set { this.iZoneRequired = value ? 1 : 0; }
		}
		public virtual  double ReadyBand
		{
			get { return this.iReadyBand; }
			// The base class stores raw device units, truncating any fraction.
			set { this.iReadyBand =(int)value; }
		}
		public virtual double ExtendedReadyBand
		{
			get { return this.iExtendedReadyBand; }
			set { this.iExtendedReadyBand =(int)value; }
		}
	}

	/// <summary>
	/// The command xxxx contains the whether ready zone required,
	/// (Msc = 0,old). ready band, and extended band settings for a device.
	/// xxxx? reading device  
	/// ppry		Nozzle Pressure
	/// bpry		Booster Pressure
	/// 
	/// The xxxx? command has three fields of non-floating point values:
	///		zone required flag (0 = zone not required, 1 = zone required)
	///		ready band
	///		Extended ready band
	///		
	/// ready and extended band values are in units of 10-millibars
	///	</summary>
	///	
	[ComVisible(false)]
    public  class SetPressureReadyBand : SetReadyBand
	{
		public override double ReadyBand    
		{
			get { return  DevConvUtils.ConvPres2Bar(iReadyBand); }
			// Bar is converted to device units here, mirroring the pressure query so that round
			// trips match.
			set { iReadyBand  =      DevConvUtils.ConvPres2DevUnits(value); }
		}
	
		public override double ExtendedReadyBand
		{
			get { return DevConvUtils.ConvPres2Bar(iExtendedReadyBand); }
			set { iExtendedReadyBand = DevConvUtils.ConvPres2DevUnits(value); }
		}
	}

	/// <summary>
	/// The command xxxx contains the whether ready zone required
	/// (Msc = 0,old). ready band, and extended band settings for a device.
	/// xxxx? reading device  
	/// chry		Chiller Temperature
	/// nzry		Nozzle Temperature
	/// 
	/// The xxxx? command has three fields of non-floating point values:
	///		zone required flag (0 = zone not required, 1 = zone required)
	///		ready band
	///		Extended ready band
	///		
	/// ready and extended band values are in units of degrees celcius
	/// </summary>
	[ComVisible(false)]
	public class SetTemperatureReadyBand : SetReadyBand
	{
		public override double ReadyBand    
		{
			get { return  DevConvUtils.ConvTemp2DegC(iReadyBand); }
			// The value is truncated to whole degrees before the temperature conversion, as in
			// TemperatureReadyBandQuery.
			set { iReadyBand  =      DevConvUtils.ConvTemp2DevUnits((int)value); }
		}
	
		public override double ExtendedReadyBand
		{
			get { return DevConvUtils.ConvTemp2DegC(iExtendedReadyBand); }
			set { iExtendedReadyBand = DevConvUtils.ConvTemp2DevUnits((int)value); }
		}
	}
}
