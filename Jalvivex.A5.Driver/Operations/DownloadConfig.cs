/*
 * Writes a stored configuration to the instrument only after the instrument's serial number
 * matches the one in that configuration. The constructor copies each Config value into a prepared
 * command object and routes every command's completion event to one handler. It places only the
 * serial-number query in Script. CommandComplete runs after each command. On the first completion,
 * if the serial number matches, it appends the setting commands, plus five more when the config's
 * firmware version is 3 or higher.
 */
using System;
using Jalvivex.Utilities;
using Jalvivex.A5.Objects;
using Jalvivex.A5.Driver.Commands;
using NLog;

namespace Jalvivex.A5.Driver.Operations
{
	public class DownloadConfig : Operation
	{
		/// <summary>
		/// Static, so one logger is shared by every instance.
		/// </summary>
		private static Logger nlogger = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Each command object is created once per operation and filled in the constructor. The
		/// set_ commands reach Script only through CommandComplete.
		/// </summary>
		SerNoQuery snum_query = new SerNoQuery();
		SetCO2SupplyPresSensor set_csps = new SetCO2SupplyPresSensor();
		SetAuxPresSensor set_aps = new SetAuxPresSensor();
		SetBoosterPresSensor set_bps = new SetBoosterPresSensor();
		SetReferencePresSensor set_rps = new SetReferencePresSensor();
		SetNozzlePresSensor	set_nps = new SetNozzlePresSensor();	
		SetNozzleTempSensor	set_nts = new SetNozzleTempSensor();
		SetChillerTempSensor	set_cts = new SetChillerTempSensor();
		BoosterMotorControl set_bmsc = new BoosterMotorControl();
		StartupControl set_uppr = new StartupControl();
		SetNozzlePresPids set_np_pid = new SetNozzlePresPids();
		SetNozzleTempPids set_nt_pid = new SetNozzleTempPids();
		SetChillerTempPids set_ct_pid = new SetChillerTempPids();
		SetBoosterPresPids set_bp_pid = new SetBoosterPresPids();
		SetNozzlePresReadyBand set_np_rb = new SetNozzlePresReadyBand();
		SetNozzleTempReadyBand set_nt_rb = new SetNozzleTempReadyBand();
		SetChillerTempReadyBand set_ct_rb = new SetChillerTempReadyBand();
		SetBoosterPresReadyBand set_bp_rb = new SetBoosterPresReadyBand();
		TachCommand set_tach = new TachCommand();
		LeakSenseCommand set_leak = new LeakSenseCommand();
		GlobalNotReadyTimeoutCommand set_nrt = new GlobalNotReadyTimeoutCommand();
		StandbyLimitTimeoutCommand set_slim = new StandbyLimitTimeoutCommand();
		LowPresThresholdCommand set_lowp = new LowPresThresholdCommand();
		UseAuxPresCommand set_auxp = new UseAuxPresCommand();
		InstalledOptionsCommand set_opts = new InstalledOptionsCommand();
		InstallationStepsCommand set_steps = new InstallationStepsCommand();
		CurrentLimitCommand set_lamp = new CurrentLimitCommand();
		InjMotorContactLimitCommand set_imcl = new InjMotorContactLimitCommand();
		BoosterPresTimeoutCommand set_bpto = new BoosterPresTimeoutCommand();
		NozzlePresTimeoutCommand set_npto = new NozzlePresTimeoutCommand();
		/// <summary>
		/// The serial number and firmware version are kept from the config for the two checks in
		/// CommandComplete.
		/// </summary>
		string sSerNum = "";
		int iFWVer;
		
		/// <summary>
		/// Config is read only inside this constructor and is never reassigned through ref. Its
		/// settings are handed to the command objects by property assignment.
		/// </summary>
		public DownloadConfig(ref Config config)
		{
			OperationName = " DownloadConfig ";

			// Every command, including those appended later, reports to the same handler, so
			// CmdIndex counts all completions and not only the query's.
			snum_query.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_csps.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_aps.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_bps.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_rps.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_nps.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_nts.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_cts.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_bmsc.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_np_pid.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_nt_pid.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_ct_pid.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_bp_pid.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_np_rb.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_nt_rb.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_ct_rb.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_bp_rb.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_tach.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_leak.CommandCompleteEvent += new CommandComplete_delegate (CommandComplete);
			set_nrt.CommandCompleteEvent += new CommandComplete_delegate (CommandComplete);
			set_slim.CommandCompleteEvent += new CommandComplete_delegate (CommandComplete);
			set_lowp.CommandCompleteEvent += new CommandComplete_delegate (CommandComplete);
			set_auxp.CommandCompleteEvent += new CommandComplete_delegate (CommandComplete);
			set_opts.CommandCompleteEvent += new CommandComplete_delegate (CommandComplete);
			set_steps.CommandCompleteEvent += new CommandComplete_delegate (CommandComplete);
			set_uppr.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_lamp.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_imcl.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_bpto.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_npto.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			//
			// The first job of this operation is to make sure that the config
			// data we're downloading to the instrument actually belongs to the
			// instrument by verifying that the instrument's serial number is what we 
			// expect it to be. 
			// We add the query to the script immediately so that it is running as 
			// the first part of the operation. The rest of the script items are 
			// added to the script as a result of the query return.
			//
			Script.Add( snum_query );

			// Each sensor command receives the same eight calibration values: offset, span, range,
			// the l_ and h_ millivolt and value pairs, and the calibration date.
			set_csps.Offset = config.CO2SupplyPresSensor.Offset;
			set_csps.Span = config.CO2SupplyPresSensor.Span;
			set_csps.Range = config.CO2SupplyPresSensor.Range;
			set_csps.l_mVolt = config.CO2SupplyPresSensor.l_mVolt;
			set_csps.l_value = config.CO2SupplyPresSensor.l_value;
			set_csps.h_mVolt = config.CO2SupplyPresSensor.h_mVolt;
			set_csps.h_value = config.CO2SupplyPresSensor.h_value;
			set_csps.iCalibDate = config.CO2SupplyPresSensor.iCalibDate;


			set_aps.Offset = config.AuxPresSensor.Offset;
			set_aps.Span = config.AuxPresSensor.Span;
			set_aps.Range = config.AuxPresSensor.Range;
			set_aps.l_mVolt = config.AuxPresSensor.l_mVolt;
			set_aps.l_value = config.AuxPresSensor.l_value;
			set_aps.h_mVolt = config.AuxPresSensor.h_mVolt;
			set_aps.h_value = config.AuxPresSensor.h_value;
			set_aps.iCalibDate = config.AuxPresSensor.iCalibDate;


			set_bps.Offset = config.BoosterPresSensor.Offset;
			set_bps.Span = config.BoosterPresSensor.Span;
			set_bps.Range = config.BoosterPresSensor.Range;
			set_bps.l_mVolt = config.BoosterPresSensor.l_mVolt;
			set_bps.l_value = config.BoosterPresSensor.l_value;
			set_bps.h_mVolt = config.BoosterPresSensor.h_mVolt;
			set_bps.h_value = config.BoosterPresSensor.h_value;
			set_bps.iCalibDate = config.BoosterPresSensor.iCalibDate;


			set_rps.Offset = config.ReferencePresSensor.Offset;
			set_rps.Span = config.ReferencePresSensor.Span;
			set_rps.Range = config.ReferencePresSensor.Range;
			set_rps.l_mVolt = config.ReferencePresSensor.l_mVolt;
			set_rps.l_value = config.ReferencePresSensor.l_value;
			set_rps.h_mVolt = config.ReferencePresSensor.h_mVolt;
			set_rps.h_value = config.ReferencePresSensor.h_value;
			set_rps.iCalibDate = config.ReferencePresSensor.iCalibDate;


			// The nozzle pressure command is filled from OutletPresSensor.
			set_nps.Offset = config.OutletPresSensor.Offset;
			set_nps.Span = config.OutletPresSensor.Span;
			set_nps.Range = config.OutletPresSensor.Range;
			set_nps.l_mVolt = config.OutletPresSensor.l_mVolt;
			set_nps.l_value = config.OutletPresSensor.l_value;
			set_nps.h_mVolt = config.OutletPresSensor.h_mVolt;
			set_nps.h_value = config.OutletPresSensor.h_value;
			set_nps.iCalibDate = config.OutletPresSensor.iCalibDate;

			
			set_nts.Offset = config.NozzleTempSensor.Offset;
			set_nts.Span = config.NozzleTempSensor.Span;
			set_nts.Range = config.NozzleTempSensor.Range;
			set_nts.l_mVolt = config.NozzleTempSensor.l_mVolt;
			set_nts.l_value = config.NozzleTempSensor.l_value;
			set_nts.h_mVolt = config.NozzleTempSensor.h_mVolt;
			set_nts.h_value = config.NozzleTempSensor.h_value;
			set_nts.iCalibDate = config.NozzleTempSensor.iCalibDate;

			
			set_cts.Offset = config.ChillerTempSensor.Offset;
			set_cts.Span = config.ChillerTempSensor.Span;
			set_cts.Range = config.ChillerTempSensor.Range;
			set_cts.l_mVolt = config.ChillerTempSensor.l_mVolt;
			set_cts.l_value = config.ChillerTempSensor.l_value;
			set_cts.h_mVolt = config.ChillerTempSensor.h_mVolt;
			set_cts.h_value = config.ChillerTempSensor.h_value;
			set_cts.iCalibDate = config.ChillerTempSensor.iCalibDate;

			
			// Positions, steps per revolution and refill speed go to one motor command. The two
			// pressures after them go to set_uppr, which is scripted only for firmware 3 or later.
			set_bmsc.StepsPerRev = config.BoosterMotor.StepsPerRev;
			set_bmsc.AccelPos = config.BoosterMotor.AccelPos;
			set_bmsc.RefillPos = config.BoosterMotor.RefillPos;
			set_bmsc.CompressPos = config.BoosterMotor.CompressPos;
			set_bmsc.DeliverPos = config.BoosterMotor.DeliverPos;

			set_bmsc.RefillRpm = config.BoosterMotor.RefillRpm;

			set_uppr.NozzleUpPressure = config.BoosterMotor.NozzleUpPressure;
			set_uppr.BoosterStartupPressure = config.BoosterMotor.BoosterStartupPressure;

			// The ZoneLimit setters convert at assignment: pressure zones through
			// ConvPres2DevUnits and temperature zones through ConvTemp2DevUnits. The command
			// therefore holds device units, and reading ZoneLimit back returns a truncated int.
			set_np_pid.Pgain = config.NozzlePresZone.Pgain;
			set_np_pid.Igain = config.NozzlePresZone.Igain;
			set_np_pid.Dgain = config.NozzlePresZone.Dgain;
			set_np_pid.CV_Span = config.NozzlePresZone.CV_Span;
			set_np_pid.Sum_Error_CAP = config.NozzlePresZone.Sum_Error_CAP;
			set_np_pid.Initial_CV = config.NozzlePresZone.Initial_CV;
			set_np_pid.ZoneLimit = config.NozzlePresZone.ZoneLimit;
			

			set_nt_pid.Pgain = config.NozzleTempZone.Pgain;
			set_nt_pid.Igain = config.NozzleTempZone.Igain;
			set_nt_pid.Dgain = config.NozzleTempZone.Dgain;
			set_nt_pid.CV_Span = config.NozzleTempZone.CV_Span;
			set_nt_pid.Sum_Error_CAP = config.NozzleTempZone.Sum_Error_CAP;
			set_nt_pid.Initial_CV = config.NozzleTempZone.Initial_CV;
			set_nt_pid.ZoneLimit = config.NozzleTempZone.ZoneLimit;

	
			set_ct_pid.Pgain = config.ChillerTempZone.Pgain;
			set_ct_pid.Igain = config.ChillerTempZone.Igain;
			set_ct_pid.Dgain = config.ChillerTempZone.Dgain;
			set_ct_pid.CV_Span = config.ChillerTempZone.CV_Span;
			set_ct_pid.Sum_Error_CAP = config.ChillerTempZone.Sum_Error_CAP;
			set_ct_pid.Initial_CV = config.ChillerTempZone.Initial_CV;
			set_ct_pid.ZoneLimit = config.ChillerTempZone.ZoneLimit;
			

			// Assigning ZoneLimit before Initial_CV here does not change the output, because
			// Format reads all the fields together.
			set_bp_pid.Pgain = config.BoosterPresZone.Pgain;
			set_bp_pid.Igain = config.BoosterPresZone.Igain;
			set_bp_pid.Dgain = config.BoosterPresZone.Dgain;
			set_bp_pid.CV_Span = config.BoosterPresZone.CV_Span;
			set_bp_pid.Sum_Error_CAP = config.BoosterPresZone.Sum_Error_CAP;
			set_bp_pid.ZoneLimit = config.BoosterPresZone.ZoneLimit;
			set_bp_pid.Initial_CV = config.BoosterPresZone.Initial_CV;

			// Each ready-band command takes three values for its zone: ZoneRequired, the band and
			// the extended band.
			set_bp_rb.ZoneRequired         = config.BoosterPresZone.ReadyCriteria.ZoneRequired;
			set_bp_rb.ReadyBand			   = config.BoosterPresZone.ReadyCriteria.ReadyBand;
			set_bp_rb.ExtendedReadyBand    = config.BoosterPresZone.ReadyCriteria.ExtendedReadyBand;
			set_np_rb.ZoneRequired         = config.NozzlePresZone.ReadyCriteria.ZoneRequired;
			set_np_rb.ReadyBand            = config.NozzlePresZone.ReadyCriteria.ReadyBand;
			set_np_rb.ExtendedReadyBand    = config.NozzlePresZone.ReadyCriteria.ExtendedReadyBand;
			set_nt_rb.ZoneRequired    	   = config.NozzleTempZone.ReadyCriteria.ZoneRequired;
			set_nt_rb.ReadyBand        	   = config.NozzleTempZone.ReadyCriteria.ReadyBand;
			set_nt_rb.ExtendedReadyBand		= config.NozzleTempZone.ReadyCriteria.ExtendedReadyBand;
			set_ct_rb.ZoneRequired    	   = config.ChillerTempZone.ReadyCriteria.ZoneRequired;
			set_ct_rb.ReadyBand        	   = config.ChillerTempZone.ReadyCriteria.ReadyBand;
			set_ct_rb.ExtendedReadyBand		= config.ChillerTempZone.ReadyCriteria.ExtendedReadyBand;

			// The fan and pump tach limits share one command.
			set_tach.FanSpeed = config.FanTachLimit;
			set_tach.PumpSpeed = config.PumpTachLimit;

			// Leak sensing is always sent as enabled; this value is not taken from the config.
			set_leak.Disabled = false;


			set_nrt.NotReadyLimit = config.NotReadyTimeout;

			set_slim.StandbyLimit = config.StandbyLimit;

			set_imcl.InjMotorContactLimit = config.InjMotorContactLimit;
			
			// set_bpto, set_npto and set_imcl are scripted only for firmware 3 or later.
			set_bpto.BoosterTimeout = config.BoosterTimeout;
			set_bpto.BoosterTimeoutDeltaPres = config.BoosterTimeoutDeltaPres;
			
			set_npto.NozzleTimeout = config.NozzleTimeout;
			set_npto.NozzleTimeoutDeltaPres = config.NozzleTimeoutDeltaPres;
			
			// Both the minimum and the maximum supply pressure go into the single set_lowp
			// command.
			set_lowp.PresLimit = config.MinCO2SupplyPressure;
			set_lowp.MaxPresLimit = config.MaxCO2SupplyPressure;

			set_auxp.UseAuxPres = config.UseAuxPres;

			// Only Mask is copied, and it is assigned onto the command's InstalledOptions object.
			set_opts.InstalledOptions.Mask = config.InstalledOptions.Mask;

			set_steps.InstallationSteps = config.InstallationSteps;

			// set_lamp is scripted only for firmware 3 or later.
			set_lamp.CurrentLimit = config.CurrentLimit;
			// Kept for CommandComplete: the serial number is compared with the instrument's reply,
			// and the firmware version decides whether the extra commands are added.
			sSerNum = config.sSerialNumber;
			iFWVer = config.FWVer;
		}

		//
		// This function makes sure that the instrument's serial number is OK as
		// well as setting up the downloading of the rest of the configuration. 
		// We have to do this in two stages as we don't know if we need to download
		// the new config till we find out what the serial number is...
		//
		public void CommandComplete(Command cmd)
		{			
			// Logs every completion before any decision, including a serial-number reply that
			// fails to match.
			nlogger.Trace( "command {0}, {1} -> {2}", CmdIndex, cmd.CommandStr, cmd.ResponseStr ); 

			// CmdIndex grows by one on each completion, so it can be 0 at most for the first
			// completion, which is expected to come from snum_query. The && stops the cast from
			// running for later commands, which are not SerNoQuery. The string comparison is exact
			// and case-sensitive, so "AB12" does not match "ab12". On a mismatch nothing more is
			// added to Script.
			if( CmdIndex == 0 && ((SerNoQuery)cmd).SerNum == sSerNum )
			{
				// Appended in a fixed order: the seven sensor calibrations, the motor, the four
				// PID zones, the four ready bands, then the single limits and options. That makes
				// 24 commands in all.
				Script.Add( set_csps );
				Script.Add( set_aps );
				Script.Add( set_bps );
				Script.Add( set_rps );
				Script.Add( set_nps );
				Script.Add( set_nts );
				Script.Add( set_cts );
				Script.Add( set_bmsc );
				Script.Add( set_np_pid );
				Script.Add( set_nt_pid );
				Script.Add( set_ct_pid );
				Script.Add( set_bp_pid );
				Script.Add( set_np_rb );
				Script.Add( set_nt_rb );
				Script.Add( set_ct_rb );
				Script.Add( set_bp_rb );
				Script.Add( set_tach );
				Script.Add( set_leak );
				Script.Add( set_nrt );
				Script.Add( set_slim );
				Script.Add( set_lowp );
				Script.Add( set_auxp );
				Script.Add( set_opts );
				Script.Add( set_steps );
				// Firmware 3 or newer also gets the start-up pressures, the current limit, the
				// motor contact limit and both pressure timeouts. iFWVer 2 gives 24 commands after
				// the query; iFWVer 3 gives 29.
				if( iFWVer >= 3 )
				{
					Script.Add( set_uppr );
					Script.Add( set_lamp );
					Script.Add( set_imcl );
					Script.Add( set_bpto );
					Script.Add( set_npto );
				}
			}

			// Because it is incremented on every completion, the index is never 0 again after the
			// first command, so the settings cannot be appended twice.
			CmdIndex++;
		}


	}
}
