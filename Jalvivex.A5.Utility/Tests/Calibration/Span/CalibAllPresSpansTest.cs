/*
 * Performs a span calibration by reusing the pump-up-and-decay sequence of PumpUpDecayTest. Once
 * the decay point is reached, it sends the reference pump's pressure, scaled by 1000 and
 * truncated, with each span command, the auxiliary one only when that sensor is installed, then
 * uploads the configuration.
 */
using System;
using System.Linq;
using Jalvivex.A5.Utility.Devices;
using Jalvivex.A5.Driver;
using Jalvivex.A5.Driver.Commands;

namespace Jalvivex.A5.Utility.Tests.Calibration.Span
{
  public class CalibAllPresSpansTest : PumpUpDecayTest
  {
    public CalibAllPresSpansTest(AgilentDevice xAgilentPump, JalvivexDevice xJalvivexPump)
    {
      // TestName must be set before InitPumpUpDecayTest, which builds Test_Status from it.
      TestName = "Adjust All Pressure Spans";

      InitPumpUpDecayTest(xAgilentPump, xJalvivexPump);
    }

    /// <summary>
    /// Replaces the base status update; the first span command not answered with OK fails the test
    /// and stops, and the upload happens only after all succeed.
    /// </summary>
    public override void DecayPointReached()
    {
      string Response = "";
      // Example: a reading of 1.2345 becomes (int)1234.5 = 1234.
      int Pressure = (int)(AgilentPump.ReadAgilentPumpPressure() * 1000);

      JalvivexPump.iJalvivex.SubmitQuery(new TextCommand("crps " + String.Format("{0}", Pressure)), ref Response);
      if (!Response.Contains("OK"))
      {
        Finish_Failed(this.TestName + Response);
        return;
      }

      JalvivexPump.iJalvivex.SubmitQuery(new TextCommand("cnps " + String.Format("{0}", Pressure)), ref Response);
      if (!Response.Contains("OK"))
      {
        Finish_Failed(this.TestName + Response);
        return;
      }

      if (JalvivexPump.iJalvivex.DeviceConfig.cInstalledOptions.AuxPresSensor)
      {
        JalvivexPump.iJalvivex.SubmitQuery(new TextCommand("caps " + String.Format("{0}", Pressure)), ref Response);
        if (!Response.Contains("OK"))
        {
          Finish_Failed(this.TestName + Response);
          return;
        }
      }

      JalvivexPump.iJalvivex.UploadInstConfig();
      Finish_Passed();
    }

  }
}
