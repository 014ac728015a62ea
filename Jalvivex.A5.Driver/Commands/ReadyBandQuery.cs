using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
	/// <summary>
	/// The response to the xxxx? command contains the whether ready zone required,
	/// ready band, and extended band for a device.
	/// xxxx? reading device  
	/// ppry		Nozzle Pressure
	/// bpry		Booster Pressure
	/// chry		Chiller Temperature
	/// nzry		Nozzle Temperature
	/// 
	/// The xxxx? response is interpreted as four fields of non-floating point values:
	///		zone required flag (0 = zone not required, 1 = zone required)
	///		ready band
	///		Extended ready band
	///		
	/// ready and extended band values are either converted from device units
	///	into pressure or temperature units
	/// </summary>
	[ComVisible(false)]
	public class ReadyBandQuery : Command
	{
		/// <summary>
		/// Derived classes must set the real command name before base.Format runs; otherwise the
		/// placeholder is sent.
		/// </summary>
		protected string sCmdName = "xxxx";
		protected int iZoneRequired;
		protected int iReadyBand;
		protected int iExtendedReadyBand;

		public override void Format()
		{
			this.sCommand = sCmdName;	// Command has no arguments
		}

		public override void Parse()
		{
			// At least four parts are required: the echo plus the zone flag and both bands.
			if (!ValidateResponse(4)) return;

			if (this.parts.Length > 1)
				this.iZoneRequired = System.Convert.ToInt32(this.parts[1]);
			if (this.parts.Length > 2)
				this.iReadyBand = System.Convert.ToInt32(this.parts[2]);
			if (this.parts.Length > 3)
				this.iExtendedReadyBand  = System.Convert.ToInt32(this.parts[3]);

		}

		public bool ZoneRequired
		{
			get { return this.iZoneRequired != 0; }
			set { this.iZoneRequired = value ? 1 : 0; }
		}
		/// <summary>
		/// The base class exposes raw device units; subclasses override these properties to convert
		/// to bar or degrees.
		/// </summary>
		public virtual  double ReadyBand
		{
			get { return this.iReadyBand; }
			// Casting to int truncates toward zero, so for example 2.9 is stored as 2.
			set { this.iReadyBand =(int)value; }
		}
		public virtual double ExtendedReadyBand
		{
			get { return this.iExtendedReadyBand; }
			set { this.iExtendedReadyBand =(int)value; }
		}
	}


	/// <summary>
	/// The response to the xxxx? command contains the whether ready zone required,
	/// ready band, and extended band for a device.
	/// xxxx? reading device  
	/// ppry		Nozzle Pressure
	/// bpry		Booster Pressure
	/// 
	/// The xxxx? response is interpreted as four fields of non-floating point values:
	///		zone required flag (0 = zone not required, 1 = zone required)
	///		ready band
	///		Extended ready band
	///		
	/// ready and extended band values are in units of millibars
	/// </summary>
	[ComVisible(false)]
	public class PressureReadyBandQuery : ReadyBandQuery
	{
		public override double ReadyBand    
		{
			get { return  DevConvUtils.ConvPres2Bar(iReadyBand); }
			// The band is stored in device units, so a value set and then read may come back
			// rounded.
			set { iReadyBand  =      DevConvUtils.ConvPres2DevUnits(value); }
		}
	
		public override double ExtendedReadyBand
		{
			get { return DevConvUtils.ConvPres2Bar(iExtendedReadyBand); }
			set { iExtendedReadyBand = DevConvUtils.ConvPres2DevUnits(value); }
		}
	}

	/// <summary>
	/// The response to the xxxx? command contains the whether ready zone required,
	/// ready band, and extended band for a device.
	/// xxxx? reading device  
	/// chry		Chiller Temperature
	/// nzry		Nozzle Temperature
	/// 
	/// The xxxx? response is interpreted as four fields of non-floating point values:
	///		zone required flag (0 = zone not required, 1 = zone required)
	///		ready band
	///		Extended ready band
	///		
	/// ready and extended band values are in units of degrees celcius
	/// </summary>
	[ComVisible(false)]
	public class TemperatureReadyBandQuery : ReadyBandQuery
	{
		public override double ReadyBand    
		{
			get { return  DevConvUtils.ConvTemp2DegC(iReadyBand); }
			// The value is cast to int before conversion, so fractional degrees are dropped; for
			// example 1.7 is sent as 1.
			set { iReadyBand  =      DevConvUtils.ConvTemp2DevUnits((int)value); }
		}
	
		public override double ExtendedReadyBand
		{
			get { return DevConvUtils.ConvTemp2DegC(iExtendedReadyBand); }
			set { iExtendedReadyBand = DevConvUtils.ConvTemp2DevUnits((int)value); }
		}
	}
}
