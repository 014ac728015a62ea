/*
 * Sends one caller-supplied text command to the unit on the first tick and finishes as passed,
 * reporting the command's response string as the result.
 */
using Jalvivex.A5.Utility.Devices;
using Jalvivex.A5.Driver;
using Jalvivex.A5.Driver.Commands;


namespace Jalvivex.A5.Utility.Tests
{
  public class SendCommandTest : Test
  {
    private TextCommand SyncCmd;

    public SendCommandTest(AgilentDevice xAgilentPump, JalvivexDevice xJalvivexPump)
    {
      AgilentPump = xAgilentPump;
      JalvivexPump = xJalvivexPump;

      Test_Status = "";
      // Starts with empty text; SetCommandText must be called before the first tick for anything
      // but an empty command to be sent.
      SyncCmd = new TextCommand("");
    }

    public void SetCommandText(string cmd_text)
    {
      SyncCmd.SetCommandText(cmd_text);
    }

    public override void TestTick()
    {
      JalvivexPump.iJalvivex.SubmitCmd(SyncCmd, true);
      Finish_Passed(SyncCmd.ResponseStr);
    }
  }
}
