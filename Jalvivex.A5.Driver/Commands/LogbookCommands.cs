/*
 * Builds the logbook commands: clear the log ("logc"), read its size ("lbsz") and read one entry
 * by number ("logn N"). Each command sets its text in Format and reads the reply in Parse, which
 * stops early when ValidateResponse rejects it. ReadLogBookEntry holds the raw integer fields of
 * one entry and wraps them in a LogEntry. LogEntry turns those fields into display text: it maps
 * severity, facility and number codes to names, converts the timestamp through
 * DevConvUtils.ConvertLogTime, and builds one padded line with AsString whose detail format
 * depends on the facility and number.
 */
using System;

using Jalvivex.Utilities;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
  #region ClearLogBook
  [ComVisible(false)]
  internal class ClearLogBook : Command
  {
    public override void Format()
    {
      sCommand = "logc";
    }
    public override void Parse()
    {
      // The result of ValidateResponse is not checked here because there is no reply field to
      // read, only the acknowledgement.
      ValidateResponse(2);
    }
  }
  #endregion

  #region LogBookSize
  [ComVisible(false)]
  internal class LogBookSize : Command
  {
    int iSize = 0;
    public override void Format()
    {
      sCommand = "lbsz";
    }
    /// <summary>
    /// A reply that fails ValidateResponse(2) keeps the previous size, which is zero on a fresh
    /// instance, so zero can mean either an empty log or a rejected reply.
    /// </summary>
    public override void Parse()
    {
      if (!ValidateResponse(2))
        return;

      
        if (parts.Length >= 2)
            iSize = Convert.ToInt32(parts[1]);
        
    }
    public int Size
    {
      get { return iSize; }
    }
  }
  #endregion

  #region Read LogBook Entry
  [ComVisible(false)]
  internal class ReadLogBookEntry : Command
  {
    /// <summary>
    /// Entry number sent with the "logn" request. It is read when Format runs, so changing it
    /// through EntryNum before the next Format lets one instance fetch several entries.
    /// </summary>
    int nEntry;

    int iSeverity;
    int iFacility;
    int iNumber;
    int iDetail;
    int iTime;

    public ReadLogBookEntry(int entry_num)
    {
      nEntry = entry_num;
    }
    public override void Format()
    {
      sCommand = string.Format("logn {0}", nEntry);
    }
    /// <summary>
    /// The reply is split into parts, with parts[0] holding the response tag. parts[1] is the
    /// echoed entry number, which is not stored, so EntryNum keeps the requested value.
    /// </summary>
    public override void Parse()
    {
      //LBRSP,<entNum>,<timestamp>,<severity>,<facility>,<number>,<detail>
      if (!ValidateResponse(6))
        return;

      
        // Field positions follow the format comment above: timestamp at 2, then severity,
        // facility, number and detail at 3 to 6. A short reply leaves the missing fields at their
        // previous values.
        if (parts.Length > 2)
            iTime = Convert.ToInt32(parts[2]);

        if (parts.Length > 3)
            iSeverity = Convert.ToInt32(parts[3]);
        if (parts.Length > 4)
            iFacility = Convert.ToInt32(parts[4]);
        if (parts.Length > 5)
            iNumber = Convert.ToInt32(parts[5]);
        if (parts.Length > 6)
            iDetail = Convert.ToInt32(parts[6]);
        
    }
    /// <summary>
    /// Creates a new LogEntry on every read, so later Parse calls never change an entry that was
    /// read earlier.
    /// </summary>
    public LogEntry Entry
    {
      get
      {
        LogEntry le = new LogEntry(iSeverity, iFacility, iNumber, iDetail, iTime);
        return le;
      }
    }
    public int EntryNum
    {
      get { return nEntry; }
      set { nEntry = value; }
    }
  }
  /// <summary>
  /// Holds the integer codes of one logbook entry and turns them into text. Every code without a
  /// name in its switch is shown as its plain number.
  /// </summary>
  [ComVisible(false)]
  public class LogEntry
  {
    int iSeverity;
    int iFacility;
    int iNumber;
    int iDetail;
    /// <summary>
    /// The time is widened to Int64 when stored, but the constructor only accepts an int.
    /// </summary>
    Int64 iTime;

    public LogEntry(int Severity, int Facility,
      int Number, int Detail,
      int Time)
    {
      this.iSeverity = Severity;
      this.iFacility = Facility;
      this.iNumber = Number;
      this.iDetail = Detail;
      this.iTime = Time;
    }
    public DateTime Time
    {
      get { return DevConvUtils.ConvertLogTime(iTime); }
    }
    /// <summary>
    /// Severity codes 1 to 4 are named, from most severe to least. Any other value, including 0, is
    /// returned as its number, so code 7 gives "7".
    /// </summary>
    public string Severity
    {
      get
      {
        string s = "";
        switch (iSeverity)
        {
          case 1:
            s = "Fault";
            break;
          case 2:
            s = "Error";
            break;
          case 3:
            s = "Warning";
            break;
          case 4:
            s = "Information";
            break;
          default:
            s = iSeverity.ToString();
            break;
        }
        return s;
      }
    }
    /// <summary>
    /// Facility codes are grouped in tens: 10 to 12 for the system and logbook, 20 to 23 for
    /// pressures and supply, then one code per subsystem up to 90.
    /// </summary>
    public string Facility
    {
      get
      {
        string s = "";
        switch (iFacility)
        {
          case 10:
            s = "System";
            break;
          case 11:
            s = "LogBook";
            break;
          case 12:
            s = "Signal";
            break;
          case 20:
            s = "Booster";
            break;
          case 21:
            s = "Ref Pres";
            break;
          case 22:
            s = "CO2 Supply";
            break;
          case 23:
            s = "Aux Pres";
            break;
          case 30:
            s = "BPR";
            break;
          case 40:
            s = "Wash";
            break;
          case 50:
            s = "Flash";
            break;
          case 60:
            s = "NVRam";
            break;
          case 70:
            s = "Chiller";
            break;
          case 80:
            s = "Thermo";
            break;
          case 90:
            s = "Metering";
            break;
          default:
            s = iFacility.ToString();
            break;
        }
        return s;
      }
    }
    /// <summary>
    /// Event numbers 1 to 45 have names. The names do not depend on the facility, so the same
    /// number always reads the same whatever facility logged it.
    /// </summary>
    public string Number
    {
      get
      {
        string s = "";
        switch (iNumber)
        {
          case 1:
            s = "Cleared";
            break;
          case 2:
            s = "Full";
            break;
          case 3:
            s = "Overrun";
            break;
          case 4:
            s = "Time Change";
            break;
          case 5:
            s = "Home Failed";
            break;
          case 6:
            s = "Restore Factory Configuration";
            break;
          case 7:
            s = "Save Factory Configuration";
            break;
          case 8:
            s = "Pres Offset Calib";
            break;
          case 9:
            s = "Pres Span Calib";
            break;
          case 10:
            s = "Temp Offset Calib";
            break;
          case 11:
            s = "Temp Span Calib";
            break;
          case 12:
            s = "Chiller OverCurrent";
            break;
          case 13:
            s = "Power Supply (5V)";
            break;
          case 14:
            s = "Power Supply (12V)";
            break;
          case 15:
            s = "Power Supply (15V)";
            break;
          case 16:
            s = "Power Supply (24V)";
            break;
          case 17:
            s = "Battery Voltage";
            break;
          case 18:
            s = "NVRam Initialized";
            break;
          case 19:
            s = "Lost Steps";
            break;
          case 20:
            s = "Leak";
            break;
          case 21:
            s = "External Shutdown";
            break;
          case 22:
            s = "Booster Over Pres";
            break;
          case 23:
            s = "Nozzle Over Pres";
            break;
          case 24:
            s = "Chiller Over Temp";
            break;
          case 25:
            s = "Nozzle Over Temp";
            break;
          case 26:
            s = "Booster Index Lost";
            break;
          case 27:
            s = "Fan Speed Slow";
            break;
          case 28:
            s = "Circulation Pump Slow";
            break;
          case 29:
            s = "Flash CRC Invalid";
            break;
          case 30:
            s = "NV Ram CRC Invalid";
            break;
          case 31:
            s = "Brownout Detection";
            break;
          case 32:
            s = "Powerdown Exit";
            break;
          case 33:
            s = "Boot Information";
            break;
          case 34:
            s = "Excessive Not Ready";
            break;
          case 35:
            s = "Set Range in Calibration";
            break;
          case 36:
            s = "Aux Over Pressure";
            break;
          case 37:
            s = "Inj Wash Pump Stall";
            break;
          // firmware 2.42
          case 38:
            s = "CO2 Leak/ Booster Pres Timeout";
            break;
          case 39:
            s = "CO2 Leak/ Nozzle Pres Timeout";
            break;
          case 40:
            s = "Relay Contact 2 Closed Timeout";
            break;
          case 41:
            s = "Successive ADC Failures";
            break;
          // firmware 2.44
          case 42:
            s = "CO2 Supply Pres Inadequate";
            break;
          case 43:
            s = "Flash Memory Converted";
            break;
          case 44:
            s = "Flash Memory Scratched";
            break;
          case 45:
            s = "Motor Drive Fault";
            break;
          default:
            s = iNumber.ToString();
            break;
        }
        return s;
      }
    }
    /// <summary>
    /// Always the raw decimal detail, with no scaling. AsString chooses when to scale it instead.
    /// </summary>
    public string Detail
    {
      get
      {
        string s = "";
        s = iDetail.ToString();
        return s;
      }
    }
    /// <summary>
    /// Builds one display line: four left-aligned columns padded to widths 22, 12, 10 and 12,
    /// followed by a detail whose format depends on the facility and number.
    /// </summary>
    public string AsString()
    {
        string s = string.Format("{0,-22}  {1,-12} {2,-10} {3,-12} ", Time.ToString(), Severity, Facility, Number);

        // The branches are tested in order and the first match wins. For example, facility 10 with
        // number 22 skips the undervoltage branch (13–17) and is handled by the 22–25 branch.
        if (iFacility == 10 && iNumber == 4) // System Facility, Time Changed
        {
            // For a time change, the detail holds a timestamp in log-time form, so it is converted
            // the same way as the entry's own time.
            s += DevConvUtils.ConvertLogTime(iDetail).ToString();
        }
        else if (iFacility == 12 && iNumber == 3) // Signal Facility
        {
            s += Detail;
        }
        else if (iFacility == 10 && iNumber >= 13 && iNumber <= 17) // undervolt 5, 12, 15, 24, batt
        {
            // The detail is stored in thousandths and shown with three decimals. For example, 4980
            // becomes 4.980.
            s += string.Format("{0:f3}", (double)iDetail / 1000.0);
        }
        else if (iNumber >= 22 && iNumber <= 25) // over pressure booster, nozzle, over temp chiller, nozzle
        {
            // This range is tested on the number alone, so it applies to any facility that logs
            // numbers 22 to 25.
            s += string.Format("{0:f3}", (double)iDetail / 1000.0);
        }
        else if (iNumber >= 8 && iNumber <= 11) // cal offset pres, calspan pres, cal offset temp, calspan temp
        {
            // Calibration events 8 to 11 also store thousandths for any facility. For example,
            // 12345 is shown as 12.345.
            s += string.Format("{0:f3}", (double)iDetail / 1000.0);
        }

        else
            s += Detail;


      return s;
    }
  }
  #endregion
}
