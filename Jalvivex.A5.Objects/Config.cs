/*
 * Holds one A5 configuration: four PID loop zones, booster motor settings, seven sensor configs,
 * an installed-options mask, scalar limits and timeouts, and identity fields such as serial
 * number, firmware and COM port. Field initializers give one starting set of values. SetDefaults
 * first resets every sub-object through its own SetDefaults, then overwrites ready bands, zone
 * limits, gains and scalars, and writes the results to Debug output. CopyFrom overwrites this
 * instance from another Config, passing each sub-object through its own CopyFrom, and logs rather
 * than rethrows any exception.
 */
using System;
using System.Xml.Serialization;
using Jalvivex.Utilities;
using System.Diagnostics;

namespace Jalvivex.A5.Objects
{
	/// ************************** Units - based on MICO PAGE ***********************
	/// Pressures are in PSI
	/// Temperatures are in Degress F*
	/// Time always in seconds
	///
	[XmlRootAttribute("JalvivexCookieDataObject")]
	[Serializable()]
	public class Config : Jalvivex.Utilities.JalvivexCookieDataObject
	{
		/// <summary>
		/// Every sub-object is created at declaration, so none is null on a new Config. SetDefaults
		/// and CopyFrom change them through their own methods and never replace the references.
		/// </summary>
		public PIDLoopConfig BoosterPresZone = new PIDLoopConfig();
		public PIDLoopConfig NozzlePresZone = new PIDLoopConfig();
		public PIDLoopConfig ChillerTempZone = new PIDLoopConfig();
		public PIDLoopConfig NozzleTempZone = new PIDLoopConfig();
		public BoosterMotorConfig BoosterMotor = new BoosterMotorConfig();
		public SensorConfig CO2SupplyPresSensor = new SensorConfig();
		public SensorConfig AuxPresSensor = new SensorConfig();
		public SensorConfig BoosterPresSensor = new SensorConfig();
		public SensorConfig ReferencePresSensor = new SensorConfig();
		public SensorConfig OutletPresSensor = new SensorConfig();
		public SensorConfig NozzleTempSensor = new SensorConfig();
		public SensorConfig ChillerTempSensor = new SensorConfig();
		/// <summary>
		/// InstalledOptions exposes this object through a getter only, but its Mask stays writable,
		/// as SetDefaults shows when it assigns InstalledOptions.Mask.
		/// </summary>
		public InstalledOptionsMask cInstalledOptions = new InstalledOptionsMask();
		/// <summary>
		/// Several initial values differ from what SetDefaults leaves. BoosterTimeout starts at
		/// 120.0 but ends at 2.0 after SetDefaults. NozzleTimeout goes from 240.0 to 4.0, and
		/// StandbyLimit from 15.0 to 240.0. A Config built without calling SetDefaults therefore
		/// carries different timeouts.
		/// </summary>
		private int iPumpTachLimit = 50;
		private int iFanTachLimit = 50;
		private bool bRefRange400 = true;
		private double dNotReadyTimeout = 15.0;
		private double dMinCO2SupplyPressure = 40.0;
		private double dMaxCO2SupplyPressure = 76.0;
		private double dInjMotorContactLimit = 2.0;
		private double dBoosterTimeout = 120.0;
		private double dBoosterTimeoutDeltaPres = 5.0;
		private double dNozzleTimeout = 240.0;
		private double dNozzleTimeoutDeltaPres = 5.0;
		private double dStandbyLimit = 15.0;
		private long lInstallationSteps = 0;
		/// <summary>
		/// This starts at default(DateTime) and SetDefaults never changes it. Only CopyFrom or a
		/// direct write sets it, and UploadTime is read-only.
		/// </summary>
		public System.DateTime dtUploadTime = new DateTime();
		private int iCurrentLimit = 12000;

		public string strDeviceName;
		public bool bIsDiagnosticEnabled;
		private bool bNoLeakSense;
		private bool bUseAuxPres;
		/// <summary>
		/// SetDefaults does not reset the port, so a value set earlier survives it. CopyFrom copies
		/// it through the ComPort property.
		/// </summary>
		private string sComPort = "COM4";
		public string ComPort
		{
			set { sComPort=value; }
			get { return sComPort; }
		}

		/// <summary>
		/// sSerialNumber and sFwVersion have no initializer and stay null until SetDefaults sets
		/// them to "??" or CopyFrom copies them. SerialNumber and FwVersion only read them.
		/// </summary>
		public string sSerialNumber;
		public string sFwVersion;
		/// <summary>
		/// CopyFrom does not copy this value, so FWVer keeps whatever this instance already held.
		/// </summary>
		private int iFWVer;
		public int FWVer
		{
			get { return iFWVer; }
			set { iFWVer=value; }
		}

		/// <summary>
		/// The order matters. Sub-object defaults run first, and every later assignment here
		/// overrides them. Within this method some values are assigned twice, and the later line
		/// wins. The Debug output at the end therefore reports the values that take effect.
		/// </summary>
		public void SetDefaults()
		{
			//!****************************************
			//*************HARDWARE DEFAULTS
			BoosterPresZone.SetDefaults();
			NozzlePresZone.SetDefaults();
			ChillerTempZone.SetDefaults();
			NozzleTempZone.SetDefaults();
			BoosterMotor.SetDefaults();
			CO2SupplyPresSensor.SetDefaults();
			AuxPresSensor.SetDefaults();
			BoosterPresSensor.SetDefaults();
			ReferencePresSensor.SetDefaults();
			OutletPresSensor.SetDefaults();
			NozzleTempSensor.SetDefaults();
			ChillerTempSensor.SetDefaults();
			//******************************************
			//********************************************
			//************CONTROL DEFAULTS
			BoosterPresZone.ReadyCriteria.ReadyBand = 3.0;
			BoosterPresZone.ReadyCriteria.ExtendedReadyBand = 2.0;
			NozzlePresZone.ReadyCriteria.ReadyBand = 1.0;
			NozzlePresZone.ReadyCriteria.ExtendedReadyBand = 2.0;
			NozzleTempZone.ReadyCriteria.ReadyBand = 1.0;
			NozzleTempZone.ReadyCriteria.ExtendedReadyBand = 2.0;
			ChillerTempZone.ReadyCriteria.ReadyBand = 2.0;
			ChillerTempZone.ReadyCriteria.ExtendedReadyBand = 2.0;
			// These zone limits are overwritten further down. The final values are BoosterPresZone
			// 415, NozzlePresZone 375, NozzleTempZone 75 and ChillerTempZone 45.
			BoosterPresZone.ZoneLimit = 425;
			NozzlePresZone.ZoneLimit = 325;
			NozzleTempZone.ZoneLimit = 90;
			ChillerTempZone.ZoneLimit = 40;
			// These fields are reassigned through properties near the end. BoosterTimeout,
			// NozzleTimeout and StandbyLimit end at 2.0, 4.0 and 240.0 rather than the values
			// written here. The other fields end unchanged.
			bRefRange400 = true;
			iPumpTachLimit = 50;
			iFanTachLimit = 50;
			bNoLeakSense = false;
			bUseAuxPres = false;
			dNotReadyTimeout = 15.0;
			dInjMotorContactLimit =2.0;
			dBoosterTimeout =120.0;
			dBoosterTimeoutDeltaPres =5.0;
			dNozzleTimeout =240.0;
			dNozzleTimeoutDeltaPres =5.0;
			dMinCO2SupplyPressure =40.0;
			dMaxCO2SupplyPressure =76.0;
			dStandbyLimit =15.0;
			// The mask is cleared here and then set to 1 through InstalledOptions near the end, so
			// SetDefaults leaves the mask at 1.
			cInstalledOptions.Mask = 0;
			lInstallationSteps = 0;
			sSerialNumber ="??";
			sFwVersion ="??";
			iFWVer = 0;
			strDeviceName="";
			bIsDiagnosticEnabled=false;
			iCurrentLimit = 12000;

			// Gains and control-value settings for each zone. A field not assigned in this block
			// keeps what the zone's own SetDefaults gave it.
			NozzlePresZone.Pgain = 0;
			NozzlePresZone.Igain = 250;
			NozzlePresZone.Dgain = -500;
			NozzlePresZone.Initial_CV = 3000;
			NozzlePresZone.CV_Span = 8000;
			NozzlePresZone.Sum_Error_CAP = 999000;
			NozzlePresZone.ZoneLimit = 375;

			NozzleTempZone.Pgain = 1300;
			NozzleTempZone.Igain = 0;
			NozzleTempZone.Dgain = 2800;
			NozzleTempZone.CV_Span = 75;
			NozzleTempZone.Sum_Error_CAP = 10000;
			NozzleTempZone.ZoneLimit = 75;

			// No Initial_CV or CV_Span is set for the chiller zone, so both keep the values from
			// ChillerTempZone.SetDefaults.
			ChillerTempZone.Pgain = 500;
			ChillerTempZone.Igain = 100;
			ChillerTempZone.Dgain = 0;
			ChillerTempZone.Sum_Error_CAP = 20000;
			ChillerTempZone.ZoneLimit = 45;

			BoosterPresZone.Pgain = 300;
			BoosterPresZone.Igain = 100;
			BoosterPresZone.Dgain = 30;
			BoosterPresZone.Initial_CV = 100;
			BoosterPresZone.ZoneLimit = 415;
			BoosterPresZone.CV_Span = 6000;
			BoosterPresZone.Sum_Error_CAP = 40000;

			// The booster positions rise in order: AccelPos 1, RefillPos 100, CompressPos 1100,
			// DeliverPos 1300.
			BoosterMotor.StepsPerRev = 2400;
			BoosterMotor.AccelPos = 1;
			BoosterMotor.RefillPos = 100;
			BoosterMotor.CompressPos = 1100;
			BoosterMotor.DeliverPos = 1300;
			BoosterMotor.RefillRpm = 6000;
			BoosterMotor.NozzleUpPressure = 90.0;
			BoosterMotor.BoosterStartupPressure = 140.0;

			// This second pass goes through the properties, which write the same backing fields.
			// It is the pass that sets the final timeouts, the standby limit and the options mask.
			FanTachLimit = 50;
			PumpTachLimit = 50;
			NotReadyTimeout = 15.0;
			MinCO2SupplyPressure = 40.0;
			MaxCO2SupplyPressure = 76.0;
			CurrentLimit = 12000;
			InjMotorContactLimit = 2.0;
			BoosterTimeout = 2.0;
			BoosterTimeoutDeltaPres = 5.0;
			NozzleTimeout = 4.0;
			NozzleTimeoutDeltaPres = 5.0;
			StandbyLimit = 240.0;
			NoLeakSense = false;
			UseAuxPres = false;
			InstalledOptions.Mask = 1;

			// Debug.WriteLine calls are compiled only when DEBUG is defined, so release builds
			// produce none of this output. Because the logging follows every assignment, it shows
			// the final values.
			Debug.WriteLine("Jalvivex.A5.Objects::Config: Setting detaults for embedded config objects that are to be sent to the A5.");

			Debug.WriteLine("Jalvivex.A5.Objects::Config: NozzlePresZone.PGain = " + NozzlePresZone.Pgain.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: NozzlePresZone.IGain = " + NozzlePresZone.Igain.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: NozzlePresZone.DGain = " + NozzlePresZone.Dgain.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: NozzlePresZone.Initial_CV = " + NozzlePresZone.Initial_CV.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: NozzlePresZone.CV_Span = " + NozzlePresZone.CV_Span.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: NozzlePresZone.Sum_Error_CAP = " + NozzlePresZone.Sum_Error_CAP.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: NozzlePresZone.ZoneLimit = " + NozzlePresZone.ZoneLimit.ToString());

			Debug.WriteLine("Jalvivex.A5.Objects::Config: NozzleTempZone.PGain = " + NozzleTempZone.Pgain.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: NozzleTempZone.IGain = " + NozzleTempZone.Igain.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: NozzleTempZone.DGain = " + NozzleTempZone.Dgain.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: NozzleTempZone.Initial_CV = " + NozzleTempZone.Initial_CV.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: NozzleTempZone.CV_Span = " + NozzleTempZone.CV_Span.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: NozzleTempZone.Sum_Error_CAP = " + NozzleTempZone.Sum_Error_CAP.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: NozzleTempZone.ZoneLimit = " + NozzleTempZone.ZoneLimit.ToString());

			Debug.WriteLine("Jalvivex.A5.Objects::Config: ChillerTempZone.PGain = " + ChillerTempZone.Pgain.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: ChillerTempZone.IGain = " + ChillerTempZone.Igain.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: ChillerTempZone.DGain = " + ChillerTempZone.Dgain.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: ChillerTempZone.Initial_CV = " + ChillerTempZone.Initial_CV.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: ChillerTempZone.CV_Span = " + ChillerTempZone.CV_Span.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: ChillerTempZone.Sum_Error_CAP = " + ChillerTempZone.Sum_Error_CAP.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: ChillerTempZone.ZoneLimit = " + ChillerTempZone.ZoneLimit.ToString());

			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterPresZone.PGain = " + BoosterPresZone.Pgain.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterPresZone.IGain = " + BoosterPresZone.Igain.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterPresZone.DGain = " + BoosterPresZone.Dgain.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterPresZone.Initial_CV = " + BoosterPresZone.Initial_CV.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterPresZone.ZoneLimit = " + BoosterPresZone.ZoneLimit.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterPresZone.CV_Span = " + BoosterPresZone.CV_Span.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterPresZone.Sum_Error_CAP = " + BoosterPresZone.Sum_Error_CAP.ToString());

			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterMotor.StepsPerRev = " + BoosterMotor.StepsPerRev.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterMotor.AccelPos = " + BoosterMotor.AccelPos.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterMotor.NozzleUpPressure = " + BoosterMotor.NozzleUpPressure.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterMotor.RefillPos = " + BoosterMotor.RefillPos.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterMotor.RefillRpm = " + BoosterMotor.RefillRpm.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterMotor.CompressPos = " + BoosterMotor.CompressPos.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterMotor.DeliverPos = " + BoosterMotor.DeliverPos.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: BoosterMotor.BoosterStartupPressure = " + BoosterMotor.BoosterStartupPressure.ToString());

			// These lines read the backing fields directly, and the property writes above changed
			// those same fields, so the logged numbers match the properties.
			Debug.WriteLine("Jalvivex.A5.Objects::Config: iFanTachLimt = " + iFanTachLimit.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: iPumpTachLimit = " + iPumpTachLimit.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: dNotReadyTimeout = " + dNotReadyTimeout.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: dMinCO2SupplyPressure = " + dMinCO2SupplyPressure.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: dMaxCO2SupplyPressure = " + dMaxCO2SupplyPressure.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: iCurrentLimit = " + iCurrentLimit.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: dInjMotorContactLimit = " +dInjMotorContactLimit.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: dBoosterTimeout = " +dBoosterTimeout.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: dBoosterTimeoutDeltaPres = " +dBoosterTimeoutDeltaPres.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: dNozzleTimeout = " +dNozzleTimeout.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: dNozzleTimeoutDeltaPres = " +dNozzleTimeoutDeltaPres.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: dStandbyLimit = " + dStandbyLimit.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: bNoLeakSense = " + bNoLeakSense.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: bUseAuxPres = " + bUseAuxPres.ToString());
			Debug.WriteLine("Jalvivex.A5.Objects::Config: iInstalledOptions = " + cInstalledOptions.Mask);
		}
		public bool RefRange400
		{
			get { return bRefRange400; }
			set { bRefRange400 = value; }
		}
		public int PumpTachLimit
		{
			get { return iPumpTachLimit; }
			set { iPumpTachLimit = value; }
		}
		public int FanTachLimit
		{
			get { return iFanTachLimit; }
			set { iFanTachLimit = value; }
		}
		public bool NoLeakSense
		{
			get { return bNoLeakSense; }
			set { bNoLeakSense = value; }
		}
		public bool UseAuxPres
		{
			get { return bUseAuxPres; }
			set { bUseAuxPres = value; }
		}
		public double NotReadyTimeout
		{
			get { return dNotReadyTimeout; }
			set { dNotReadyTimeout = value; }
		}
		public double InjMotorContactLimit
		{
			get { return dInjMotorContactLimit; }
			set { dInjMotorContactLimit = value; }
		}
		public double BoosterTimeout
		{
			get { return dBoosterTimeout; }
			set { dBoosterTimeout = value; }
		}
		public double BoosterTimeoutDeltaPres
		{
			get { return dBoosterTimeoutDeltaPres; }
			set { dBoosterTimeoutDeltaPres = value; }
		}
		public double NozzleTimeout
		{
			get { return dNozzleTimeout; }
			set { dNozzleTimeout = value; }
		}
		public double NozzleTimeoutDeltaPres
		{
			get { return dNozzleTimeoutDeltaPres; }
			set { dNozzleTimeoutDeltaPres = value; }
		}
		public double MinCO2SupplyPressure
		{
			get { return dMinCO2SupplyPressure; }
			set { dMinCO2SupplyPressure = value; }
		}
		public double MaxCO2SupplyPressure
		{
			get { return dMaxCO2SupplyPressure; }
			set { dMaxCO2SupplyPressure = value; }
		}
		public InstalledOptionsMask InstalledOptions
		{
			get { return cInstalledOptions; }
		}
		public long InstallationSteps
		{
			get { return lInstallationSteps; }
			set { lInstallationSteps = value; }
		}
		public string SerialNumber
		{
			get { return sSerialNumber; }
		}
		public string FwVersion
		{
			get { return sFwVersion; }
		}
		public DateTime UploadTime
		{
			get { return dtUploadTime; }
		}
		public int CurrentLimit
		{
			get { return iCurrentLimit; }
			set { iCurrentLimit = value; }
		}
		public double StandbyLimit
		{
			get { return dStandbyLimit; }
			set { dStandbyLimit = value; }
		}

		/// <summary>
		/// Each access casts obj to Config. A non-Config obj throws InvalidCastException on the
		/// first line, and a null obj throws NullReferenceException there, so nothing is copied in
		/// either case. Nested CopyFrom calls still run in this order, so a failure partway leaves
		/// earlier fields copied and later ones unchanged. FWVer is not copied.
		/// </summary>
		public override void CopyFrom(JalvivexCookieDataObject obj)
		{
			try
			{
				// The zone and motor objects keep their identity here. Only their contents change,
				// through their own CopyFrom.
				BoosterPresZone.CopyFrom(((Config)obj).BoosterPresZone);
				NozzlePresZone.CopyFrom(((Config)obj).NozzlePresZone);
				ChillerTempZone.CopyFrom(((Config)obj).ChillerTempZone);
				NozzleTempZone.CopyFrom(((Config)obj).NozzleTempZone);
				BoosterMotor.CopyFrom(((Config)obj).BoosterMotor);

				// Scalars are copied field by field. Any new field must be added here as well, or
				// CopyFrom will leave it at its current value.
				bRefRange400 = ((Config)obj).bRefRange400;
				iPumpTachLimit = ((Config)obj).iPumpTachLimit;
				iFanTachLimit = ((Config)obj).iFanTachLimit;
				bNoLeakSense = ((Config)obj).bNoLeakSense;
				dNotReadyTimeout =((Config)obj).dNotReadyTimeout;
				bUseAuxPres = ((Config)obj).bUseAuxPres;
				dMinCO2SupplyPressure =((Config)obj).dMinCO2SupplyPressure;
				dMaxCO2SupplyPressure =((Config)obj).dMaxCO2SupplyPressure;
				dInjMotorContactLimit =((Config)obj).dInjMotorContactLimit;
				dBoosterTimeout =((Config)obj).dBoosterTimeout;
				dBoosterTimeoutDeltaPres =((Config)obj).dBoosterTimeoutDeltaPres;
				dNozzleTimeout =((Config)obj).dNozzleTimeout;
				dNozzleTimeoutDeltaPres = ((Config)obj).dNozzleTimeoutDeltaPres;
				dStandbyLimit =((Config)obj).dStandbyLimit;

				CO2SupplyPresSensor.CopyFrom(((Config)obj).CO2SupplyPresSensor);
				AuxPresSensor.CopyFrom(((Config)obj).AuxPresSensor);
				BoosterPresSensor.CopyFrom(((Config)obj).BoosterPresSensor);
				ReferencePresSensor.CopyFrom(((Config)obj).ReferencePresSensor);
				OutletPresSensor.CopyFrom(((Config)obj).OutletPresSensor);
				NozzleTempSensor.CopyFrom(((Config)obj).NozzleTempSensor);
				ChillerTempSensor.CopyFrom(((Config)obj).ChillerTempSensor);

				// The mask value is copied, not the mask object, so this Config keeps its own
				// InstalledOptionsMask instance.
				cInstalledOptions.Mask = ((Config)obj).cInstalledOptions.Mask;
				lInstallationSteps =((Config)obj).lInstallationSteps;
				iCurrentLimit = ((Config)obj).iCurrentLimit;
				sSerialNumber = ((Config)obj).sSerialNumber;
				sFwVersion = ((Config)obj).sFwVersion;
				dtUploadTime = ((Config)obj).dtUploadTime;
				// The port is read through the ComPort getter, which returns the same field as the
				// other lines read directly.
				sComPort = ((Config)obj).ComPort;
				strDeviceName = ((Config)obj).strDeviceName;
				bIsDiagnosticEnabled =((Config)obj).bIsDiagnosticEnabled;
			}
			catch (Exception ex)
			{
				// The exception is only traced, with the inner message when there is one. The
				// caller gets no signal that the copy stopped early.
				Trace.WriteLine("Exception:A5 Config Object:CopyFrom " + ex.Message);
				if (ex.InnerException != null)
					Trace.WriteLine("Exception:A5 Config Object:CopyFrom " + ex.InnerException.Message);
			}
		}
	}
}
