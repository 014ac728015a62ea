/*
 * Defines the request and reply classes for one device's settings: a wash pair, seven sensor
 * calibrations and four PID loops. Each class fills sCommand in Format and reads the reply's parts
 * in Parse, after ValidateResponse succeeds; sCommand, parts and ValidateResponse come from
 * Command. The sensor and PID subclasses only choose a command name in Format and then call the
 * base Format, which builds the text from that name. A sensor's query and set classes use the same
 * name and the same field order, so values read by a query can be copied into a set command and
 * sent back.
 */
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class WSIGCommand : Command
    {

        #region Locals
        /// <summary>
        /// Held on the caller's scale. Format multiplies by 60 when sending, and WSIGQuery divides
        /// by 60 when reading.
        /// </summary>
        private double dWashOnPrepare;
        private double dWashOnStart;
        #endregion

        #region Command overrides

        /// <summary>
        /// Both values are multiplied by 60 and rounded to whole integers before sending. For
        /// example, 1.5 is sent as 90.
        /// </summary>
        public override void Format()
        {
            // Convert.ToInt32 rounds halves to the even integer, so 0.375 gives 22.5 and is sent
            // as 22, while 0.125 gives 7.5 and is sent as 8.
            sCommand = string.Format("wsig {0},{1}",
                Convert.ToInt32(dWashOnPrepare*60), Convert.ToInt32(dWashOnStart*60));
        }

        public override void Parse()
        {
            // The reply is only checked. No values are read back, so the properties still hold
            // what the caller set.
            ValidateResponse(2);
        }
        #endregion

        public double WashOnPrepare
        {
            get { return dWashOnPrepare; }
            set { dWashOnPrepare = value; }
        }

        public double WashOnStart
        {
            get { return dWashOnStart; }
            set { dWashOnStart = value; }
        }
    }

    /// <summary>
    /// Sends the bare name and reads the two current values back into the same properties that
    /// WSIGCommand sends.
    /// </summary>
    [ComVisible(false)]
    class WSIGQuery : Command
    {

        #region Locals
        private double dWashOnPrepare;
        private double dWashOnStart;
        #endregion

        #region Command overrides

        public override void Format()
        {
            sCommand = "wsig";
        }

        /// <summary>
        /// Both values are divided by 60, the reverse of WSIGCommand, so they read on the scale
        /// WSIGCommand accepts. For example, 90 is read as 1.5.
        /// </summary>
        public override void Parse()
        {
            // When validation fails, both fields keep the values they held before this reply.
            if (!ValidateResponse(2))
                return;

            // Values start at parts[1]. Each Length check skips a missing part and leaves that
            // field unchanged, so a reply with only parts[1] updates just dWashOnPrepare. For
            // example, a reply with parts[1] of 30 sets it to 0.5.
            if (parts.Length > 1)
                dWashOnPrepare = Convert.ToDouble(parts[1]) / 60;

            if (parts.Length > 2)
                dWashOnStart = Convert.ToDouble(parts[2]) / 60;
        }
        #endregion

        /// <summary>
        /// Format sends only the name, so a value set here is not part of the request. A later
        /// successful Parse overwrites it.
        /// </summary>
        public double WashOnPrepare
        {
            get { return dWashOnPrepare; }
            set { dWashOnPrepare = value; }
        }

        public double WashOnStart
        {
            get { return dWashOnStart; }
            set { dWashOnStart = value; }
        }
    }


    /// <summary>
    /// Base of the seven sensor calibration queries. A subclass sets sCmdName in its Format before
    /// calling this Format, so the request is just that name, for example "spsc".
    /// </summary>
    [ComVisible(false)]
    public class SensorQuery : Command
    {
        /// <summary>
        /// Sent as is if a subclass calls base.Format without setting its own name first.
        /// </summary>
        protected string sCmdName = "xxxx";
        private int iOffset;
        private int iSpan;
        private int iRange;
        private int iSensor_l_mVolt;
        private int iSensor_l_value;
        private int iSensor_h_mVolt;
        private int iSensor_h_value;
        /// <summary>
        /// Read and written through CalibDateMask, iCalibDate and CalibDate, which all resolve to
        /// this field.
        /// </summary>
        private long iFwCalibDate;

        public override void Format()
        {
            sCommand = sCmdName;
        }

        /// <summary>
        /// Part order is offset, span, range, low value, low mV, high value, high mV, calibration
        /// date. Note that each value comes before its mV reading.
        /// </summary>
        public override void Parse()
        {
            // When validation fails, no fields change. Otherwise parts[1] to parts[8] fill the
            // eight fields, and each missing part leaves its field as it was.
            if (!ValidateResponse(9))
                return;

            if (parts.Length > 1)
                iOffset = Convert.ToInt32(parts[1]);

            if (parts.Length > 2)
                iSpan = Convert.ToInt32(parts[2]);

            if (parts.Length > 3)
                iRange = Convert.ToInt32(parts[3]);

            if (parts.Length > 4)
                iSensor_l_value = Convert.ToInt32(parts[4]);

            if (parts.Length > 5)
                iSensor_l_mVolt = Convert.ToInt32(parts[5]);

            if (parts.Length > 6)
                iSensor_h_value = Convert.ToInt32(parts[6]);

            if (parts.Length > 7)
                iSensor_h_mVolt = Convert.ToInt32(parts[7]);

            // Read with Convert.ToInt32, so the date must fit in an int even though it is stored
            // as a long.
            if (parts.Length > 8)
                iFwCalibDate = Convert.ToInt32(parts[8]);
        }

        /// <summary>
        /// These setters only change the values held here, because Format sends the name alone.
        /// They let a caller edit the values before copying them into a SetSensor.
        /// </summary>
        public int Offset
        {
            get { return iOffset; }
            set { iOffset = value; }
        }
        public int Span
        {
            get { return iSpan; }
            set { iSpan = value; }
        }
        public int Range
        {
            get { return iRange; }
            set { iRange = value; }
        }
        public int l_mVolt
        {
            get { return iSensor_l_mVolt; }
            set { iSensor_l_mVolt = value; }
        }
        public int l_value
        {
            get { return iSensor_l_value; }
            set { iSensor_l_value = value; }
        }
        public int h_mVolt
        {
            get { return iSensor_h_mVolt; }
            set { iSensor_h_mVolt = value; }
        }
        public int h_value
        {
            get { return iSensor_h_value; }
            set { iSensor_h_value = value; }
        }
        /// <summary>
        /// CalibDateMask and iCalibDate are two names for the same backing field.
        /// </summary>
        public long CalibDateMask
        {
            get { return iCalibDate; }
            set { iCalibDate = value; }
        }

        /// <summary>
        /// Public name for the raw date. SetSensor has a property with the same name and type, so
        /// the value can be copied across directly.
        /// </summary>
        public long iCalibDate
        {
            get { return iFwCalibDate; }
            set { iFwCalibDate = value; }
        }

        /// <summary>
        /// Derived from the raw date value. The setter ignores what is assigned.
        /// </summary>
        public DateTime CalibDate
        {
            // Recomputed from the raw field on each read. To change it, assign iCalibDate or
            // CalibDateMask.
            get
            {
                return DevConvUtils.ConvertLogTime(iFwCalibDate);
            }
            set
            {
            }
        }

    }

    /// <summary>
    /// Base of the seven sensor calibration writes. A subclass sets sCmdName and then calls this
    /// Format, which sends the name followed by eight comma-separated integers.
    /// </summary>
    [ComVisible(false)]
    public class SetSensor : Command
    {
        protected string sCmdName = "xxxx";
        private int iOffset;
        private int iSpan;
        private int iRange;
        private int iSensor_l_mVolt;
        private int iSensor_l_value;
        private int iSensor_h_mVolt;
        private int iSensor_h_value;
        private long iCalibDateMask;

        /// <summary>
        /// Argument order matches the Parse order of SensorQuery, with each value before its mV
        /// reading, so a queried calibration can be written back field for field. The date is cast
        /// to int when sent.
        /// </summary>
        public override void Format()
        {
            sCommand = sCmdName + " {0},{1},{2},{3},{4},{5},{6},{7}";
            // For example, spsc with offset 10, span 200, range 5, low value 0 at 400 mV, high
            // value 100 at 2000 mV and date 0 becomes "spsc 10,200,5,0,400,100,2000,0". The (int)
            // cast wraps a date outside the int range instead of throwing, unless checked
            // arithmetic is enabled.
            sCommand = string.Format(sCommand, iOffset, iSpan, iRange, iSensor_l_value,
                iSensor_l_mVolt, iSensor_h_value, iSensor_h_mVolt, (int)iCalibDate);
        }

        public override void Parse()
        {
            // The reply is only checked. The calibration fields keep the values that were sent.
            ValidateResponse(2);
        }

        public int Offset
        {
            get { return iOffset; }
            set { iOffset = value; }
        }

        public int Span
        {
            get { return iSpan; }
            set { iSpan = value; }
        }
        public int Range
        {
            get { return iRange; }
            set { iRange = value; }
        }
        public int l_mVolt
        {
            get { return iSensor_l_mVolt; }
            set { iSensor_l_mVolt = value; }
        }
        public int l_value
        {
            get { return iSensor_l_value; }
            set { iSensor_l_value = value; }
        }
        public int h_mVolt
        {
            get { return iSensor_h_mVolt; }
            set { iSensor_h_mVolt = value; }
        }
        public int h_value
        {
            get { return iSensor_h_value; }
            set { iSensor_h_value = value; }
        }

        public long iCalibDate
        {
            get { return iCalibDateMask; }
            set { iCalibDateMask = value; }
        }

        /// <summary>
        /// Read-only in effect: the setter discards its value, so the date can only change through
        /// iCalibDate.
        /// </summary>
        public DateTime CalibDate
        {
            get
            {
                return DevConvUtils.ConvertLogTime(iCalibDateMask);
            }
            set
            {
            }
        }
    }

    /// <summary>
    /// Each pair below shares one name, for example spsc for both CO2SupplyPresSensorQuery and
    /// SetCO2SupplyPresSensor. The name must be assigned before base.Format, because that call
    /// reads sCmdName.
    /// </summary>
    [ComVisible(false)]
    public class CO2SupplyPresSensorQuery : SensorQuery
    {
        public override void Format()
        {
            sCmdName = "spsc";
            base.Format();
        }
    }

    [ComVisible(false)]
    public class SetCO2SupplyPresSensor : SetSensor
    {
        public override void Format()
        {
            sCmdName = "spsc";
            base.Format();
        }
    }

    [ComVisible(false)]
    public class BoosterPresSensorQuery : SensorQuery
    {
        public override void Format()
        {
            sCmdName = "bpsc";
            base.Format();
        }

    }

    [ComVisible(false)]
    public class SetBoosterPresSensor : SetSensor
    {
        public override void Format()
        {
            sCmdName = "bpsc";
            base.Format();
        }
    }

    [ComVisible(false)]
    public class ReferencePresSensorQuery : SensorQuery
    {
        public override void Format()
        {
            sCmdName = "rpsc";
            base.Format();
        }
    }

    [ComVisible(false)]
    public class SetReferencePresSensor : SetSensor
    {
        public override void Format()
        {
            sCmdName = "rpsc";
            base.Format();
        }
    }

    [ComVisible(false)]
    public class AuxPresSensorQuery : SensorQuery
    {
        public override void Format()
        {
            sCmdName = "apsc";
            base.Format();
        }

    }

    [ComVisible(false)]
    public class SetAuxPresSensor : SetSensor
    {
        public override void Format()
        {
            sCmdName = "apsc";
            base.Format();
        }
    }

    [ComVisible(false)]
    public class NozzlePresSensorQuery : SensorQuery
    {
        public override void Format()
        {
            sCmdName = "ppsc";
            base.Format();
        }

    }

    [ComVisible(false)]
    public class SetNozzlePresSensor : SetSensor
    {
        public override void Format()
        {
            sCmdName = "ppsc";
            base.Format();
        }
    }

    [ComVisible(false)]
    public class NozzleTempSensorQuery : SensorQuery
    {
        public override void Format()
        {
            sCmdName = "nzsc";
            base.Format();
        }

    }

    [ComVisible(false)]
    public class SetNozzleTempSensor : SetSensor
    {
        public override void Format()
        {
            sCmdName = "nzsc";
            base.Format();
        }
    }

    [ComVisible(false)]
    public class ChillerTempSensorQuery : SensorQuery
    {
        public override void Format()
        {
            sCmdName = "chsc";
            base.Format();
        }

    }

    [ComVisible(false)]
    public class SetChillerTempSensor : SetSensor
    {
        public override void Format()
        {
            sCmdName = "chsc";
            base.Format();
        }
    }

    /// <summary>
    /// Base of the four PID parameter queries. A subclass sets sCmdName in Format, and the request
    /// is that name alone. Parse reads seven values into the fields, and the subclass exposes the
    /// zone limit in its own units.
    /// </summary>
    [ComVisible(false)]
    public class PidQuery : Command
    {
        #region Local variables
        protected string sCmdName = "xxxx";
        private int iPgain;
        private int iIgain;
        private int iDgain;
        private int iCV_Span;
        private int iSum_Error_CAP;
        private int iInitial_CV;
        /// <summary>
        /// Protected and raw, so each subclass's ZoneLimit property can convert it to bar or degC.
        /// </summary>
        protected int iZoneLimit;

        #endregion

        #region Command Overrides
        public override void Format()
        {
            sCommand = sCmdName;
        }
        
        /// <summary>
        /// Note that part 5 is the initial CV and part 6 is the error cap, which is not the order
        /// the fields are declared in.
        /// </summary>
        public override void Parse()
        {
            // When validation fails, every field keeps its previous value. Otherwise parts[1] to
            // parts[7] are read, and each missing part is skipped.
            if (!ValidateResponse(7))
                return;

            if (parts.Length > 1)
                iPgain = Convert.ToInt32(parts[1]);

            if (parts.Length > 2)
                iIgain = Convert.ToInt32(parts[2]);

            if (parts.Length > 3)
                iDgain = Convert.ToInt32(parts[3]);

            if (parts.Length > 4)
                iCV_Span = Convert.ToInt32(parts[4]);

            if (parts.Length > 5)
                iInitial_CV = Convert.ToInt32(parts[5]);

            if (parts.Length > 6)
                iSum_Error_CAP = Convert.ToInt32(parts[6]);

            // The zone limit is stored raw in device units. Each subclass converts it through its
            // own ZoneLimit property.
            if (parts.Length > 7)
                iZoneLimit = Convert.ToInt32(parts[7]);
        }
        #region Public properties

        /// <summary>
        /// Get-only, so Parse is the only place these values change.
        /// </summary>
        public int Pgain
        {
            get { return iPgain; }
        }

        public int Igain
        {
            get { return iIgain; }
        }

        public int Dgain
        {
            get { return iDgain; }
        }

        public int CV_Span
        {
            get { return iCV_Span; }
        }

        public int Sum_Error_CAP
        {
            get { return iSum_Error_CAP; }
        }

        public int Initial_CV
        {
            get { return iInitial_CV; }
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// ZoneLimit is declared separately in each subclass, so it is not reachable through a PidQuery
    /// reference.
    /// </summary>
    [ComVisible(false)]
    public class NozzlePresPidQuery : PidQuery
    {
        public override void Format()
        {
            sCmdName = "ppid";
            base.Format();
        }
        /// <summary>
        /// Converts to bar and truncates to a whole number, so 3.9 bar reads as 3. Setting the
        /// value converts back to device units.
        /// </summary>
        public int ZoneLimit
        {
            get { return (int)DevConvUtils.ConvPres2Bar(iZoneLimit); }
            set { iZoneLimit = DevConvUtils.ConvPres2DevUnits((double)value); }
        }
    }

    [ComVisible(false)]
    public class NozzleTempPidQuery : PidQuery
    {
        public override void Format()
        {
            sCmdName = "nzid";
            base.Format();
        }
        /// <summary>
        /// Converts to degC and truncates to a whole degree. Setting the value converts back to
        /// device units.
        /// </summary>
        public int ZoneLimit
        {
            get { return (int)DevConvUtils.ConvTemp2DegC(iZoneLimit); }
            set { iZoneLimit = DevConvUtils.ConvTemp2DevUnits((double)value); }
        }
    }

    [ComVisible(false)]
    public class ChillerTempPidQuery : PidQuery
    {
        public override void Format()
        {
            sCmdName = "chid";
            base.Format();
        }
        /// <summary>
        /// The (int) cast truncates toward zero, so -2.7 degC reads as -2 and 4.9 reads as 4.
        /// Setting the value converts back, but Format sends only "chid", so a value set here is
        /// not sent.
        /// </summary>
        public int ZoneLimit
        {
            get { return (int)DevConvUtils.ConvTemp2DegC(iZoneLimit); }
            set { iZoneLimit = DevConvUtils.ConvTemp2DevUnits((double)value); }
        }
    }

    [ComVisible(false)]
    public class BoosterPresPidQuery : PidQuery
    {
        public override void Format()
        {
            sCmdName = "bpid";
            base.Format();
        }
        /// <summary>
        /// Works the same way as NozzlePresPidQuery.ZoneLimit. Reading and then writing the value
        /// back can change the raw field: a raw value of 3.9 bar reads as 3, and assigning 3 stores
        /// the device units for 3.0 bar.
        /// </summary>
        public int ZoneLimit
        {
            get { return (int)DevConvUtils.ConvPres2Bar(iZoneLimit); }
            set { iZoneLimit = DevConvUtils.ConvPres2DevUnits((double)value); }
        }
    }
}
