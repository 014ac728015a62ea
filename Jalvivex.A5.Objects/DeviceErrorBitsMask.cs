/*
 * Decodes a 64-bit device error word, held as two 32-bit halves, into named boolean flags.
 * Constructors seed the halves or three firmware numbers, Mask joins and splits the halves, and
 * each flag property tests one bit. Only Init_Hold and DeviceDriverError can be set; every other
 * flag is read-only and changes only through Mask, Part1 or Part2. CopyFrom transfers the mask
 * alone.
 */
using System;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Objects
{
    [Serializable()]
    public class DeviceErrorBitsMask : JalvivexCookieDataObject
    {
        /// <summary>
        /// Low word, bits 0 to 31 of Mask, read by every flag from Home_WontOpen through
        /// DeviceDriverError.
        /// </summary>
        private uint lDeviceErrorBits;
        /// <summary>
        /// High word, bits 32 to 63 of Mask; only its lowest three bits have named flags.
        /// </summary>
        private uint lDeviceErrorBits2;
        private short FW_Version;
        private short FW_Update;
        private short FW_Fix;
        
        public DeviceErrorBitsMask()
        {
            lDeviceErrorBits = 0;
            lDeviceErrorBits2 = 0;
            FW_Version = 0;
            FW_Update = 0;
            FW_Fix = 0;
        }

        /// <summary>
        /// Starts with no error bits set and records the three firmware numbers.
        /// </summary>
        public DeviceErrorBitsMask(short version, short update, short fix)
        {
            lDeviceErrorBits = 0;
            lDeviceErrorBits2 = 0;
            FW_Version = version;
            FW_Update = update;
            FW_Fix = fix;
        }

        /// <summary>
        /// The firmware fields keep the default zero because this constructor does not assign them.
        /// </summary>
        public DeviceErrorBitsMask(uint ErrorMask)
        {
            lDeviceErrorBits = ErrorMask;
            lDeviceErrorBits2 = 0;
        }

        public DeviceErrorBitsMask(uint ErrorMask, uint ErrorMask2)
        {
            lDeviceErrorBits = ErrorMask;
            lDeviceErrorBits2 = ErrorMask2;
        }

        /// <summary>
        /// Places Part2 in the upper 32 bits and Part1 in the lower; for example Part1 = 0x4 and
        /// Part2 = 0x1 give 0x100000004, and setting that value back yields the same two halves.
        /// </summary>
        public ulong Mask
        { get { return (((ulong)lDeviceErrorBits2) << 32) | lDeviceErrorBits; } set { lDeviceErrorBits = (uint)(value & 0xFFFFFFFF); lDeviceErrorBits2 = (uint)(value >> 32 & (ulong)0xFFFFFFFF); } }

        public uint Part1
        { get { return lDeviceErrorBits; } set { lDeviceErrorBits = value; } }

        public uint Part2
        { get { return lDeviceErrorBits2; } set { lDeviceErrorBits2 = value; } }

        // Mask options
        public Boolean Home_WontOpen
        { get { return ((lDeviceErrorBits & 0x00000001) != 0); } }

        public Boolean Home_WontClose
        { get { return ((lDeviceErrorBits & 0x00000002) != 0); } }

        public Boolean Booster_Timeout
        { get { return ((lDeviceErrorBits & 0x00000004) != 0); } }

        public Boolean Nozzle_Timeout
        { get { return ((lDeviceErrorBits & 0x00000008) != 0); } }

        public Boolean ADC_Error
        { get { return ((lDeviceErrorBits & 0x00000010) != 0); } }

        /// <summary>
        /// The setter sets or clears only bit 5 of the low word and leaves every other bit as it
        /// was; for example 0x25 set to false becomes 0x05.
        /// </summary>
        public Boolean Init_Hold
        {
            get { return ((lDeviceErrorBits & 0x00000020) != 0); }
            set { if (value) lDeviceErrorBits |= 0x00000020; else lDeviceErrorBits &= ~0x00000020u; }
        }

        public Boolean Chiller_OVLD
        { get { return ((lDeviceErrorBits & 0x00000040) != 0); } }

        public Boolean PowerSupply5V
        { get { return ((lDeviceErrorBits & 0x00000080) != 0); } }

        public Boolean PowerSupply12V
        { get { return ((lDeviceErrorBits & 0x00000100) != 0); } }

        public Boolean PowerSupply15V
        { get { return ((lDeviceErrorBits & 0x00000200) != 0); } }

        public Boolean PowerSupply24V
        { get { return ((lDeviceErrorBits & 0x00000400) != 0); } }

        public Boolean InjWashContactTimeout
        { get { return ((lDeviceErrorBits & 0x00000800) != 0); } }
        
        public Boolean BatteryVoltage
        { get { return ((lDeviceErrorBits & 0x00001000) != 0); } }

        public Boolean LeakSensor
        { get { return ((lDeviceErrorBits & 0x00002000) != 0); } }
        
        public Boolean BoosterOverPres
        { get { return ((lDeviceErrorBits & 0x00004000) != 0); } }

        public Boolean NozzleOverPres
        { get { return ((lDeviceErrorBits & 0x00008000) != 0); } }

        public Boolean ExternalShutdown
        { get { return ((lDeviceErrorBits & 0x00010000) != 0); } }
        
        public Boolean CO2SupplyLow
        { get { return ((lDeviceErrorBits & 0x00020000) != 0); } }

        public Boolean ChillerOverTemp
        { get { return ((lDeviceErrorBits & 0x00040000) != 0); } }
        
        public Boolean NozzleOverTemp
        { get { return ((lDeviceErrorBits & 0x00080000) != 0); } }

        public Boolean BoosterTorque
        { get { return ((lDeviceErrorBits & 0x00100000) != 0); } }

        public Boolean FanSpeedLow
        { get { return ((lDeviceErrorBits & 0x00200000) != 0); } }

        public Boolean PumpSpeedLow
        { get { return ((lDeviceErrorBits & 0x00400000) != 0); } }

        public Boolean BadFlashCrc
        { get { return ((lDeviceErrorBits & 0x00800000) != 0); } }

        public Boolean BadNvRamCrc
        { get { return ((lDeviceErrorBits & 0x01000000) != 0); } }
 
        public Boolean NotReadyTimeout
        { get { return ((lDeviceErrorBits & 0x02000000) != 0); } }

        public Boolean ChillerPrtBad
        { get { return ((lDeviceErrorBits & 0x04000000) != 0); } }

        public Boolean NozzlePrtBad
        { get { return ((lDeviceErrorBits & 0x08000000) != 0); } }

        public Boolean AuxOverPres
        { get { return ((lDeviceErrorBits & 0x10000000) != 0); } }

        public Boolean InjWashStall
        { get { return ((lDeviceErrorBits & 0x20000000) != 0); } }

        public Boolean CO2SupplyOverPres
        { get { return ((lDeviceErrorBits & 0x40000000) != 0); } }

        /// <summary>
        /// Bit 31 of the low word; the setter changes just that bit, so 0x80000001 set to false
        /// becomes 0x00000001.
        /// </summary>
        public Boolean DeviceDriverError
        { get { return ((lDeviceErrorBits & 0x80000000) != 0); } 
          set { if (value) lDeviceErrorBits |= (0x80000000); else lDeviceErrorBits &= ~(0x80000000); } }

        /// <summary>
        /// This flag and the next two read bits 0, 1 and 2 of the high word, which are bits 32, 33
        /// and 34 of Mask.
        /// </summary>
        public Boolean BoosterDriveFault
        { get { return ((lDeviceErrorBits2 & 0x00000001) != 0); } }

        public Boolean ModeValveFault
        { get { return ((lDeviceErrorBits2 & 0x00000002) != 0); } }

        public Boolean MeteringDriveFault
        { get { return ((lDeviceErrorBits2 & 0x00000004) != 0); } }

        /// <summary>
        /// Copies both error words at once through Mask; the firmware fields of this instance keep
        /// their values. A null obj throws NullReferenceException and another subtype throws
        /// InvalidCastException.
        /// </summary>
        override public void CopyFrom(JalvivexCookieDataObject obj)
        {
            Mask = ((DeviceErrorBitsMask)obj).Mask;
        }
    }
}
