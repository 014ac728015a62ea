/*
 * Wraps a 64-bit installed-options word and exposes one named boolean per bit for bits 0 to 13.
 * The constructor clears the word through SetDefaults, Mask reads and replaces the whole word, and
 * AuxPresControl is the only flag with a setter. CopyFrom copies the whole word from another
 * instance.
 */
using System;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Objects
{
    [Serializable()]
    public class InstalledOptionsMask : JalvivexCookieDataObject
    {
        public InstalledOptionsMask()
        {
            SetDefaults();
        }

        public void SetDefaults()
        {
            lInstalledOptions = 0;
        }

        /// <summary>
        /// Only the low 14 bits have named flags; higher bits written through Mask are kept and
        /// copied, but no property here reads them.
        /// </summary>
        private long lInstalledOptions;

        public long Mask
        { get { return lInstalledOptions; } set { lInstalledOptions = value; } }

        // Mask options
        public Boolean InjWashPump
        { get { return ((lInstalledOptions & 0x00000001) != 0); } }

        public Boolean CO2TempSensor
        { get { return ((lInstalledOptions & 0x00000002) != 0); } }

        public Boolean AuxPresSensor
        { get { return ((lInstalledOptions & 0x00000004) != 0); } }

        /// <summary>
        /// Bit 3; the setter changes only that bit, so a mask of 0x0C set to false becomes 0x04.
        /// </summary>
        public Boolean AuxPresControl
        {
            get { return ((lInstalledOptions & 0x00000008) != 0); }
            set
            {
                if (value == false)
                    lInstalledOptions &= ~(0x00000008L);
                else
                    lInstalledOptions |= (0x00000008L);
            }
        }

        public Boolean Bertha
        { get { return ((lInstalledOptions & 0x00000010) != 0); } }

        public Boolean FlowControl
        { get { return ((lInstalledOptions & 0x00000020) != 0); } }

        public Boolean MassFlowSensor
        { get { return ((lInstalledOptions & 0x00000040) != 0); } }

        public Boolean ExtendedReadyBands
        { get { return ((lInstalledOptions & 0x00000080) != 0); } }

        public Boolean InvertBoosterEnable
        { get { return ((lInstalledOptions & 0x00000100) != 0); } }

        public Boolean InvertMeterEnable
        { get { return ((lInstalledOptions & 0x00000200) != 0); } }

        public Boolean ExtPresSensor
        { get { return ((lInstalledOptions & 0x00000400) != 0); } }

        public Boolean ModeValve
        { get { return ((lInstalledOptions & 0x00000800) != 0); } }

        public Boolean RemoteWashControl
        { get { return ((lInstalledOptions & 0x00001000) != 0); } }

        public Boolean InvertBoosterDirection
        { get { return ((lInstalledOptions & 0x00002000) != 0); } }

        /// <summary>
        /// Replaces the whole word with the other instance's; a null obj throws
        /// NullReferenceException and another subtype throws InvalidCastException.
        /// </summary>
        override public void CopyFrom(JalvivexCookieDataObject obj)
        {
            Mask = ((InstalledOptionsMask)obj).Mask;
        }
    }
}
