/*
 * Collects a full device status snapshot by running a list of query commands and turning their
 * replies into a Status record. The constructor subscribes every query's completion event to
 * CommandComplete and fills the inherited Script with 23 queries, version first. Once the version
 * reply is in, CommandComplete may append three more. UpdateStatusObj takes a Status object,
 * copies the queries' latest values into it, and derives the run state and the supply and BPR
 * readiness codes. It then resets ErrorState and both description strings and rebuilds them
 * through DecodeHwMask and a final readiness chain. The query objects are the state shared between
 * the two halves: UpdateStatusObj reads whatever each one currently holds.
 */
using Jalvivex.A5.Driver.Commands;
using Jalvivex.A5.Objects;


namespace Jalvivex.A5.Driver.Operations
	{
  /// <summary>
  /// Runs every query once per poll; each completion advances CmdIndex by one, so the script ends
  /// after the last reply.
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("D205567B-DF16-3941-B501-51F7291616F7")]
	public class StatusPoll : Operation
		{
		/// <summary>
		/// Each query object is created once per StatusPoll and keeps the values parsed from its
		/// replies. UpdateStatusObj reads these fields directly rather than receiving them from
		/// CommandComplete.
		/// </summary>
		public VerQuery VersionQuery = new VerQuery();
		public StatusQuery StatusQuery = new StatusQuery();
		public DeviceStatusQuery DeviceStatusQuery = new DeviceStatusQuery();
		public NozzlePresQuery NozzlePresQuery = new NozzlePresQuery();
		public NozzleTempQuery NozzleTempQuery = new NozzleTempQuery();
		public ChillerTempQuery ChillerTempQuery = new ChillerTempQuery();
		public BoosterPresQuery BoosterPresQuery = new BoosterPresQuery();
		public AuxPresQuery AuxPresQuery = new AuxPresQuery();
		public MotorPosQuery MotorPosQuery = new MotorPosQuery();
		/// <summary>
		/// RpmQuery is declared among the sensor queries but added to Script after AdcQuery. Field
		/// order here has no effect; only the Script.Add sequence in the constructor decides a
		/// query's place in the list.
		/// </summary>
		public RpmQuery RpmQuery = new RpmQuery(); 
		public NozzlePresPidQuery NozzlePresPidQuery = new NozzlePresPidQuery();
		public NozzleTempPidQuery NozzleTempPidQuery = new NozzleTempPidQuery();
		public ChillerTempPidQuery ChillerTempPidQuery = new ChillerTempPidQuery();
		public BoosterPresPidQuery BoosterPresPidQuery = new BoosterPresPidQuery();
		public SupplyPresQuery SupplyPresQuery = new SupplyPresQuery();
		public OutletTempQuery OutletTempQuery = new OutletTempQuery();

		/// <summary>
		/// Created and subscribed always, but only added to Script for newer firmware; on older
		/// firmware their values stay at defaults and still flow into the status record.
		/// </summary>
		public MassFlowQuery MassFlowQuery = new MassFlowQuery();
		public ChillerCurrentQuery ChillerCurrentQuery = new ChillerCurrentQuery();
		public AmbientTempQuery AmbientTempQuery = new AmbientTempQuery();

		/// <summary>
		/// Of these four, NozzleTempPidStatusQuery and ChillerTempPidStatusQuery supply the
		/// ZoneCommand values that UpdateStatusObj turns into duty cycles.
		/// </summary>
		public NozzlePresPidStatusQuery NozzlePresPidStatusQuery = new NozzlePresPidStatusQuery();
		public NozzleTempPidStatusQuery NozzleTempPidStatusQuery = new NozzleTempPidStatusQuery();
		public ChillerTempPidStatusQuery ChillerTempPidStatusQuery = new ChillerTempPidStatusQuery();
		public BoosterPresPidStatusQuery BoosterPresPidStatusQuery = new BoosterPresPidStatusQuery();

		public AdcQuery AdcQuery = new AdcQuery();
		public DebugQuery DBGQuery = new DebugQuery();
		public DebugHexQuery DBXQuery = new DebugHexQuery();

		/// <summary>
		/// Subscription and scripting use separate lists. All 26 queries are subscribed to
		/// CommandComplete, but only 23 are put into Script here; the last three are added by
		/// CommandComplete when the firmware allows.
		/// </summary>
		public StatusPoll()
			{
			OperationName = " StatusPoll";
			VersionQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			StatusQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			DeviceStatusQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			NozzlePresQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			NozzleTempQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			BoosterPresQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			AuxPresQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			ChillerTempQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			MotorPosQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);

			NozzlePresPidQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			NozzleTempPidQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			ChillerTempPidQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			BoosterPresPidQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);

			NozzlePresPidStatusQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			NozzleTempPidStatusQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			ChillerTempPidStatusQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			BoosterPresPidStatusQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);

			// Subscribing these queries now means that when CommandComplete appends them to Script
			// later, no second subscription is needed. Their replies then advance CmdIndex like
			// every other query's.
			MassFlowQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			SupplyPresQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			OutletTempQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			AmbientTempQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			ChillerCurrentQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);

			AdcQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			RpmQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			DBGQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);
			DBXQuery.CommandCompleteEvent += new CommandComplete_delegate(this.CommandComplete);

			// VersionQuery must stay first: CommandComplete checks the firmware version when
			// CmdIndex reaches 1, before the flow queries are appended.
			Script.Add(VersionQuery);
			Script.Add(StatusQuery);
			Script.Add(DeviceStatusQuery);
			Script.Add(NozzlePresQuery);
			Script.Add(NozzleTempQuery);
			Script.Add(ChillerTempQuery);
			Script.Add(BoosterPresQuery);
			Script.Add(AuxPresQuery);
			Script.Add(MotorPosQuery);

			Script.Add(NozzlePresPidQuery);
			Script.Add(NozzleTempPidQuery);
			Script.Add(ChillerTempPidQuery);
			Script.Add(BoosterPresPidQuery);

			// SupplyPresQuery and OutletTempQuery are scripted without any version check, unlike
			// the mass flow group. UpdateStatusObj copies their values into CO2SupplyPressure and
			// CO2OutletTemp.
			Script.Add(SupplyPresQuery);
			Script.Add(OutletTempQuery);

			Script.Add(NozzlePresPidStatusQuery);
			Script.Add(NozzleTempPidStatusQuery);
			Script.Add(ChillerTempPidStatusQuery);
			Script.Add(BoosterPresPidStatusQuery);

			Script.Add(AdcQuery);
			Script.Add(RpmQuery);
			Script.Add(DBGQuery);
			Script.Add(DBXQuery);

			}

		/// <summary>
		/// Every subscribed query lands here, in script order, so CmdIndex counts completed
		/// replies.
		/// </summary>
		public void CommandComplete(Command cmd)
			{
			// CmdIndex is incremented before the test, so the version check runs inside the
			// handler for the first reply. With the constructor's order, that is the VersionQuery
			// reply, so VUF_Update and VUF_Fix have just been filled.
			CmdIndex++;
			// Worked cases of the version test: update 2 with fix 10 passes and update 2 with fix
			// 9 fails. Update 3 with any fix passes, and update 1 with any fix fails, because the
			// fix number only counts when the update number equals 2.
			if (CmdIndex == 1)
				{
				// newer firmware supports flow, chiller current and ambient temperature queries
				if ((VersionQuery.VUF_Update == 2 && VersionQuery.VUF_Fix >= 10) || VersionQuery.VUF_Update >= 3)
					{
					// Appending here puts the three queries after DBXQuery, at positions 24 to 26
					// of Script.
					Script.Add(MassFlowQuery);
					Script.Add(ChillerCurrentQuery);
					Script.Add(AmbientTempQuery);
					}
				}
			}

		/// <summary>
		/// Appends "Text, " for every set flag. The first group forces ERROR; the second only
		/// raises NOERROR to WARNING and never lowers an ERROR.
		/// </summary>
		private void DecodeHwMask(Status status)
			{
			if (status.HwErrorMask.DeviceDriverError)
				{
				status.ErrorState = ERRORSTATE.ERRORSTATE_ERROR;
				status.ErrorDescription += "Not Present or Operational, ";
				// Short texts may repeat, as in "CO2Leak, " appearing twice when both timeouts are
				// set.
				status.ErrorDescriptionShort += "NConnect, ";
				}
			// Either home flag, or both together, yields a single entry; the text does not say
			// which one was set.
			if (status.HwErrorMask.Home_WontClose || status.HwErrorMask.Home_WontOpen)
				{
				status.ErrorState = ERRORSTATE.ERRORSTATE_ERROR;
				status.ErrorDescription += "BPR-Home failure, ";
				status.ErrorDescriptionShort += "BPR-Home, ";
				}
			// Example: with ADC_Error and FanSpeedLow both set, this method leaves ERROR, the long
			// text "Adc error, Fan Speed Low, " and the short text "ADC, FanSpeed, ". The later
			// warning cannot lower the state.
			if (status.HwErrorMask.ADC_Error)
				{
				status.ErrorState = ERRORSTATE.ERRORSTATE_ERROR;
				status.ErrorDescription += "Adc error, ";
				status.ErrorDescriptionShort += "ADC, ";
				}
			if (status.HwErrorMask.Chiller_OVLD)
				{
				status.ErrorState = ERRORSTATE.ERRORSTATE_ERROR;
				status.ErrorDescription += "Peltier-Over current limit sensed, ";
				status.ErrorDescriptionShort += "Overload, ";
				}
			// The five supply and battery flags collapse into one "Power" entry, so the text does
			// not name the voltage that is out of range. The separate bits remain readable in
			// status.HwErrorMask.
			if (status.HwErrorMask.PowerSupply5V
					|| status.HwErrorMask.PowerSupply12V
					|| status.HwErrorMask.PowerSupply15V
					|| status.HwErrorMask.PowerSupply24V
					|| status.HwErrorMask.BatteryVoltage)
				{
				status.ErrorState = ERRORSTATE.ERRORSTATE_ERROR;
				status.ErrorDescription += "Power supply voltage(s) out of range, ";
				status.ErrorDescriptionShort += "Power, ";
				}
			if (status.HwErrorMask.Booster_Timeout)
				{
				status.ErrorState = ERRORSTATE.ERRORSTATE_ERROR;
				status.ErrorDescription += "CO2 Leak/Booster Timeout, ";
				status.ErrorDescriptionShort += "CO2Leak, ";
				}
			if (status.HwErrorMask.Nozzle_Timeout)
				{
				status.ErrorState = ERRORSTATE.ERRORSTATE_ERROR;
				status.ErrorDescription += "CO2 Leak/Nozzle Timeout, ";
				status.ErrorDescriptionShort += "CO2Leak, ";
				}
			if (status.HwErrorMask.LeakSensor)
				{
				status.ErrorState = ERRORSTATE.ERRORSTATE_ERROR;
				status.ErrorDescription += "Leak Detected, ";
				status.ErrorDescriptionShort += "Leak, ";
				}
			if (status.HwErrorMask.ExternalShutdown)
				{
				status.ErrorState = ERRORSTATE.ERRORSTATE_ERROR;
				status.ErrorDescription += "External Shutdown, ";
				status.ErrorDescriptionShort += "Shutdown, ";
				}
			if (status.HwErrorMask.NotReadyTimeout)
				{
				status.ErrorState = ERRORSTATE.ERRORSTATE_ERROR;
				status.ErrorDescription += "Excessive NotReady, ";
				status.ErrorDescriptionShort += "Timeout, ";
				}
			if (status.HwErrorMask.AuxOverPres)
				{
				status.ErrorState = ERRORSTATE.ERRORSTATE_ERROR;
				status.ErrorDescription += "Aux Over Pressure, ";
				status.ErrorDescriptionShort += "AuxOverPres, ";
				}

			// Warning flags come after the error flags, but the guarded assignment keeps the
			// outcome independent of that order.
			if (status.HwErrorMask.Init_Hold)
				{
				// Example: a mask with only Init_Hold and CO2SupplyLow set ends with WARNING. The
				// long text becomes "Holding For Initialization, CO2 Supply Pressure Low, " and
				// the short text "InitHold, CO2 LowP, ".
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "Holding For Initialization, ";
				status.ErrorDescriptionShort += "InitHold, ";
				}
			if (status.HwErrorMask.BoosterOverPres)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "Booster Over Pressure, ";
				status.ErrorDescriptionShort += "Booster-Limit, ";
				}
			if (status.HwErrorMask.NozzleOverPres)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "BPR Over Pressure, ";
				status.ErrorDescriptionShort += "BPR-Limit, ";
				}
			if (status.HwErrorMask.BoosterTorque)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "Booster Torque Error, ";
				status.ErrorDescriptionShort += "Torque, ";
				}
			if (status.HwErrorMask.FanSpeedLow)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "Fan Speed Low, ";
				status.ErrorDescriptionShort += "FanSpeed, ";
				}
			if (status.HwErrorMask.ChillerPrtBad)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "Chiller Prt Bad, ";
				status.ErrorDescriptionShort += "ChillPrt, ";
				}
			if (status.HwErrorMask.NozzlePrtBad)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "Nozzle Prt Bad, ";
				status.ErrorDescriptionShort += "BPR-Prt, ";
				}
			if (status.HwErrorMask.PumpSpeedLow)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "Circulation Pump Speed Low, ";
				status.ErrorDescriptionShort += "CircPump, ";
				}
			if (status.HwErrorMask.BadFlashCrc)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "Flash CRC Bad, ";
				status.ErrorDescriptionShort += "Flash, ";
				}
			if (status.HwErrorMask.BadNvRamCrc)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "NV RAM CRC Bad, ";
				status.ErrorDescriptionShort += "NV RAM, ";
				}
			if (status.HwErrorMask.CO2SupplyLow)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "CO2 Supply Pressure Low, ";
				status.ErrorDescriptionShort += "CO2 LowP, ";
				}
			if (status.HwErrorMask.CO2SupplyOverPres)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "CO2 Supply OverPressure, ";
				status.ErrorDescriptionShort += "HiCO2, ";
				}
			if (status.HwErrorMask.InjWashStall)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "InjWash Pump stall, ";
				status.ErrorDescriptionShort += "InjWash, ";
				}
			if (status.HwErrorMask.InjWashContactTimeout)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "InjWash Relay Contact Stuck, ";
				status.ErrorDescriptionShort += "Relay02, ";
				}
			if (status.HwErrorMask.BoosterDriveFault)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "Booster Drive Fault, ";
				status.ErrorDescriptionShort += "Boost, ";
				}
			if (status.HwErrorMask.ModeValveFault)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "Valve failure, ";
				status.ErrorDescriptionShort += "Valve, ";
				}
			// Descriptions list flags in the order this method tests them, error group first and
			// then warnings, so this flag's text always comes last when set.
			if (status.HwErrorMask.MeteringDriveFault)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "Metering Drive Fault, ";
				status.ErrorDescriptionShort += "Meter, ";
				}
			}

		/// <summary>
		/// Copies the latest query results into status and rebuilds the error state and
		/// descriptions from scratch on each call.
		/// </summary>
		public void UpdateStatusObj(Status status)
			{

			// Nothing here checks whether a query has replied. Each status field is taken from
			// whatever the query object currently holds.
			status.NozzlePresActual = NozzlePresQuery.PresActual;
			status.NozzlePresSetpt = NozzlePresQuery.PresSetpt;
			status.NozzlePresReady = NozzlePresQuery.PresReady;
			status.NozzlePresOn = NozzlePresQuery.PresOn;

			status.NozzleTempActual = NozzleTempQuery.TempActual;
			status.NozzleTempSetpt = NozzleTempQuery.TempSetpt;
			status.NozzleTempReady = NozzleTempQuery.TempReady;
			status.NozzleTempOn = NozzleTempQuery.TempOn;
			// The two duty cycles use different divisors, 1000 and 10; a ZoneCommand of 500 gives
			// 0.5 for the nozzle and 50 for the chiller.
			status.NozzleTempDutyCycle = NozzleTempPidStatusQuery.ZoneCommand / 1000.0;

			status.ChillerTempActual = ChillerTempQuery.TempActual;
			status.ChillerTempSetpt = ChillerTempQuery.TempSetpt;
			status.ChillerTempReady = ChillerTempQuery.TempReady;
			status.ChillerTempOn = ChillerTempQuery.TempOn;
			status.ChillerTempDutyCycle = ChillerTempPidStatusQuery.ZoneCommand / 10.0;

			status.MotorPosActual = MotorPosQuery.Actual;
			status.MotorPosSetpt = MotorPosQuery.Setpt;

			status.CO2SupplyPressure = SupplyPresQuery.CO2SupplyPres;
			status.CO2OutletTemp = OutletTempQuery.CO2OutletTemp;

			// status.Ready comes straight from SysReady, independently of SupplyReady and
			// BprReady, which are derived from the zone flags further down.
			status.OnOffStandby = StatusQuery.OnOffStandby;
			status.Ready = StatusQuery.SysReady;
			status.SupplyValveOn = StatusQuery.CO2SupplyValveOn;

			// In-run takes precedence over forced ready, and forced ready over standby.
			if (StatusQuery.InRun)
				{
				status.RunState = DrvRunState.RUNSTATE_RUN;
				}
			else if (status.AlwaysReady == 1)
				{
				status.RunState = DrvRunState.RUNSTATE_IDLE;
				}
			else
				{
				// AlwaysReady and DeviceStandby are read from status itself, not from any query,
				// so they only influence RunState if they are set on the object before this call.
				if (status.DeviceStandby)
					status.RunState = DrvRunState.RUNSTATE_STANDBY;
				else
					status.RunState = DrvRunState.RUNSTATE_IDLE;
				}

			status.RunTime = StatusQuery.RunTime;

			status.BoosterPres = BoosterPresQuery.PresActual;
			status.RefPres = BoosterPresQuery.RefPres;
			status.DeltaPres = BoosterPresQuery.DeltaPres;
			status.BoosterPresOn = BoosterPresQuery.PresOn;
			status.BoosterPresReady = BoosterPresQuery.PresReady;

			status.BoosterRpmSetpt = (double)RpmQuery.RpmSetpt;

			status.BoosterRpmActual = (double)RpmQuery.RpmActual;

			status.AuxPresActual = AuxPresQuery.PresActual;

			status.MassFlow = MassFlowQuery.MassFlow;
			status.Density = MassFlowQuery.Density;
			status.VolFlow = MassFlowQuery.VolFlow;

			status.ExtPressure = MassFlowQuery.ExtPressure;
			status.ExtPresPresent = MassFlowQuery.ExtPresent;
			status.ExtPresUnits = MassFlowQuery.ExtPresUnits;

			status.AmbientTemp = AmbientTempQuery.AmbientTemp;
			status.ChillerCurrent = ChillerCurrentQuery.ChillerCurrent;

			// Must be set before DecodeHwMask reads it below.
			status.HwErrorMask.Mask = DeviceStatusQuery.HwErrorMask;

			// Tri-state: -1 means a zone is off, 0 means on but not ready, 1 means on and ready.
			// The same holds for BprReady.
			if (status.BoosterPresOn && status.ChillerTempOn)
				{
				// Example: booster pressure on and ready with the chiller on but not ready gives
				// SupplyReady 0. Chiller temperature off gives -1, whatever the ready flags say.
				if (status.BoosterPresReady && status.ChillerTempReady) status.SupplyReady = 1;
				else status.SupplyReady = 0;
				}
			else status.SupplyReady = -1;

			// Example: nozzle pressure and temperature both on and ready gives BprReady 1. Either
			// zone off gives -1, even when the other zone is ready.
			if (status.NozzlePresOn && status.NozzleTempOn)
				{
				if (status.NozzlePresReady && status.NozzleTempReady) status.BprReady = 1;
				else status.BprReady = 0;
				}
			else status.BprReady = -1;

			// Reset here so descriptions do not accumulate across polls; DecodeHwMask appends to
			// them.
			status.ErrorState = ERRORSTATE.ERRORSTATE_NOERROR;
			status.ErrorDescription = "";
			status.ErrorDescriptionShort = "";

			// DecodeHwMask runs before the readiness chain below, so hardware texts come first in
			// both strings, ahead of any forced-ready, Off, Standby, NotReady or Ready text.
			DecodeHwMask(status);

			// Forced ready only adds text; it neither sets a warning nor adds a short description,
			// although hardware errors still raise ErrorState.
			if (status.AlwaysReady == 1)
				{
				// This branch is tested first, so a forced-ready device never gets Off, Standby or
				// NotReady text, whatever DeviceOff, DeviceStandby or its zones say.
				status.ErrorDescription += "Offline ForcedReady, ";
				}
			else if (status.DeviceOff)
				{
				// DeviceOff is tested before DeviceStandby, so a status with both set reports only
				// Off.
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				// Off and Standby are appended without the trailing ", " that the hardware texts
				// carry.
				status.ErrorDescription += "Off";
				status.ErrorDescriptionShort += "Off";
				}
			else if (status.DeviceStandby)
				{
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescription += "Standby";
				status.ErrorDescriptionShort += "Standby";
				}
			else if (status.SupplyReady==0 && status.BprReady==0)
				{
				// The short text names both stages at once, while the long text lists only the
				// zones whose ready flag is false. Example: booster pressure and nozzle
				// temperature not ready gives "Booster, BPR" and "Booster Pressure NotReady,
				// Nozzle Temp NotReady, ".
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescriptionShort += "Booster, BPR";
				if (!status.BoosterPresReady) status.ErrorDescription += "Booster Pressure NotReady, ";
				if (!status.ChillerTempReady) status.ErrorDescription += "Chiller Temp NotReady, ";
				if (!status.NozzlePresReady) status.ErrorDescription += "Nozzle Pressure NotReady, ";
				if (!status.NozzleTempReady) status.ErrorDescription += "Nozzle Temp NotReady, ";
				}
			else if (status.SupplyReady == 0)
				{
				// This branch is reached only with BprReady 1 or -1, so the nozzle zones are
				// either ready or off and are left out of the text.
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescriptionShort += "Booster";
				if (!status.BoosterPresReady) status.ErrorDescription += "Booster Pressure NotReady, ";
				if (!status.ChillerTempReady) status.ErrorDescription += "Chiller Temp NotReady, ";
				}
			else if (status.BprReady==0)
				{
				// This branch is reached only with SupplyReady 1 or -1. When neither stage is 0,
				// including both off (-1 and -1), the chain falls to the final else, which appends
				// Ready and leaves ErrorState as DecodeHwMask set it.
				if (status.ErrorState == ERRORSTATE.ERRORSTATE_NOERROR) status.ErrorState = ERRORSTATE.ERRORSTATE_WARNING;
				status.ErrorDescriptionShort += "BPR";
				if (!status.NozzlePresReady) status.ErrorDescription += "Nozzle Pressure NotReady, ";
				if (!status.NozzleTempReady) status.ErrorDescription += "Nozzle Temp NotReady, ";
				}			
			else
				{
				// "Ready" is appended even after hardware error text, so the final string can hold
				// both.
				status.ErrorDescription += "Ready";
				}
			}
		}
  }
