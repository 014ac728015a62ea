/*
 * Sends one offset command carrying MeasuredTemp scaled by 1000 to the Jalvivex pump. If the reply
 * lacks "OK" the test fails with that reply; otherwise it calls UploadInstConfig and passes, all
 * within a single TestTick.
 */
using NLog;
using Jalvivex.A5.Driver;
using System;
using System.Linq;

using Jalvivex.A5.Utility.Devices;
using Jalvivex.Utilities.IO_Utilities;
using A5 = Jalvivex.A5.Driver;

namespace Jalvivex.A5.Utility.Tests.Calibration.Offset
{
    public class AdjustChillerTempTest : Test
    {
        public double MeasuredTemp;
        public AdjustChillerTempTest(AgilentDevice xAgilentPump, JalvivexDevice xJalvivexPump)
        {
            AgilentPump = xAgilentPump;
            JalvivexPump = xJalvivexPump;
            Test_Status = "Adjust Chiller Temp Running";
        }

        public override void Abort()
        {
            Finish_Failed("Stopped");
        }

        public override void TestTick()
        {
                string sResponse = "";
                // MeasuredTemp must be set before the tick; for example 25.5 is sent as "ccto
                // 25500".
                JalvivexPump.iJalvivex.SubmitQuery(new TextCommand("ccto " + String.Format("{0}", MeasuredTemp * 1000.0)), ref sResponse);
                if (!sResponse.Contains("OK"))
                {
                    // The failure text is TestName followed directly by the device reply, with no
                    // separator between them.
                    Finish_Failed(TestName + sResponse);
                    return;
                }

                JalvivexPump.iJalvivex.UploadInstConfig();
                Test_Status = "Adjust Chiller Temp Completed";
                Finish_Passed();
        }
    }
    
}
