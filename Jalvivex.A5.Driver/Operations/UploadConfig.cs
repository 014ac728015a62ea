/*
 * Reads the device's settings by running a script of query commands, then copies the parsed
 * answers into an Objects.Config. The constructor subscribes CommandComplete to every query and
 * queues 28 of them in a fixed order. Five more queries (StartupControlQuery, CurrentLimitQuery,
 * InjMotorContactLimitQuery, BoosterPresTimeoutQuery, NozzlePresTimeoutQuery) are queued only
 * after the version reply shows VUF_Update of 3 or more. CommandComplete advances CmdIndex for
 * each finished command. After the script has run, LoadConfig copies each query's cached values
 * into the matching config fields without sending anything to the device.
 */
using Jalvivex.A5.Driver.Commands;
using NLog;
using System.Resources;
using System;
using System.Configuration;
using System.Runtime.InteropServices;


namespace Jalvivex.A5.Driver.Operations
{
    [Guid("F3E5F054-F7CD-3177-9A38-C520BAC016F8")]
    public class UploadConfig : Operation
    {

        private static Logger nlogger = LogManager.GetCurrentClassLogger();

        public string sFilePath = "";

        /// <summary>
        /// Each query object is created once per UploadConfig and keeps its parsed reply.
        /// LoadConfig later reads those cached values.
        /// </summary>
        private CO2SupplyPresSensorQuery csps_query = new CO2SupplyPresSensorQuery();
        private AuxPresSensorQuery auxp_query = new AuxPresSensorQuery();
        private BoosterPresSensorQuery bps_query = new BoosterPresSensorQuery();
        private ReferencePresSensorQuery rps_query = new ReferencePresSensorQuery();
        private NozzlePresSensorQuery nps_query = new NozzlePresSensorQuery();
        private NozzleTempSensorQuery nts_query = new NozzleTempSensorQuery();
        private ChillerTempSensorQuery cts_query = new ChillerTempSensorQuery();

        private BoosterMotorControlQuery bmsc_query = new BoosterMotorControlQuery();
        /// <summary>
        /// Subscribed in the constructor but queued only by CommandComplete when VUF_Update is 3 or
        /// more. The same holds for lamp_query, imcl_query, bpto_query and npto_query.
        /// </summary>
        private StartupControlQuery uppr_query = new StartupControlQuery();

        private NozzlePresPidQuery np_pid_query = new NozzlePresPidQuery();
        private NozzleTempPidQuery nt_pid_query = new NozzleTempPidQuery();
        private ChillerTempPidQuery ct_pid_query = new ChillerTempPidQuery();
        private BoosterPresPidQuery bp_pid_query = new BoosterPresPidQuery();

        private NozzlePresReadyBandQuery np_rb_query = new NozzlePresReadyBandQuery();
        private NozzleTempReadyBandQuery nt_rb_query = new NozzleTempReadyBandQuery();
        private ChillerTempReadyBandQuery ct_rb_query = new ChillerTempReadyBandQuery();
        private BoosterPresReadyBandQuery bp_rb_query = new BoosterPresReadyBandQuery();

        private RefRangeQuery b400_query = new RefRangeQuery();
        private SerNoQuery snum_query = new SerNoQuery();
        private VerQuery ver_query = new VerQuery();
        private TimeQuery time_query = new TimeQuery();

        private TachQuery tach_query = new TachQuery();
        private LeakSenseQuery leak_query = new LeakSenseQuery();
        private LowPresThresholdQuery lowp_query = new LowPresThresholdQuery();
        private GlobalNotReadyTimeoutQuery nrt_query = new GlobalNotReadyTimeoutQuery();
        private StandbyLimitTimeoutQuery slim_query = new StandbyLimitTimeoutQuery();

        private UseAuxPresQuery use_auxp = new UseAuxPresQuery();
        private CurrentLimitQuery lamp_query = new CurrentLimitQuery();

        /// <summary>
        /// Queued second, right after the serial number. LoadConfig uses its AuxPresControl bit to
        /// decide whether use_auxp's answer is applied.
        /// </summary>
        private InstalledOptionsQuery opts_query = new InstalledOptionsQuery();
        private InstallationStepsQuery steps_query = new InstallationStepsQuery();

        private InjMotorContactLimitQuery imcl_query = new InjMotorContactLimitQuery();
        private BoosterPresTimeoutQuery bpto_query = new BoosterPresTimeoutQuery();
        private NozzlePresTimeoutQuery npto_query = new NozzlePresTimeoutQuery();


        /// <summary>
        /// All 33 queries are subscribed here, including the five conditional ones, so any of them
        /// that runs reports through CommandComplete.
        /// </summary>
        public UploadConfig()
            : base()
        {
            OperationName = " UploadConfig ";

            snum_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);
            ver_query.CommandCompleteEvent      += new CommandComplete_delegate(this.CommandComplete);
            time_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);

            csps_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);
            auxp_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);
            bps_query.CommandCompleteEvent      += new CommandComplete_delegate(this.CommandComplete);
            rps_query.CommandCompleteEvent      += new CommandComplete_delegate(this.CommandComplete);
            nps_query.CommandCompleteEvent      += new CommandComplete_delegate(this.CommandComplete);
            nts_query.CommandCompleteEvent      += new CommandComplete_delegate(this.CommandComplete);
            cts_query.CommandCompleteEvent      += new CommandComplete_delegate(this.CommandComplete);
            bmsc_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);
            uppr_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);

            np_pid_query.CommandCompleteEvent   += new CommandComplete_delegate(this.CommandComplete);
            nt_pid_query.CommandCompleteEvent   += new CommandComplete_delegate(this.CommandComplete);
            ct_pid_query.CommandCompleteEvent   += new CommandComplete_delegate(this.CommandComplete);
            bp_pid_query.CommandCompleteEvent   += new CommandComplete_delegate(this.CommandComplete);

            np_rb_query.CommandCompleteEvent    += new CommandComplete_delegate(this.CommandComplete);
            nt_rb_query.CommandCompleteEvent    += new CommandComplete_delegate(this.CommandComplete);
            ct_rb_query.CommandCompleteEvent    += new CommandComplete_delegate(this.CommandComplete);
            bp_rb_query.CommandCompleteEvent    += new CommandComplete_delegate(this.CommandComplete);

            b400_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);
            tach_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);
            leak_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);
            nrt_query.CommandCompleteEvent      += new CommandComplete_delegate(this.CommandComplete);
            slim_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);
            lowp_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);
            use_auxp.CommandCompleteEvent       += new CommandComplete_delegate(this.CommandComplete);
            opts_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);
            steps_query.CommandCompleteEvent    += new CommandComplete_delegate(this.CommandComplete);

            lamp_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);

            imcl_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);
            bpto_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);
            npto_query.CommandCompleteEvent     += new CommandComplete_delegate(this.CommandComplete);

            // Queue order is serial number, installed options, time, then version. The version
            // query is fourth, so the conditional queries can only be appended after it has been
            // answered, behind the rest of the base list.
            Script.Add(snum_query);
            Script.Add(opts_query);
            Script.Add(time_query);
            Script.Add(ver_query);
            Script.Add(csps_query);
            Script.Add(auxp_query);
            Script.Add(bps_query);
            Script.Add(rps_query);
            Script.Add(nps_query);
            Script.Add(nts_query);
            Script.Add(cts_query);
            Script.Add(bmsc_query);
            Script.Add(np_pid_query);
            Script.Add(nt_pid_query);
            Script.Add(ct_pid_query);
            Script.Add(bp_pid_query);

            // The booster ready band is queued before the nozzle and chiller ones. LoadConfig
            // reads only cached values, so this order does not change the result.
            Script.Add(bp_rb_query);
            Script.Add(np_rb_query);
            Script.Add(nt_rb_query);
            Script.Add(ct_rb_query);

            Script.Add(b400_query);
            Script.Add(tach_query);
            Script.Add(leak_query);
            Script.Add(nrt_query);
            Script.Add(slim_query);
            Script.Add(lowp_query);
            Script.Add(use_auxp);
            // steps_query closes the base list of 28; anything CommandComplete adds comes after
            // it.
            Script.Add(steps_query);
		}

        public String FilePath
        {
            get { return sFilePath; }
            set { sFilePath=value; }
        }

        /// <summary>
        /// Runs once for each finished command and recognises the version query by its command
        /// text.
        /// </summary>
        public void CommandComplete(Command cmd)
        {
            nlogger.Trace("command {0}, {1} -> {2}", CmdIndex, cmd.CommandStr, cmd.ResponseStr);

            // Uses the VUF_Update that the version query has just parsed. With 3, five queries are
            // appended; with 2, none are, and LoadConfig then copies whatever those five objects
            // hold unqueried.
            if (cmd.CommandStr == ver_query.CommandStr && ver_query.VUF_Update >= 3)
            {
                Script.Add(uppr_query);
                Script.Add(lamp_query);

                Script.Add(imcl_query);
                Script.Add(bpto_query);
                Script.Add(npto_query);
            }


            // CmdIndex counts every completion, including the appended queries. The trace above
            // logs the value before it is increased.
            CmdIndex++;
        }

        /// <summary>
        /// Must be called after the script has completed. It only reads cached query values, so
        /// calling it earlier copies whatever the objects held before their replies were parsed.
        /// Each target sub-object on config must already exist, or the assignments throw
        /// NullReferenceException.
        /// </summary>
        public void LoadConfig(ref Objects.Config config)
        {
            //Load the config with all the queried values

            //Sensor calibration

            config.CO2SupplyPresSensor.Offset = csps_query.Offset;
            // Each sensor block copies the same eight fields from its query, with matching names
            // on both sides.
            config.CO2SupplyPresSensor.Span = csps_query.Span;
            config.CO2SupplyPresSensor.Range = csps_query.Range;
            config.CO2SupplyPresSensor.l_mVolt = csps_query.l_mVolt;
            config.CO2SupplyPresSensor.l_value = csps_query.l_value;
            config.CO2SupplyPresSensor.h_mVolt = csps_query.h_mVolt;
            config.CO2SupplyPresSensor.h_value = csps_query.h_value;
            config.CO2SupplyPresSensor.iCalibDate = csps_query.iCalibDate;

            // auxp_query is in the base script, so this calibration is copied whether or not the
            // aux pressure option is installed. Only UseAuxPres below depends on that option.
            config.AuxPresSensor.Offset = auxp_query.Offset;
            config.AuxPresSensor.Span = auxp_query.Span;
            config.AuxPresSensor.Range = auxp_query.Range;
            config.AuxPresSensor.l_mVolt = auxp_query.l_mVolt;
            config.AuxPresSensor.l_value = auxp_query.l_value;
            config.AuxPresSensor.h_mVolt = auxp_query.h_mVolt;
            config.AuxPresSensor.h_value = auxp_query.h_value;
            config.AuxPresSensor.iCalibDate = auxp_query.iCalibDate;

            config.BoosterPresSensor.Offset = bps_query.Offset;
            config.BoosterPresSensor.Span = bps_query.Span;
            config.BoosterPresSensor.Range = bps_query.Range;
            config.BoosterPresSensor.l_mVolt = bps_query.l_mVolt;
            config.BoosterPresSensor.l_value = bps_query.l_value;
            config.BoosterPresSensor.h_mVolt = bps_query.h_mVolt;
            config.BoosterPresSensor.h_value = bps_query.h_value;
            config.BoosterPresSensor.iCalibDate = bps_query.iCalibDate;

            config.ReferencePresSensor.Offset = rps_query.Offset;
            config.ReferencePresSensor.Span = rps_query.Span;
            config.ReferencePresSensor.Range = rps_query.Range;
            config.ReferencePresSensor.l_mVolt = rps_query.l_mVolt;
            config.ReferencePresSensor.l_value = rps_query.l_value;
            config.ReferencePresSensor.h_mVolt = rps_query.h_mVolt;
            config.ReferencePresSensor.h_value = rps_query.h_value;
            config.ReferencePresSensor.iCalibDate = rps_query.iCalibDate;

            // The nozzle pressure sensor query feeds the config's OutletPresSensor.
            config.OutletPresSensor.Offset = nps_query.Offset;
            config.OutletPresSensor.Span = nps_query.Span;
            config.OutletPresSensor.Range = nps_query.Range;
            config.OutletPresSensor.l_mVolt = nps_query.l_mVolt;
            config.OutletPresSensor.l_value = nps_query.l_value;
            config.OutletPresSensor.h_mVolt = nps_query.h_mVolt;
            config.OutletPresSensor.h_value = nps_query.h_value;
            config.OutletPresSensor.iCalibDate = nps_query.iCalibDate;

            // Temperature sensors use the same eight calibration fields as the pressure sensors.
            config.NozzleTempSensor.Offset = nts_query.Offset;
            config.NozzleTempSensor.Span = nts_query.Span;
            config.NozzleTempSensor.Range = nts_query.Range;
            config.NozzleTempSensor.l_mVolt = nts_query.l_mVolt;
            config.NozzleTempSensor.l_value = nts_query.l_value;
            config.NozzleTempSensor.h_mVolt = nts_query.h_mVolt;
            config.NozzleTempSensor.h_value = nts_query.h_value;
            config.NozzleTempSensor.iCalibDate = nts_query.iCalibDate;

            config.ChillerTempSensor.Offset = cts_query.Offset;
            config.ChillerTempSensor.Span = cts_query.Span;
            config.ChillerTempSensor.Range = cts_query.Range;
            config.ChillerTempSensor.l_mVolt = cts_query.l_mVolt;
            config.ChillerTempSensor.l_value = cts_query.l_value;
            config.ChillerTempSensor.h_mVolt = cts_query.h_mVolt;
            config.ChillerTempSensor.h_value = cts_query.h_value;
            config.ChillerTempSensor.iCalibDate = cts_query.iCalibDate;

            // PID values for nozzle pressure
                config.NozzlePresZone.Pgain = np_pid_query.Pgain ;
                // Each PID block copies the same seven fields from its query into one zone.
                config.NozzlePresZone.Igain = np_pid_query.Igain ;
                config.NozzlePresZone.Dgain = np_pid_query.Dgain ;
                config.NozzlePresZone.CV_Span = np_pid_query.CV_Span ;
                config.NozzlePresZone.Sum_Error_CAP = np_pid_query.Sum_Error_CAP ;
                config.NozzlePresZone.Initial_CV = np_pid_query.Initial_CV ;
                config.NozzlePresZone.ZoneLimit = np_pid_query.ZoneLimit ;


            // PID values for nozzle temp
                config.NozzleTempZone.Pgain = nt_pid_query.Pgain ;
                // The nozzle temperature zone also receives its ready criteria further down.
                config.NozzleTempZone.Igain = nt_pid_query.Igain ;
                config.NozzleTempZone.Dgain = nt_pid_query.Dgain ;
                config.NozzleTempZone.CV_Span = nt_pid_query.CV_Span ;
                config.NozzleTempZone.Sum_Error_CAP = nt_pid_query.Sum_Error_CAP ;
                config.NozzleTempZone.Initial_CV = nt_pid_query.Initial_CV ;
                config.NozzleTempZone.ZoneLimit = nt_pid_query.ZoneLimit ;


            // PID values for chiller temp
                config.ChillerTempZone.Pgain = ct_pid_query.Pgain ;
                // The chiller zone is filled the same way from ct_pid_query.
                config.ChillerTempZone.Igain = ct_pid_query.Igain ;
                config.ChillerTempZone.Dgain = ct_pid_query.Dgain ;
                config.ChillerTempZone.CV_Span = ct_pid_query.CV_Span ;
                config.ChillerTempZone.Sum_Error_CAP = ct_pid_query.Sum_Error_CAP ;
                config.ChillerTempZone.Initial_CV = ct_pid_query.Initial_CV ;
                config.ChillerTempZone.ZoneLimit = ct_pid_query.ZoneLimit ;

            // PID values for booster pressure
                config.BoosterPresZone.Pgain = bp_pid_query.Pgain ;
                // The booster zone is filled the same way from bp_pid_query.
                config.BoosterPresZone.Igain = bp_pid_query.Igain ;
                config.BoosterPresZone.Dgain = bp_pid_query.Dgain ;
                config.BoosterPresZone.CV_Span = bp_pid_query.CV_Span ;
                config.BoosterPresZone.Sum_Error_CAP = bp_pid_query.Sum_Error_CAP ;
                config.BoosterPresZone.Initial_CV = bp_pid_query.Initial_CV ;
                config.BoosterPresZone.ZoneLimit = bp_pid_query.ZoneLimit ;


            //BMSC Setting for booster pos and speed
                config.BoosterMotor.StepsPerRev = bmsc_query.StepsPerRev;
                // Motor positions and refill speed come from bmsc_query, which is in the base
                // script.
                config.BoosterMotor.AccelPos = bmsc_query.AccelPos;
                config.BoosterMotor.RefillPos = bmsc_query.RefillPos;
                config.BoosterMotor.CompressPos = bmsc_query.CompressPos;
                config.BoosterMotor.DeliverPos = bmsc_query.DeliverPos;
                config.BoosterMotor.RefillRpm = bmsc_query.RefillRpm;
                // These two pressures come from uppr_query, which runs only when VUF_Update is 3
                // or more.
                config.BoosterMotor.NozzleUpPressure = uppr_query.NozzleUpPressure;
                config.BoosterMotor.BoosterStartupPressure = uppr_query.BoosterStartupPressure;

                // Ready criteria go into the zones filled above; each zone copies the same three
                // fields from its ready-band query.
                config.BoosterPresZone.ReadyCriteria.ZoneRequired = bp_rb_query.ZoneRequired;
                config.BoosterPresZone.ReadyCriteria.ReadyBand = bp_rb_query.ReadyBand;
                config.BoosterPresZone.ReadyCriteria.ExtendedReadyBand = bp_rb_query.ExtendedReadyBand;

                config.NozzlePresZone.ReadyCriteria.ZoneRequired = np_rb_query.ZoneRequired ;
                config.NozzlePresZone.ReadyCriteria.ReadyBand = np_rb_query.ReadyBand;
                config.NozzlePresZone.ReadyCriteria.ExtendedReadyBand = np_rb_query.ExtendedReadyBand;

                config.NozzleTempZone.ReadyCriteria.ZoneRequired = nt_rb_query.ZoneRequired;
                config.NozzleTempZone.ReadyCriteria.ReadyBand = nt_rb_query.ReadyBand;
                config.NozzleTempZone.ReadyCriteria.ExtendedReadyBand = nt_rb_query.ExtendedReadyBand;

                config.ChillerTempZone.ReadyCriteria.ZoneRequired = ct_rb_query.ZoneRequired ;
                config.ChillerTempZone.ReadyCriteria.ReadyBand = ct_rb_query.ReadyBand;
                config.ChillerTempZone.ReadyCriteria.ExtendedReadyBand = ct_rb_query.ExtendedReadyBand ;

            // Other Settings
                config.RefRange400 = b400_query.RefRange400;
                // One tach query supplies both the fan limit and the pump limit.
                config.FanTachLimit = tach_query.FanTachLimit;
                config.PumpTachLimit = tach_query.PumpTachLimit;
                config.NoLeakSense = leak_query.NoLeakSense;
                // lowp_query supplies both the lower and upper bound of the CO2 supply pressure.
                config.MinCO2SupplyPressure = lowp_query.PresLimit;
                config.MaxCO2SupplyPressure = lowp_query.MaxPresLimit;
                config.NotReadyTimeout = nrt_query.NotReadyLimit;
                config.StandbyLimit = slim_query.StandbyLimit;
                // This value and the four timeout values below come from queries that run only
                // when VUF_Update is 3 or more.
                config.InjMotorContactLimit = imcl_query.InjMotorContactLimit;
                config.BoosterTimeout = bpto_query.BoosterTimeout;
                config.BoosterTimeoutDeltaPres = bpto_query.BoosterTimeoutDeltaPres;
                config.NozzleTimeout = npto_query.NozzleTimeout;
                config.NozzleTimeoutDeltaPres = npto_query.NozzleTimeoutDeltaPres;

                // UseAuxPres is applied only when the installed options include AuxPresControl.
                // For example, a device that reports UseAuxPres true without that option still
                // yields false.
                if (opts_query.InstalledOptions.AuxPresControl)
                {
                    config.UseAuxPres = use_auxp.UseAuxPres;
                }
                else
                {
                    config.UseAuxPres = false;
                }
                

                // Only the Mask value is copied, not the InstalledOptions object itself.
                config.InstalledOptions.Mask = opts_query.InstalledOptions.Mask;
                config.InstallationSteps = steps_query.InstallationSteps;

                config.sSerialNumber = snum_query.SerNum;

                config.sFwVersion = ver_query.Version;
                // FWVer takes the same VUF_Update number that decided whether the five extra
                // queries ran.
                config.FWVer = ver_query.VUF_Update;

                // Taken from time_query rather than the local clock.
                config.dtUploadTime = time_query.DTime;

                // Also from a conditional query; with VUF_Update below 3 it is whatever lamp_query
                // holds unqueried.
                config.CurrentLimit = lamp_query.CurrentLimit;
    
        }

    }

}
