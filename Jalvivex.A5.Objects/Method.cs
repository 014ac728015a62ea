/*
 * Holds a run method's temperatures, pressures, stop time and wash settings, and renders a text
 * listing of the control values. StopTime picks between a local and a master stop time by
 * bLocalStop, and the UseLocalStopTime and MasterStopTime setters also write dStopTime, so the
 * order of property writes matters. SetDefaults and CopyFrom assign fields directly and skip those
 * setter side effects. XmlRoot names the serialized root element JalvivexCookieDataObject.
 */
using System;
using System.Collections.Generic;

using Jalvivex.Utilities;

namespace Jalvivex.A5.Objects
{
    #region Public Class declaration

    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute("JalvivexCookieDataObject")]
    public class Method : JalvivexCookieDataObject
    {
        public Method()
        {
        }

        /// <summary>
        /// Leaves bLocalStop false, so StopTime then returns the master value 10 and the stored
        /// local 3 is not returned until local stop is turned on.
        /// </summary>
        public void SetDefaults()
        {
            dChillerTemp = 9.0;
            dNozzleTemp = 60;
            dNozzlePres = 100;
            dBoosterPres = 150;
            dBoosterDeltaPres = 8;
            dStopTime = 3;
            dMasterStopTime = 10;
            bLocalStop = false;
            bBoosterCtrlDeltaP = true;
            bUseExtendedReadyBand = false;
            dWashOnPrepare = 0;
            dWashOnStart = 0;
        }

        /// <summary>
        /// Appends to the caller's list, which must be non-null, and never clears it, so repeated
        /// calls accumulate lines. Numbers follow the current culture: f2 prints 3 as "3.00" and f0
        /// prints 100.4 as "100". Wash lines appear only when RemoteWashControl is true, and a wash
        /// time of zero or below prints as disabled.
        /// </summary>
        public void PrintMethod(ref List<string> slMethodListing, bool RemoteWashControl)
        {
            slMethodListing.Add("Control");
            // When the master time is in effect, only the word AsMethod is printed, not the master
            // value.
            if (bLocalStop)
                slMethodListing.Add(string.Format("    Stoptime               :         {0:f2} min", StopTime));
            else
                slMethodListing.Add("    Stoptime               :         AsMethod");
            slMethodListing.Add(string.Format("    BPR Pressure           :           {0:f0} bar", NozzlePres));
            slMethodListing.Add(string.Format("    BPR Temperature        :            {0:f0} ˚C", NozzleTemp));
            slMethodListing.Add("");
            if (bUseExtendedReadyBand)
                slMethodListing.Add("    Ready Criteria set for Screening");
            if (RemoteWashControl)
            {
                slMethodListing.Add("");
                if (dWashOnPrepare > 0)
                    slMethodListing.Add(string.Format("    Wash on Prepare        :         {0:f2} min", dWashOnPrepare));
                else
                    slMethodListing.Add(string.Format("    Wash on Prepare        :         {0}", "disabled"));
                if (dWashOnStart > 0)
                    slMethodListing.Add(string.Format("    Wash on Start          :         {0:f2} min", dWashOnStart));
                else
                    slMethodListing.Add(string.Format("    Wash on Start          :         {0}", "disabled"));
            }
        }

        //
        // Properties
        //
        public double ChillerTemp
        { get { return dChillerTemp; } set { dChillerTemp = value; } }
        public double NozzleTemp
        { get { return dNozzleTemp; } set { dNozzleTemp = value; } }
        public double NozzlePres
        { get { return dNozzlePres; } set { dNozzlePres = value; } }
        public double BoosterPres
        { get { return dBoosterPres; } set { dBoosterPres = value; } }
        public double BoosterDeltaPres
        { get { return dBoosterDeltaPres; } set { dBoosterDeltaPres = value; } }
        public double WashOnPrepare
        { get { return dWashOnPrepare; } set { dWashOnPrepare = value; } }
        public double WashOnStart
        { get { return dWashOnStart; } set { dWashOnStart = value; } }
        /// <summary>
        /// Turning local stop off overwrites dStopTime with 1440, replacing any local value;
        /// turning it back on then returns 1440 until StopTime is set again.
        /// </summary>
        public bool UseLocalStopTime
        { get { return bLocalStop; } set { bLocalStop = value; if (!bLocalStop) dStopTime = 1440; } }
        public double StopTime
        { get { if (bLocalStop) { return dStopTime; } return dMasterStopTime; } set { dStopTime = value; } }
        /// <summary>
        /// While local stop is off the value is mirrored into dStopTime; with bLocalStop false,
        /// MasterStopTime = 10 sets dStopTime to 10, and a later UseLocalStopTime = false resets it
        /// to 1440.
        /// </summary>
        public double MasterStopTime
        { get { return dMasterStopTime; } set { dMasterStopTime = value; if (!bLocalStop) dStopTime = value; } }
        public bool BoosterCtrlDeltaP
        { get { return bBoosterCtrlDeltaP; } set { bBoosterCtrlDeltaP = value; } }
        public bool UseExtendedReadyBand
        { get { return bUseExtendedReadyBand; } set { bUseExtendedReadyBand = value; } }

        override public void CopyFrom(JalvivexCookieDataObject obj)
        {
            // make local copy
            dChillerTemp = ((Method)obj).dChillerTemp;
            dNozzleTemp = ((Method)obj).dNozzleTemp;
            dNozzlePres = ((Method)obj).dNozzlePres;
            bBoosterCtrlDeltaP = ((Method)obj).bBoosterCtrlDeltaP;
            dBoosterPres = ((Method)obj).dBoosterPres;
            dBoosterDeltaPres = ((Method)obj).dBoosterDeltaPres;
            dStopTime = ((Method)obj).dStopTime;
            dMasterStopTime = ((Method)obj).dMasterStopTime;
            bLocalStop = ((Method)obj).bLocalStop;
            bUseExtendedReadyBand = ((Method)obj).bUseExtendedReadyBand;
            dWashOnPrepare = ((Method)obj).dWashOnPrepare;
            dWashOnStart = ((Method)obj).dWashOnStart;
        }


        // Members
        #region Member Declaration

        private bool bUseExtendedReadyBand;
        private double dWashOnPrepare;
        private double dWashOnStart;

        private double dChillerTemp = 9.0;
        private double dNozzleTemp = 60;
        private double dNozzlePres = 100;
        private double dBoosterDeltaPres = 8;
        private double dBoosterPres = 10;
        // convert mins
        private double dStopTime = 3;
        // convert mins
        private double dMasterStopTime = 1;
        // set to true when StopTime is used, false when MasterStopTime is used
        private bool bLocalStop = true;
        private bool bBoosterCtrlDeltaP = true;

        #endregion

    }
    #endregion
}
