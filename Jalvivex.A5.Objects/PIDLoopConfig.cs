/*
 * Holds the integer gains and limits of one PID control loop together with a nested ZoneReadyBand
 * of ready criteria. SetDefaults zeroes the gains and resets the nested band too, and CopyFrom
 * copies values into the existing band instance instead of sharing the other loop's object.
 */
using System;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Objects
{
    [Serializable()]
    public class PIDLoopConfig : JalvivexCookieDataObject
    {
        public void SetDefaults()
        {
            iPgain = 0;
            iIgain = 0;
            iDgain = 0;
            iCV_Span = 100;
            iInitial_CV = 5;
            iSum_Error_CAP = 0;
            iZoneLimit = 50000;
            ReadyCriteria.SetDefaults();

        }

        private int iPgain;
        private int iIgain;
        private int iDgain;
        private int iCV_Span = 100;
        private int iInitial_CV = 5;
        private int iSum_Error_CAP = 5;
        private int iZoneLimit = 50000;

        public int Pgain
        { get { return iPgain; } set { iPgain = value; } }

        public int Igain
        { get { return iIgain; } set { iIgain = value; } }

        public int Dgain
        { get { return iDgain; } set { iDgain = value; } }

        public int CV_Span
        { get { return iCV_Span; } set { iCV_Span = value; } }

        public int Initial_CV
        { get { return iInitial_CV; } set { iInitial_CV = value; } }

        public int Sum_Error_CAP
        { get { return iSum_Error_CAP; } set { iSum_Error_CAP = value; } }

        public int ZoneLimit
        { get { return iZoneLimit; } set { iZoneLimit = value; } }

        /// <summary>
        /// Public field; SetDefaults and CopyFrom both call into it, so setting it to null makes
        /// either throw NullReferenceException.
        /// </summary>
        public ZoneReadyBand ReadyCriteria = new ZoneReadyBand();

        /// <summary>
        /// Copies the band through ZoneReadyBand.CopyFrom, so unless both loops already share one
        /// band, later edits to either band do not reach the other.
        /// </summary>
        override public void CopyFrom(JalvivexCookieDataObject obj)
        {
            // PIDLoopConfig Copy
            iPgain = ((PIDLoopConfig)obj).iPgain;
            iIgain = ((PIDLoopConfig)obj).iIgain;
            iDgain = ((PIDLoopConfig)obj).iDgain;
            iCV_Span = ((PIDLoopConfig)obj).iCV_Span;
            iInitial_CV = ((PIDLoopConfig)obj).iInitial_CV;
            Sum_Error_CAP = ((PIDLoopConfig)obj).Sum_Error_CAP;
            iZoneLimit = ((PIDLoopConfig)obj).iZoneLimit;
            ReadyCriteria.CopyFrom(((PIDLoopConfig)obj).ReadyCriteria);
        }

    }
}
