/*
 * Holds booster motor step positions, steps per revolution, refill speed and two pressure
 * thresholds as a serializable settings object derived from JalvivexCookieDataObject. The fields
 * start from their initializers, SetDefaults resets them to the same numbers, and CopyFrom
 * overwrites every field from another instance.
 */
using System;

using Jalvivex.Utilities;

namespace Jalvivex.A5.Objects
{
    #region Public Class Declaration

    [Serializable()]
    public class BoosterMotorConfig : JalvivexCookieDataObject
    {
        /// <summary>
        /// Assigns each field directly, so calling it after CopyFrom or after property writes
        /// discards those values; a new instance already holds these numbers through the field
        /// initializers.
        /// </summary>
        public void SetDefaults()
        {
            iStepsPerRev = 2400;
            iRefillPos = 199;   
            iCompressPos = 1100;
            iDeliverPos = 1400;
            iAccelPos = 1;
            iRefillRpm = 6000;
            dNozzleUpPressure = 90;
            dBoosterStartupPressure = 140;     
        }

        int iStepsPerRev = 2400;      
        int iRefillPos = 199;      
        int iCompressPos = 1100;      
        int iDeliverPos = 1400;      
        int iAccelPos = 1;      
        int iRefillRpm = 6000;      
        double dNozzleUpPressure = 90   ;      
        double dBoosterStartupPressure = 140 ; 

        public int StepsPerRev
        { get { return iStepsPerRev; } set { iStepsPerRev = value; } }

        public int RefillPos
        { get { return iRefillPos; } set { iRefillPos = value; } }

        public int CompressPos
        { get { return iCompressPos; } set { iCompressPos = value; } }

        public int DeliverPos
        { get { return iDeliverPos; } set { iDeliverPos = value; } }

        public int AccelPos
        { get { return iAccelPos; } set { iAccelPos = value; } }

        public int RefillRpm
        { get { return iRefillRpm; } set { iRefillRpm = value; } }

        public double NozzleUpPressure
        { get { return dNozzleUpPressure; } set { dNozzleUpPressure = value; } }

        public double BoosterStartupPressure
        { get { return dBoosterStartupPressure; } set { dBoosterStartupPressure = value; } }

        /// <summary>
        /// Casts obj to BoosterMotorConfig for each field; a different subtype throws
        /// InvalidCastException on the first cast and a null obj throws NullReferenceException,
        /// leaving this object unchanged in both cases.
        /// </summary>
        public override void CopyFrom(JalvivexCookieDataObject obj)
        {
            // BoosterMotorConfig Copy
            iStepsPerRev = ((BoosterMotorConfig)obj).iStepsPerRev;
            iRefillPos = ((BoosterMotorConfig)obj).iRefillPos;
            iCompressPos = ((BoosterMotorConfig)obj).iCompressPos;
            iDeliverPos = ((BoosterMotorConfig)obj).iDeliverPos;
            iAccelPos = ((BoosterMotorConfig)obj).iAccelPos;
            iRefillRpm = ((BoosterMotorConfig)obj).iRefillRpm;
            dNozzleUpPressure = ((BoosterMotorConfig)obj).dNozzleUpPressure;
            dBoosterStartupPressure = ((BoosterMotorConfig)obj).dBoosterStartupPressure;
        }

    }
    #endregion
}
