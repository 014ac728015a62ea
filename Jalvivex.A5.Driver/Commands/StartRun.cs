/*
 * Builds the run-control commands, the rotation speed commands and the instrument identification
 * commands. Each command puts its text in sCommand from Format and, except for the queries, only
 * checks the acknowledgement in Parse. InstrumentIDQuery reads the identity fields into an
 * InstrumentIDGuts value and flags whether the reply was valid. InstrumentID writes such a value
 * back with "sid", taking it from the caller, from a completed query or from a new default.
 */
using System;

using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
  #region Start, Stop, RPM, Goto, Flush, Reset
  [ComVisible(false)]
  public class StartRunCommand : Command
  {
    public override void Format()
    {
      sCommand = "strt";
    }
    public override void Parse()
    {      
      ValidateResponse(2);
    }
  }
  [ComVisible(false)]
  public class StopRunCommand : Command
  {
    public override void Format()
    {
      sCommand = "stop";
    }
    public override void Parse()
    {
      ValidateResponse(2);
    }
  }
  [ComVisible(false)]
  public class RpmQuery : Command
  {
    int iRpmSetpt = 0;
    int iRpmActual = 0;

    public override void Format()
    {
      sCommand = "rpm?";
    }
    /// <summary>
    /// Setpoint and actual speed are read as plain integers. A reply rejected by
    /// ValidateResponse(3) keeps earlier values.
    /// </summary>
    public override void Parse()
    {
      if (!ValidateResponse(3))
        return;

      if (parts.Length > 1)
        iRpmSetpt = Convert.ToInt32(parts[1]);
      if (parts.Length > 2)
        iRpmActual = Convert.ToInt32(parts[2]);
    }
    public int RpmSetpt
    {
      get { return iRpmSetpt; }
    }
    public int RpmActual
    {
      get { return iRpmActual; }
    }
  }
  [ComVisible(false)]
  public class RpmCommand : Command
  {
    long lSpeed;
    public override void Format()
    {
      sCommand = string.Format("rpm {0}", lSpeed);
    }
    public override void Parse()
    {
      ValidateResponse(2);
    }
    public double Speed
    {
      get { return (float)lSpeed; }
      // The setter drops the sign and then truncates. For example, -1500.7 is stored as 1500, so
      // the command never sends a negative or fractional speed.
      set { lSpeed = (long)Math.Abs(value); }
    }
  }
  [ComVisible(false)]
  public class GotoCommand : Command
  {
    long lPosition;
    public override void Format()
    {
      // The position is sent as a signed integer with no range check.
      sCommand = string.Format("goto {0}", lPosition);
    }
    public override void Parse()
    {
      ValidateResponse(2);
    }
    public long Position
    {
      get { return lPosition; }
      set { lPosition = value; }
    }
  }
  [ComVisible(false)]
  public class FlushCommand : Command
  {
    public override void Format()
    {
      sCommand = "flsh";
    }
    public override void Parse()
    {
      ValidateResponse(2);
    }
  }
  [ComVisible(false)]
  public class ResetCommand : Command
  {
    public override void Format()
    {
      sCommand = "rst";
    }
    public override void Parse()
    {
      ValidateResponse(2);
    }
  }
  #endregion

  #region Instrument ID
  [ComVisible(false)]
  public class InstrumentIDQuery : Command
  {
    /// <summary>
    /// Protected so the command name can be replaced while reusing the same parsing.
    /// </summary>
    protected string sCmdName = "id";

    InstrumentIDGuts g;
    bool validContents = false;

    public override void Format()
    {
      sCommand = sCmdName;
    }
    /// <summary>
    /// Only a reply with at least seven parts is parsed. Otherwise ValidContents turns false and
    /// Guts keeps whatever it held before.
    /// </summary>
    public override void Parse()
    {
      //IDRSP,<config size>,<model code>,<revision>,<board level>,<mfd date>,<serial num>
      if (ValidateResponse(7))
      {
        g.ConfigSize = Convert.ToInt32(parts[1]);
        g.ModelCode = Convert.ToInt32(parts[2]);
        g.ModelRevision = Convert.ToInt32(parts[3]);
        g.BoardLevel = Convert.ToInt32(parts[4]);
        // The manufacturing date comes as a log-time integer and is converted the same way as
        // logbook timestamps.
        g.MfgDateStamp = Utilities.DevConvUtils.ConvertLogTime(Convert.ToInt32(parts[5]));
        // The serial number stays as text, unlike the other fields.
        g.SerialNumber = parts[6];
        
        // Got it guy, valid contents
        validContents = true;
      }
      else
      {
        // We are the magic eight ball, this one was no good!
        validContents = false;
      }
    }
    public bool ValidContents
    {
      get { return validContents; }
    }
    public InstrumentIDGuts Guts
    {
      get { return g; }
    }
  }
  [ComVisible(false)]
  public class InstrumentID : Command
  {
    protected string sCmdName = "sid";

    InstrumentIDGuts g;
    public override void Format()
    {
      // Sends model, revision, board level, date and serial. ConfigSize is not part of the set
      // command. The date is converted back to log-time form with ConvertToLogTime.
      sCommand = string.Format(sCmdName + " {0},{1},{2},{3},{4}",
                   g.ModelCode,
                   g.ModelRevision,
                   g.BoardLevel,
                   Utilities.DevConvUtils.ConvertToLogTime(g.MfgDateStamp),
                   g.SerialNumber);
    }
    public override void Parse()
    {
      ValidateResponse(2);
    }

    public InstrumentID(InstrumentIDGuts _g)
    {
      g = _g;
    }
    /// <summary>
    /// Takes the identity last parsed by the query, so that query should have run and reported
    /// ValidContents first.
    /// </summary>
    public InstrumentID(InstrumentIDQuery idq)
    {
      g = idq.Guts;
    }
    public InstrumentID()
    {
      g = new InstrumentIDGuts();
    }
    /// <summary>
    /// Write-only, so a caller can replace the identity to send after construction.
    /// </summary>
    public InstrumentIDGuts Guts
    {
      set { g = value; }
    }
  }
  #endregion
}
