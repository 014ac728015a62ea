/*
 * Builds the status and clock commands: the nozzle pressure query ("ppac"), the system status
 * query ("stat"), the clock read ("time") and the clock set ("tset"). The query classes parse
 * comma-separated integer replies into typed fields after ValidateResponse accepts the reply,
 * converting raw pressure and time counts through DevConvUtils. Any nonzero flag reads as true.
 * TimeSet splits a DateTime into the fields it sends.
 */
using System;

using Jalvivex.Utilities;

using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
  [ComVisible(false)]
  public class NozzlePresQuery : Command
  {
    Double dPresSetpt = 0d;
    Double dPresActual = 0d;
    Boolean bPresReady = false;
    Boolean bPresOn = false;

    public override void Format()
    {
      sCommand = "ppac";
    }
    /// <summary>
    /// Both pressures pass through DevConvUtils.ConvPres2Bar, so the properties hold bar rather
    /// than the raw integer counts from the reply.
    /// </summary>
    public override void Parse()
    {
      if (!ValidateResponse(5))
        return;

      if (parts.Length > 1) 
        dPresSetpt = DevConvUtils.ConvPres2Bar(Convert.ToInt32(parts[1]));
      if (parts.Length > 2) 
        dPresActual = DevConvUtils.ConvPres2Bar(Convert.ToInt32(parts[2]));

      // Any nonzero value reads as true, not just 1. A reply rejected by ValidateResponse(5)
      // leaves all four fields unchanged.
      if (parts.Length > 3) 
        bPresReady = Convert.ToInt32(parts[3]) == 0 ? false : true;
      if (parts.Length > 4) 
        bPresOn = Convert.ToInt32(parts[4]) == 0 ? false : true;
    }
    public double PresSetpt
    {
      get { return dPresSetpt; }
    }
    public double PresActual
    {
      get { return dPresActual; }
    }
    public bool PresReady
    {
      get { return bPresReady; }
    }
    public bool PresOn
    {
      get { return bPresOn; }
    }
  }
  [ComVisible(false)]
  public class StatusQuery : Command
  {
    Double dRunTime = 0d;
    Boolean bSysReady = false;
    Boolean bInRun = false;
    int iOnOffStandby = 0; // 0 for off, 1 for Standby, 2 for on
    Boolean bCO2SupplyValveOn = false;

    public override void Format()
    {
      sCommand = "stat";
    }
    /// <summary>
    /// Field order on the wire differs from the field declaration order: the in-run flag comes
    /// first, then run time, ready, on/off/standby state and supply valve.
    /// </summary>
    public override void Parse()
    {
      //STATRSP,<inrun>,<runtime>,<sysrdy>,<onoffsby>,<co2_supply_valves>
      if (!ValidateResponse(6))
        return;

      
        if (parts.Length > 1)
            bInRun = Convert.ToInt32(parts[1]) == 0 ? false : true;
        // The raw run-time count is converted to minutes through DevConvUtils.ConvTime2Min.
        if (parts.Length > 2)
            dRunTime = DevConvUtils.ConvTime2Min(Convert.ToInt32(parts[2]));
        if (parts.Length > 3)
            bSysReady = Convert.ToInt32(parts[3]) == 0 ? false : true;
        // Stored as sent. Values outside 0–2 are not rejected.
        if (parts.Length > 4)
            iOnOffStandby = Convert.ToInt32(parts[4]);
        if (parts.Length > 5)
            bCO2SupplyValveOn = Convert.ToInt32(parts[5]) == 0 ? false : true;
        
    }
    public double RunTime
    {
      get { return dRunTime; }
    }
    public bool SysReady
    {
      get { return bSysReady; }
    }
    public bool InRun
    {
      get { return bInRun; }
    }
    /// <summary>
    /// System on/off state
    /// 0 for off, 1 for Standby, 2 for on
    /// </summary>
    public int OnOffStandby
    {
      get { return iOnOffStandby; }
    }
    /// <summary>
    /// true if the CO2 supply valve is on
    /// </summary>
    public bool CO2SupplyValveOn
    {
      get { return bCO2SupplyValveOn; }
    }
  }
  [ComVisible(false)]
 public class TimeQuery : Command
  {
    int iYear;
    int iMonth;
    int iDay;
    int iHour;
    int iMin;
    int iSec;
    int iDOW;
    int iDOY;

    public override void Format()
    {
      sCommand = "time";
    }
    /// <summary>
    /// Reads eight integers in order: year, month, day, hour, minute, second, day of week and day
    /// of year. Only the first six are used by DTime.
    /// </summary>
    public override void Parse()
    {
      if (!ValidateResponse(9))
        return;

      
        if (parts.Length > 1)
            iYear = Convert.ToInt32(parts[1]);
        if (parts.Length > 2)
            iMonth = Convert.ToInt32(parts[2]);
        if (parts.Length > 3)
            iDay = Convert.ToInt32(parts[3]);
        if (parts.Length > 4)
            iHour = Convert.ToInt32(parts[4]);
        if (parts.Length > 5)
            iMin = Convert.ToInt32(parts[5]);
        if (parts.Length > 6)
            iSec = Convert.ToInt32(parts[6]);
        if (parts.Length > 7)
            iDOW = Convert.ToInt32(parts[7]);
        if (parts.Length > 8)
            iDOY = Convert.ToInt32(parts[8]);
        
    }

    /// <summary>
    /// Return the DateTime object.  It will contain the A5's clock value or 0 if
    /// no valid response was received.
    /// </summary>
    public DateTime DTime
    {
      // Starts from the DateTime default and adds each part as an offset.
      get
      {
        // This will default to 1/1/1
        DateTime d = new DateTime();

        
        // seconds
        d = d.AddSeconds(iSec);
        d = d.AddMinutes(iMin);
        d = d.AddHours(iHour);
        // The > 1 guards skip values of 0 and 1. This keeps a zero year, month or day from an
        // unparsed reply from adding a negative offset. For example, month 5 adds 4 months to
        // January, and day 17 adds 16 days to the first.
        if (iYear > 1)
          d = d.AddYears(iYear - 1);
        if (iMonth > 1)
          d = d.AddMonths(iMonth - 1);
        if (iDay > 1)
          d = d.AddDays((double)(iDay - 1));

        return d;
      }
    }

    public int Year
    {
      get { return iYear; }
    }
    public int Month
    {
      get { return iMonth; }
    }
    public int Day
    {
      get { return iDay; }
    }
    public int Hour
    {
      get { return iHour; }
    }
    public int Min
    {
      get { return iMin; }
    }
    public int Sec
    {
      get { return iSec; }
    }
    public int DOW
    {
      get { return iDOW; }
    }
    public int DOY
    {
      get { return iDOY; }
    }
  }
  [ComVisible(false)]
  public class TimeSet : Command
  {
    int iYear;
    int iMonth;
    int iDay;
    int iHour;
    int iMin;
    int iSec;
    int iDOW;
    int iDOY;

    /// <summary>
    /// Copies the parts of the DateTime into fields. The properties below can then change single
    /// parts before Format builds the command.
    /// </summary>
    public void Set(DateTime dt)
    {
      iYear = dt.Year;
      iMonth = dt.Month;
      iDay = dt.Day;
      iHour = dt.Hour;
      iMin = dt.Minute;
      iSec = dt.Second;
      // The DayOfWeek enum counts from Sunday as 0, and that count is what is sent.
      iDOW = (int)dt.DayOfWeek;
      iDOY = dt.DayOfYear;
    }
    public TimeSet(DateTime dt)
    {
      Set(dt);
    }
    /// <summary>
    /// DateTime.Now gives local time, so the default command sets the instrument clock to the
    /// host's local clock.
    /// </summary>
    public TimeSet()
    {
      Set(DateTime.Now);
    }
    /// <summary>
    /// Sends nine comma-separated values: the eight time parts followed by a constant 1.
    /// </summary>
    public override void Format()
    {
      sCommand = string.Format("tset {0},{1},{2},{3},{4},{5},{6},{7},{8}",
                            iYear, iMonth, iDay, iHour, iMin, iSec,
                            iDOW, iDOY, 1);
    }
    public override void Parse()
    {      
      ValidateResponse(2);
    }
    public int Year
    {
      get { return iYear; }
      set { iYear = value; }
    }
    public int Month
    {
      get { return iMonth; }
      set { iMonth = value; }
    }
    public int Day
    {
      get { return iDay; }
      set { iDay = value; }
    }
    public int Hour
    {
      get { return iHour; }
      set { iHour = value; }
    }
    public int Min
    {
      get { return iMin; }
      set { iMin = value; }
    }
    public int Sec
    {
      get { return iSec; }
      set { iSec = value; }
    }
    public int DOW
    {
      get { return iDOW; }
      set { iDOW = value; }
    }
    public int DOY
    {
      get { return iDOY; }
      set { iDOY = value; }
    }
  }
}
