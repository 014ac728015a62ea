/*
 * Follows the same single-tick flow as the chiller adjustment but with the "cnto" command: it
 * sends MeasuredTemp times 1000, fails on a reply without "OK", and otherwise calls
 * UploadInstConfig and passes.
 */
using Jalvivex.A5.Driver;
using Jalvivex.A5.Utility.Devices;
using System;
using Jalvivex.Utilities.IO_Utilities;

namespace Jalvivex.A5.Utility.Tests.Calibration.Offset
{
    public class AdjustNozzleTempTest : Test
    {
        public double MeasuredTemp;
        /// <summary>
        /// The reply buffer is a field, not a local, so it holds the last reply across ticks and is
        /// passed by ref to SubmitQuery.
        /// </summary>
        string sResponse = "";

        public AdjustNozzleTempTest(AgilentDevice xAgilentPump, JalvivexDevice xJalvivexPump)
        {
            AgilentPump = xAgilentPump;
            JalvivexPump = xJalvivexPump;
            Test_Status = "Adjust Nozzle Temp Running";
        }

        public override void Abort()
        {
            Finish_Failed("Stopped");
        }

        public override void TestTick()
        {
                // For example MeasuredTemp 30.5 is sent as "cnto 30500".
                JalvivexPump.iJalvivex.SubmitQuery(new TextCommand("cnto " + String.Format("{0}", MeasuredTemp * 1000.0)), ref sResponse);
                if (!sResponse.Contains("OK"))
                {
                    Finish_Failed(TestName + sResponse);
                    return;
                }

                JalvivexPump.iJalvivex.UploadInstConfig();
                Test_Status = "Adjust Nozzle Temp Completed";
                Finish_Passed();
        }
    }

}
