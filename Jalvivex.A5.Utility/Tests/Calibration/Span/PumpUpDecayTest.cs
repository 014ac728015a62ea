/*
 * Provides a tick-driven base sequence for tests that pump the unit up to a pressure and then let
 * it fall. TestTick checks the reference pump connection and ranges, then walks Step through
 * starting the booster, waiting for pump-up and closing the valve. It then waits until the
 * reference reading drops to DecayToPres or MaxWaitTime passes. Each stage is a virtual method, so
 * subclasses can replace a stage such as DecayPointReached while TestTick keeps the order.
 */
using System;
using Jalvivex.A5.Utility.Devices;
using Jalvivex.A5.Driver;
using Jalvivex.A5.Driver.Commands;

namespace Jalvivex.A5.Utility.Tests.Calibration.Span
{
  public class PumpUpDecayTest : Test
  {
    protected int Step;

    /// <summary>
    /// PumpToPres, DecayToPres and MaxWaitTime are not set here; the caller must assign them before
    /// the test runs.
    /// </summary>
    public double PumpToPres;
    public double DecayToPres;
    public double MaxWaitTime;
    public double StabilityLimit_bar_per_m = 0.02;

    public PumpUpDecayTest() 
    {
    }

    public virtual void InitPumpUpDecayTest(AgilentDevice xAgilentPump, JalvivexDevice xJalvivexPump)
    {
      AgilentPump = xAgilentPump;
      JalvivexPump = xJalvivexPump;

      Test_Status = this.TestName + " - Running";
    }

    /// <summary>
    /// Step is reset before the base start, so a restarted test begins at the first stage.
    /// </summary>
    public override void Start()
    {
      this.Step = 1;
      base.Start();
    }

    public override void Abort()
    {
      JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("dsby"), true);
      JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("bpof"), true);
      this.Finish_Failed("Stopped");
    }

    public virtual void BeginPumpUp()
    {
      Test_Status = this.TestName + " - turn booster on";
      JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("von"), true);
      JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("chon"), true);
      JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("goto 3000"), true);
      // Initial limit value; WaitForFirstPumpUp resends bpim with PumpToPres once the booster
      // passes 99.
      JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("bpim 100000,0,0"), true);
      JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("bpon"), true);
    }

    /// <summary>
    /// Returns true once booster pressure exceeds 99. From then on each call resends bpim with
    /// PumpToPres scaled by 1000, e.g. 250 gives "bpim 250000,0,0", and above 400 it also sends
    /// dsby.
    /// </summary>
    public virtual bool WaitForFirstPumpUp()
    {
      Test_Status = this.TestName + " - waiting for pump up";
      if (JalvivexPump.iJalvivex.DeviceStatus.BoosterPres > 99)
      {
        JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(String.Format("bpim {0},0,0", PumpToPres * 1000)), true);
      }
      if (JalvivexPump.iJalvivex.DeviceStatus.BoosterPres > 400)
      {
        JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("dsby"), true);
      }
      return (JalvivexPump.iJalvivex.DeviceStatus.BoosterPres > 99);
    }

    public virtual bool WaitForFinalPumpUp()
    {
      Test_Status = this.TestName + " - waiting for pump up";
      if (JalvivexPump.iJalvivex.DeviceStatus.BoosterPres > 400)
      {
        JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("dsby"), true);
      }
      // The final pump-up stage ends when booster pressure reaches PumpToPres, inclusive.
      return (JalvivexPump.iJalvivex.DeviceStatus.BoosterPres >= PumpToPres);
    }

    public virtual void PumpUpPointReached()
    {
      Test_Status = this.TestName + " - pump up reached";
      JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("voff"), true);
      JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("dsby"), true);
    }

    public virtual bool WaitForDecay()
    {
      Test_Status = this.TestName + " - waiting for pres decay";
      return (AgilentPump.ReadAgilentPumpPressure() <= DecayToPres);
    }

    public virtual void DecayPointReached()
    {
      Test_Status = this.TestName + " - decay point reached";
    }
    
    public override void TestTick()
    {
      if (AgilentPump.Connected == false)
      {
        Finish_Failed("Agilent Pump not connected");
        return;
      }
      if ((AgilentPump.SL600bar) && (JalvivexPump.iJalvivex.DeviceConfig.RefRange400))
      {
        Finish_Failed("Incompatible Pump Ranges.  Fusion A5 set to 400b; SL is 600b");
        return;
      }
      if ((AgilentPump.SL600bar == false) && (JalvivexPump.iJalvivex.DeviceConfig.RefRange400 == false))
      {
        Finish_Failed("Incompatible Pump Ranges.  Fusion A5 set to 600b; non-SL is 400b");
        return;
      }

      if (Step == 1)
      {
        this.TotalTime.Start();
        BeginPumpUp();
        Step = 2;
        return;
      }

      if (Step == 2)
      {
        if (WaitForFirstPumpUp())
        {
          this.Step = 3;
        }
        return;
      }

      if (Step == 3)
      {
        if (WaitForFinalPumpUp())
        {
          PumpUpPointReached();
          this.Step = 4;
        }
        return;
      }


      // Either the reference pressure falling to DecayToPres or the timer exceeding MaxWaitTime
      // moves on, so DecayPointReached also runs after a timeout. The timer is started in step 1
      // and not restarted, so the limit covers the whole run.
      if (Step == 4)
      {
        if (WaitForDecay())
        {
          this.Step = 5;
        }
        if (TotalTime.MinutesElapsed > MaxWaitTime)
        {
          this.Step = 5;
        }
        return;
      }

      // DecayPointReached is called on every tick while Step stays 5; CalibAllPresSpansTest
      // finishes the test there.
      if (Step == 5)
      {
        DecayPointReached();
        return;
      }
    }

  }
}
