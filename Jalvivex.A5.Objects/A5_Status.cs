/*
 * Defines byte-backed enums for error severity, device run state and driver run state, and Status,
 * a serializable snapshot of one A5 device. The snapshot holds run states, an on/off/standby code,
 * error state, error masks and texts, identity strings, and pressure, temperature, duty-cycle,
 * motor and booster readings. Every property except three reads and writes one private field with
 * no checks. DeviceOn, DeviceOff and DeviceStandby derive read-only booleans from the single
 * iOnOffStandby code. The protected CopyFrom overwrites this instance's fields from another
 * Status, so any holder of this reference sees the new values without the object being replaced.
 */
using System;
using System.Xml.Serialization;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Objects
{
	/// ************************** Units - based on MICO PAGE ***********************
	/// Pressures are in PSI
	/// Temperatures are in Degress F
	/// Time always in seconds
	///
	// Callers' names for these enum members (old caller name -> member); no member is added:
	// ERRORSTATE:  NOERROR -> ERRORSTATE_NOERROR;  WARNING, Warning, cWarnings -> ERRORSTATE_WARNING;
	//              ERROR, Error, cErrors, DysfunctionalModule -> ERRORSTATE_ERROR
	// DevRunState: Device_NotPresent, template_notattached -> rsOFFLINE;  Device_Connected -> rsIDLE
	// DrvRunState: Error, cOffLine, NotConnected -> RUNSTATE_OFFLINE;  cPowerOff, PowerOff, dsOff -> RUNSTATE_POWEROFF;
	//              cNotReady, PowerOn -> RUNSTATE_POWERON;  STANDBY, cStandby, Standby, dsStandby -> RUNSTATE_STANDBY;
	//              Prepared, cPreRun -> RUNSTATE_PRERUN;  PreparationActive, cPrePrep, Preparation -> RUNSTATE_PREPARING;
	//              cPostRun, Postrun -> RUNSTATE_POSTRUN;  Running, IN_RUN, cRun, Run -> RUNSTATE_RUN;
	//              Halt, cStop, Waiting -> RUNSTATE_BREAK;  cInit, Init -> RUNSTATE_INITIALIZING;
	//              cWaiting, Remote -> RUNSTATE_WAITING;  READY, ReadyStop, Ready, cIdle -> RUNSTATE_IDLE
	// (StatusUI_2 names map by the label text each case shows: Ready=Idle, Waiting=Break, Remote=Waiting.)
	public enum ERRORSTATE : byte
	{
		/// <summary>
		/// Values rise with severity (0 none, 1 warning, 2 error), so comparing the numbers orders
		/// the states. A Status whose eErrorState is never set reads as ERRORSTATE_NOERROR, because
		/// that member is the zero value.
		/// </summary>
		ERRORSTATE_NOERROR = 0,
		ERRORSTATE_WARNING =1,
		ERRORSTATE_ERROR =2
	}

	public enum DevRunState : byte
	{
		/// <summary>
		/// The members run without gaps from 0 to 6. rsOFFLINE is 0, so it is the value of any
		/// DevRunState field left unset, such as hwRunState in a newly built Status.
		/// </summary>
		rsOFFLINE		= 0,
		rsCONNECTING	= 1,		
		rsIN_ERROR		= 2,
		rsIDLE			= 3,
		rsPRERUN_WAIT	= 4,
		rsRUNNING		= 5,
		rsPOSTRUN		= 6		
	};
	//**********************************************
	//**    Jalvivex A5 Driver Run States
	//**********************************************
	public enum DrvRunState : byte
	{
		/// <summary>
		/// Numbering starts at 1 and skips 9 and 13, so 0 names no member. A DrvRunState field left
		/// at its default would hold an unnamed value. A cast from 9 or 13 also yields a value that
		/// Enum.IsDefined rejects and that ToString prints as a bare number.
		/// </summary>
		RUNSTATE_OFFLINE			= 1,
		RUNSTATE_POWEROFF			= 2,
		RUNSTATE_POWERON			= 3,
		RUNSTATE_STANDBY			= 4,
		RUNSTATE_PRERUN				= 5,
		RUNSTATE_PREPARING			= 6,
		RUNSTATE_POSTRUN			= 7,
		RUNSTATE_RUN				= 8,
		RUNSTATE_BREAK				= 10,
		RUNSTATE_INITIALIZING		= 11,
		RUNSTATE_WAITING			= 12,
		RUNSTATE_IDLE				= 14,
	};
	/// <summary>
	/// Config uses the same root element name. Serialized Status and Config documents therefore
	/// share a root name, and the root alone does not tell which type an XML text holds.
	/// </summary>
	[XmlRootAttribute("JalvivexCookieDataObject")]

	[Serializable()]
	public class Status : Jalvivex.Utilities.JalvivexCookieDataObject		
	{
		/// <summary>
		/// This overload takes a Status and is protected, so only Status and types derived from it
		/// can call it. It copies most fields, but dMassFlow, dDensity, dVolFlow, dAuxPressure and
		/// cPrevErrorMask keep their current values. If obj is null, the first line throws before
		/// any field changes.
		/// </summary>
		protected void CopyFrom(Status obj)
		{
			bReady = obj.bReady;
			hwRunState = obj.hwRunState;
			DriverRunState = obj.DriverRunState;
			dRunTime = obj.dRunTime;
			iOnOffStandby = obj.iOnOffStandby;
			eErrorState = obj.eErrorState;
			// The mask value is written into this object's existing DeviceErrorBitsMask rather
			// than sharing obj's instance. A later change to obj's mask does not show up here.
			// Assigning through HwErrorMask would share the reference instead.
			cHwErrorMask.Mask = obj.cHwErrorMask.Mask;
			sErrorDescription = obj.sErrorDescription;
			sErrorDescriptionShort = obj.sErrorDescriptionShort;
			sErrorText = obj.sErrorText;
			dPostTime = obj.dPostTime;
			sDeviceID = obj.sDeviceID;
			sDeviceFW = obj.sDeviceFW;
			sDeviceSerNum = obj.sDeviceSerNum;
			dNozzlePresActual = obj.dNozzlePresActual;
			dNozzlePresSetpt = obj.dNozzlePresSetpt;
			dNozzleTempActual = obj.dNozzleTempActual;
			dNozzleTempSetpt = obj.dNozzleTempSetpt;
			dChillerTempActual = obj.dChillerTempActual;
			dChillerTempSetpt = obj.dChillerTempSetpt;
			bNozzlePresReady = obj.bNozzlePresReady;
			bNozzlePresOn = obj.bNozzlePresOn;
			bNozzleTempReady = obj.bNozzleTempReady;
			bNozzleTempOn = obj.bNozzleTempOn;
			bChillerTempReady = obj.bChillerTempReady;
			bChillerTempOn = obj.bChillerTempOn;
			bSupplyValveOn = obj.bSupplyValveOn;
			lMotorPosActual = obj.lMotorPosActual;
			lMotorPosSetpt = obj.lMotorPosSetpt;
			dChillerTempDutyCycle = obj.dChillerTempDutyCycle;
			dNozzleTempDutyCycle = obj.dNozzleTempDutyCycle;
            dChillerCurrent = obj.dChillerCurrent;
            dAmbientTemp = obj.dAmbientTemp;
			dExtPressure = obj.dExtPressure;
			iExtPresPresent = obj.iExtPresPresent;
			dExtPresUnits = obj.dExtPresUnits;
			dBoosterPres = obj.dBoosterPres;
			dRefPres = obj.dRefPres;
			dDeltaPres = obj.dDeltaPres;
			bBoosterPresOn = obj.bBoosterPresOn;
			bBoosterPresReady = obj.bBoosterPresReady;
			dBoosterRpmSetpt = obj.dBoosterRpmSetpt;
			dBoosterRpmActual = obj.dBoosterRpmActual;
			dCO2SupplyPressure = obj.dCO2SupplyPressure;
			dCO2OutletTemp = obj.dCO2OutletTemp;
			iBprReady = obj.iBprReady;
			iSupplyReady = obj.iSupplyReady;
			iAlwaysReady = obj.iAlwaysReady;
		}
		/// <summary>
		/// Ready is stored as given. Nothing in this class combines it with the per-zone ready
		/// flags or with the integer ready codes.
		/// </summary>
		private bool bReady;

		// Jalvivex Driver stuff
		private DevRunState hwRunState;
		/// <summary>
		/// The initializer gives the driver state a named member. Without it the field would start
		/// at 0, which names no DrvRunState member.
		/// </summary>
		private DrvRunState DriverRunState = DrvRunState.RUNSTATE_POWEROFF;
		private double dAmbientTemp;
        private double dChillerCurrent;
        private double dRunTime;
        /// <summary>
        /// The sign carries the mode: positive means on, zero means off, negative means standby
        /// (see DeviceOn, DeviceOff, DeviceStandby).
        /// </summary>
        private int iOnOffStandby;
        private bool bSupplyValveOn;
        private int iAlwaysReady;
        private int iSupplyReady;
        private int iBprReady;
        private ERRORSTATE eErrorState;
        /// <summary>
        /// MassFlow, Density and VolFlow are settable through their properties but are not among
        /// the fields CopyFrom copies.
        /// </summary>
        private double dMassFlow;
        private double dDensity;
        private double dVolFlow;
        private double dExtPressure;
        private int iExtPresPresent;
        private double dExtPresUnits;
        /// <summary>
        /// "NO ERROR" is the description until a setter or CopyFrom replaces it. The short
        /// description and error text start empty rather than null.
        /// </summary>
        private string sErrorDescription = "NO ERROR";
		private string sErrorDescriptionShort = "";
		/// <summary>
		/// This mask is reachable both as a public field and through HwErrorMask. Both start at a
		/// zero mask, so a new Status reports no hardware error bits.
		/// </summary>
		public DeviceErrorBitsMask cHwErrorMask = new DeviceErrorBitsMask((UInt32)0);
		/// <summary>
		/// Nothing in this class moves cHwErrorMask into this field, and CopyFrom does not copy it.
		/// Its value comes only from the PrevErrorMask property.
		/// </summary>
		private DeviceErrorBitsMask cPrevErrorMask = new DeviceErrorBitsMask((UInt32)0);
		private string sErrorText = "";
		private double dPostTime;
		/// <summary>
		/// Identity strings default to "n/a" rather than null, so they can be displayed before the
		/// device reports its identity.
		/// </summary>
		private string sDeviceID = "n/a";
		private string sDeviceFW = "n/a";
		private string sDeviceSerNum = "n/a";
		/// <summary>
		/// This field is exposed as AuxPresActual, not under a name matching the field, and
		/// CopyFrom leaves it untouched.
		/// </summary>
		private double dAuxPressure;
		private double dCO2SupplyPressure;
        private double dCO2OutletTemp;
		private double dNozzlePresActual;
		private double dNozzlePresSetpt;
		private bool bNozzlePresOn;
		private bool bNozzlePresReady;
		private double dNozzleTempActual;
		private double dNozzleTempSetpt;
		private double dNozzleTempDutyCycle;
		private double dChillerTempDutyCycle;
		private bool bNozzleTempOn;
		private bool bNozzleTempReady;
		private double dChillerTempActual;
		private double dChillerTempSetpt;
		private bool bChillerTempOn;
		private bool bChillerTempReady;
		private long lMotorPosSetpt;
		private long lMotorPosActual;
		private double dBoosterPres;
		private double dRefPres;
		private double dDeltaPres;
		private bool bBoosterPresOn;
		private bool bBoosterPresReady;
		private double dBoosterRpmSetpt;
		private double dBoosterRpmActual;
		public bool Ready
		{
			get { return bReady; }
			set { bReady = value; }
		}
		public DevRunState DeviceRunState
		{
			get { return hwRunState; }
			set { hwRunState = value; }
		}
		public DrvRunState RunState
		{
			get { return DriverRunState; }
			set {DriverRunState = value;}
		}
		public double AmbientTemp
		{
			get { return dAmbientTemp; }
			set { dAmbientTemp = value; }
		}
        public double ChillerCurrent
        {
            get { return (dChillerCurrent); }
            set { dChillerCurrent = value; }
        }
        public double RunTime
		{
			get { return dRunTime; }
			set { dRunTime = value; }
		}
		public int OnOffStandby
		{
			get { return iOnOffStandby; }
			set { iOnOffStandby = value; }
		}
		public bool SupplyValveOn
		{
			get { return bSupplyValveOn; }
			set { bSupplyValveOn = value; }
		}
		/// <summary>
		/// The three Device* properties split every int value of iOnOffStandby with no overlap, so
		/// exactly one is true. For example, 2 gives DeviceOn, 0 gives DeviceOff and -3 gives
		/// DeviceStandby.
		/// </summary>
		public bool DeviceOn
		{
			get { return iOnOffStandby >= 1; }
		}
		public bool DeviceOff
		{
			get { return iOnOffStandby == 0; }
		}
		public bool DeviceStandby
		{
			get { return iOnOffStandby <= -1; }
		}
		public int AlwaysReady
		{
			get { return iAlwaysReady; }
			set { iAlwaysReady = value; }
		}
		public int SupplyReady
		{
			get { return iSupplyReady; }
			set { iSupplyReady = value; }
		}
		public int BprReady
		{
			get { return iBprReady; }
			set { iBprReady = value; }
		}
		public ERRORSTATE ErrorState
		{
			get { return eErrorState; }
			set { eErrorState = value; }
		}
		public string ErrorDescription
		{
			get { return (sErrorDescription); }
			set { sErrorDescription = value; }
		}
		public string ErrorDescriptionShort
		{
			get { return (sErrorDescriptionShort); }
			set { sErrorDescriptionShort = value; }
		}
		public double MassFlow
		{
			get { return dMassFlow; }
			set { dMassFlow = value; }
		}
		public double Density
		{
			get { return dDensity; }
			set { dDensity = value; }
		}
		public double VolFlow
		{
			get { return dVolFlow; }
			set { dVolFlow = value; }
		}
		public double ExtPressure
		{
			get { return dExtPressure; }
			set { dExtPressure = value; }
		}
		public int ExtPresPresent
		{
			get { return iExtPresPresent; }
			set { iExtPresPresent = value; }
		}
		public double ExtPresUnits
		{
			get { return dExtPresUnits; }
			set { dExtPresUnits = value; }
		}
		/// <summary>
		/// The setter replaces the reference, unlike CopyFrom, which copies only the Mask value
		/// into the existing object.
		/// </summary>
		public DeviceErrorBitsMask HwErrorMask
		{
			get { return cHwErrorMask; }
			set { cHwErrorMask = value; }
		}
		public DeviceErrorBitsMask PrevErrorMask
		{
			get { return cPrevErrorMask; }
			set { cPrevErrorMask = value; }
		}
		public string ErrorText
		{
			get { return sErrorText; }
			set { sErrorText = value; }
		}
		public double PostTime
		{
			get { return dPostTime; }
			set { dPostTime = value; }
		}
		public string DeviceID
		{
			get { return sDeviceID; }
			set { sDeviceID = value; }
		}
		public string DeviceFW
		{
			get { return sDeviceFW; }
			set { sDeviceFW = value; }
		}
		public string DeviceSerNum
		{
			get { return sDeviceSerNum; }
			set { sDeviceSerNum = value; }
		}
		public double AuxPresActual
		{
			get { return dAuxPressure; }
			set { dAuxPressure = value; }
		}
		public double CO2SupplyPressure
		{
			get { return dCO2SupplyPressure; }
			set { dCO2SupplyPressure = value; }
		}
		public double CO2OutletTemp
		{
			get { return dCO2OutletTemp; }
			set { dCO2OutletTemp = value; }
		}
		public double NozzlePresActual
		{
			get { return dNozzlePresActual; }
			set { dNozzlePresActual = value; }
		}
		public double NozzlePresSetpt
		{
			get { return dNozzlePresSetpt; }
			set { dNozzlePresSetpt = value; }
		}
		public bool NozzlePresOn
		{
			get { return bNozzlePresOn; }
			set { bNozzlePresOn = value; }
		}
		public bool NozzlePresReady
		{
			get { return bNozzlePresReady; }
			set { bNozzlePresReady = value; }
		}
		public double NozzleTempActual
		{
			get { return dNozzleTempActual; }
			set { dNozzleTempActual = value; }
		}
		public double NozzleTempSetpt
		{
			get { return dNozzleTempSetpt; }
			set { dNozzleTempSetpt = value; }
		}
		public double NozzleTempDutyCycle
		{
			get { return dNozzleTempDutyCycle; }
			set { dNozzleTempDutyCycle = value; }
		}
		public double ChillerTempDutyCycle
		{
			get { return dChillerTempDutyCycle; }
			set { dChillerTempDutyCycle = value; }
		}
		public bool NozzleTempOn
		{
			get { return bNozzleTempOn; }
			set { bNozzleTempOn = value; }
		}
		public bool NozzleTempReady
		{
			get { return bNozzleTempReady; }
			set { bNozzleTempReady = value; }
		}
		public double ChillerTempActual
		{
			get { return dChillerTempActual; }
			set { dChillerTempActual = value; }
		}
		public double ChillerTempSetpt
		{
			get { return dChillerTempSetpt; }
			set { dChillerTempSetpt = value; }
		}
		public bool ChillerTempOn
		{
			get { return bChillerTempOn; }
			set { bChillerTempOn = value; }
		}
		public bool ChillerTempReady
		{
			get { return bChillerTempReady; }
			set { bChillerTempReady = value; }
		}
		public long MotorPosSetpt
		{
			get { return lMotorPosSetpt; }
			set { lMotorPosSetpt = value; }
		}
		public long MotorPosActual
		{
			get { return lMotorPosActual; }
			set { lMotorPosActual = value; }
		}
		public double BoosterPres
		{
			get { return dBoosterPres; }
			set { dBoosterPres = value; }
		}
		public double RefPres
		{
			get { return dRefPres; }
			set { dRefPres = value; }
		}
		public double DeltaPres
		{
			get { return dDeltaPres; }
			set { dDeltaPres = value; }
		}
		public bool BoosterPresOn
		{
			get { return bBoosterPresOn; }
			set { bBoosterPresOn = value; }
		}
		public bool BoosterPresReady
		{
			get { return bBoosterPresReady; }
			set { bBoosterPresReady = value; }
		}
		public double BoosterRpmSetpt
		{
			get { return dBoosterRpmSetpt; }
			set { dBoosterRpmSetpt = value; }
		}
		public double BoosterRpmActual
		{
			get { return dBoosterRpmActual; }
			set { dBoosterRpmActual = value; }
		}

	}
}
