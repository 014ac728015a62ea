/*
 * Sends a single TimeSet command to the unit on its first tick and then finishes as passed,
 * without checking any reply.
 */
using Jalvivex.A5.Utility.Devices;
using Jalvivex.A5.Driver;
using Jalvivex.A5.Driver.Commands;


namespace Jalvivex.A5.Utility.Tests.RealTimeClock
{
  public class TimeSyncTest : Test
  {
    public TimeSyncTest(AgilentDevice xAgilentPump, JalvivexDevice xJalvivexPump)
    {
      AgilentPump = xAgilentPump;
      JalvivexPump = xJalvivexPump;

      Test_Status = "Time Sync  Running";

    }

    public override void TestTick()
    {
      JalvivexPump.iJalvivex.SubmitCmd(new Driver.Commands.TimeSet(), true);
      Test_Status = "Time Sync Completed";
      Finish_Passed();
    }
  }
}
