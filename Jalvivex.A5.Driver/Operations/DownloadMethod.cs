/*
 * Sends a method's setpoints to the instrument as a command script. It queues a status query, an
 * installed-options query and a stop-time command, plus the wash settings when the firmware
 * revision is above 2. Later commands are appended from CommandComplete as earlier ones finish:
 * the immediate pressure, temperature and booster setpoints plus a "ppt0 0,0" ramp command after
 * the status query, and the extended-ready command after the options query if that option is
 * installed. The constructor copies the method values into the command objects through private
 * setters that fill the initial and immediate commands alike.
 */
using Jalvivex.A5.Driver.Commands;
using Jalvivex.A5.Objects;
using Jalvivex.Utilities;

using NLog;

namespace Jalvivex.A5.Driver.Operations
{
  public class DownloadMethod : Operation
  {
    StatusQuery StatusQuery = new StatusQuery();
    StopTimeCommand StopTimeCmd = new StopTimeCommand(999);
    InstalledOptionsQuery opts_query = new InstalledOptionsQuery();
    PPINCommand PresInitial = new PPINCommand();
    NZINCommand TempInitial = new NZINCommand();
    CHINCommand ChillerInitial = new CHINCommand();
    PPIMCommand PresImmediate = new PPIMCommand();
    NZIMCommand TempImmediate = new NZIMCommand();
    CHIMCommand ChillerImmediate = new CHIMCommand();
    BPINCommand BoosterPresInitial = new BPINCommand();
    BPIMCommand BoosterPresImmediate = new BPIMCommand();
    WSIGCommand WashSettings = new WSIGCommand();
    UseExtendedReadyCommand UseExtendedReady = new UseExtendedReadyCommand();
    TextCommand NoRamp = new TextCommand("ppt0 0,0");

    /// <summary>
    /// Every queued command is subscribed here, so each completion passes through this handler.
    /// </summary>
    public void CommandComplete(Command cmd)
    {
      // The handler compares CmdIndex against the command objects' own CmdIndex before the
      // increment below, so the increment has to stay last.
      if (CmdIndex == opts_query.CmdIndex)
      {
        if (opts_query.InstalledOptions.ExtendedReadyBands)
        {
          // Added only when the options reply reports extended ready bands. Otherwise
          // UseExtenededReadyBand is set but never sent.
          Script.Add(UseExtendedReady);
        }
      }

      if (CmdIndex == StatusQuery.CmdIndex)
      {
        // Appended after the commands already in Script, so these setpoints are sent only after
        // the status query has completed.
        Script.Add(PresImmediate);
        Script.Add(TempImmediate);
        Script.Add(ChillerImmediate);
        Script.Add(BoosterPresImmediate);

        // Leaving the usec per step off for this method to reflect what
        //  happens in front panel download method
        Script.Add(NoRamp);
      }
      CmdIndex++;
    }

    public DownloadMethod(Method mth, int iFWRev)
    {
      OperationName = " DownloadMethod ";
      StatusQuery.CommandCompleteEvent += CommandComplete;
      StopTimeCmd.CommandCompleteEvent += CommandComplete;
      opts_query.CommandCompleteEvent += CommandComplete;

      Script.Add(StatusQuery);
      Script.Add(opts_query);
      Script.Add(StopTimeCmd);

      // A firmware revision of 2 or lower skips the wash settings command entirely.
      if (iFWRev > 2)
      {
        Script.Add(WashSettings);
      }

      // Rev down compatibility
      PresInitial.CommandCompleteEvent += CommandComplete;
      TempInitial.CommandCompleteEvent += CommandComplete;
      ChillerInitial.CommandCompleteEvent += CommandComplete;
      BoosterPresInitial.CommandCompleteEvent += CommandComplete;
      PresImmediate.CommandCompleteEvent += CommandComplete;
      TempImmediate.CommandCompleteEvent += CommandComplete;
      ChillerImmediate.CommandCompleteEvent += CommandComplete;
      BoosterPresImmediate.CommandCompleteEvent += CommandComplete;
      UseExtendedReady.CommandCompleteEvent += CommandComplete;
      NoRamp.CommandCompleteEvent += CommandComplete;

      WashSettings.CommandCompleteEvent += CommandComplete;

      // The setpoints are assigned after the command objects exist and before any command formats
      // its text.
      NozzlePressure = mth.NozzlePres;
      NozzleTemp = mth.NozzleTemp;
      ChillerTemp = mth.ChillerTemp;
      BoosterPressure = mth.BoosterPres;
      DeltaPressure = mth.BoosterDeltaPres;
      ControlDelta = mth.BoosterCtrlDeltaP;

      StopTime = mth.StopTime;

      WashSettings.WashOnPrepare = mth.WashOnPrepare;
      WashSettings.WashOnStart = mth.WashOnStart;

      UseExtenededReadyBand = mth.UseExtendedReadyBand;
    }

    /// <summary>
    /// Fills both the initial and the immediate pressure commands, so they always carry the same
    /// setpoint.
    /// </summary>
    double NozzlePressure
    {
      set
      {
        PresInitial.Pressure = value;
        PresImmediate.Pressure = value;
      }
    }
    double DeltaPressure
    {
      set
      {
        BoosterPresInitial.DeltaPressure = value;
        BoosterPresImmediate.DeltaPressure = value;
      }
    }
    bool ControlDelta
    {
      set
      {
        BoosterPresInitial.ControlDelta = value;
        BoosterPresImmediate.ControlDelta = value;
      }
    }
    double BoosterPressure
    {
      set
      {
        BoosterPresInitial.Pressure = value;
        BoosterPresImmediate.Pressure = value;
      }
    }
    double NozzleTemp
    {
      set
      {
        TempInitial.Temperature = value;
        TempImmediate.Temperature = value;
      }
    }
    double ChillerTemp
    {
      set
      {
        ChillerInitial.Temperature= value;
        ChillerImmediate.Temperature = value;
      }
    }
    double StopTime
    {
      set { StopTimeCmd.StopTime = value; }
    }
    public bool UseExtenededReadyBand
    {
      set { UseExtendedReady.UseExtendedReadyBand = value; }
    }
  }
}
