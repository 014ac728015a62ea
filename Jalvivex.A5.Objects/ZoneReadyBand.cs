/*
 * Holds a zone's ready band width, an extended band width and whether the zone is required, with
 * SetDefaults resetting and CopyFrom copying all three. PIDLoopConfig embeds one of these and
 * delegates to both methods.
 */
using System;

using Jalvivex.Utilities;

namespace Jalvivex.A5.Objects
{
    [Serializable()]
    public class ZoneReadyBand : JalvivexCookieDataObject
    {
        /// <summary>
        /// Gives the extended band 2 and the normal band 1, while a newly constructed instance
        /// takes its values from the field initializers.
        /// </summary>
        public void SetDefaults()
        {
            dReadyBand = 1;
            dExtendedReadyBand = 2;
            bZoneRequired = true;
        }

        // Property Declaration
        public bool ZoneRequired
        { get { return bZoneRequired; } set { bZoneRequired = value; } }
        public double ReadyBand
        { get { return dReadyBand; } set { dReadyBand = value; } }
        public double ExtendedReadyBand
        { get { return dExtendedReadyBand; } set { dExtendedReadyBand = value; } }

        override public void CopyFrom(JalvivexCookieDataObject obj)
        {
            // make local copy
            bZoneRequired = ((ZoneReadyBand)obj).bZoneRequired;
            dReadyBand = ((ZoneReadyBand)obj).dReadyBand;
            dExtendedReadyBand = ((ZoneReadyBand)obj).dExtendedReadyBand;
        }

        private double dReadyBand = 1;
        private double dExtendedReadyBand = 1;
        private bool bZoneRequired = true;    
    }
}
