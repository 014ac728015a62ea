using System;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
  [ComVisible(false)]
  public class DeviceStatusQuery : Command
  {
    uint lHwErrorMask = 0;
        uint lHwErrorMask2 = 0;

    public override void Format()
    {
      sCommand = "hwst";
    }
    /// <summary>
    /// The first mask comes from field 1 and a second optional mask comes from field 2. A missing
    /// field leaves its mask at 0 or at its previous value.
    /// </summary>
    public override void Parse()
    {
      //HWRSP,<devStat>
      if (!ValidateResponse(2))
        return;

      // Where devStat is 17 hex characters. Each bit in the device status mask is used to report
      // error conditions of the device.
      // bit0 - HW Shutdown
      // bit 1 - reserved
      // bit 2 - Booster over pressure
      // bit 3 - Nozzle over pressure
      // bit 4 - Booster index lost fault
      // bit 5 - Chiller Over Temperature
      // bit 6 - Nozzle Over Temperature
      // bit 7 - Part over-pressurization(Leak)
      // bit 8 - External shutdown present - Not Used
      // bit 9 - Booster board under voltage
      // bit 10 - Instrument Battery under voltage
      // bit 11 - Data space invalid, default data loaded
      // bit 12 - Flash is invalid, bootloader running
      // bit 13 - NVRam is invalid, defaults loaded
      // bit 14 - Power down detected
      // bit 15 - Fan speed too slow
      // bit 16 - Circulation pump speed too slow
      // bit 17 - Heat exchanger wanring
      // bit 18 - Heat exchanger fault
      // bit 24 - 510 ADC converter overflow
      // bit 25 - 6/7 ADC input too large
      // bit 26 - 8002 chiller board overcurrent
      // bit 27- not used
      // bit 28 - Part/Aux Over Pressurization
      // bit 29- Pump Flow Switch Low

      if (parts.Length > 1)
          lHwErrorMask = Convert.ToUInt32(parts[1], 16);

      // Convert.ToUInt32 with base 16 reads hex text, including the letters A-F.
      if (parts.Length > 2)
          lHwErrorMask2 = Convert.ToUInt32(parts[2], 16);
    }
    public UInt32 HwErrorMask
    {
      get { return lHwErrorMask; }
    }
        public UInt32 HwErrorMask2
        {
            get { return lHwErrorMask2; }
        }
  }
  [ComVisible(false)]
  public class DebugQuery : Command
  {
    public override void Format()
    {
      sCommand = "dbg";
    }
    /// <summary>
    /// The reply is not parsed, so this command exposes no values.
    /// </summary>
    public override void Parse()
    {
      // "DBG,driver val,main val,uhr val,..."
    }
  }
  [ComVisible(false)]
  public class DebugHexQuery : Command
  {
    public override void Format()
    {
      sCommand = "dbx";
    }
    public override void Parse()
    {
      // "DBX,x"
    }
  }
}
