/*
 * Connects to an instrument through JalvivexA5VeltadexDriver and exposes that driver to tests
 * through the public iJalvivex field. Connect creates a new driver, hooks its RegisterSignal event
 * to record the ids of three diagnostic signals, and sets Connected from the driver's run state.
 */
using System.Windows.Forms;

using NLog;

using Jalvivex.A5.Driver;

using PridaLio;


namespace Jalvivex.A5.Utility.Devices
{
    // ......................................................
    public class JalvivexDevice : Device
    {
        static private Logger nlogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Each id stays 0 until the driver raises RegisterSignal with the matching description.
        /// </summary>
        public int Diag2_SigID;
        public int Diag3_SigID;
        public int Diag4_SigID;

        public JalvivexA5VeltadexDriver iJalvivex;

        // --------------------------------------------------
        public override string WriteRead(string command)
        {
            // The reply is read from the command object after SubmitCmd, which is called with true
            // as its second argument.
            TextCommand cmd = new TextCommand(command);
            iJalvivex.SubmitCmd(cmd, true);
            return cmd.Response();
        }

        // --------------------------------------------------
        private void iJalvivex_RegisterSignal(ref SIGNAL SIGNAL)
        {

            // Descriptions are compared exactly, so one signal can set at most one of the three
            // ids.
            if (SIGNAL.sDescription == "Sig=Diagnostic2")
            {
                Diag2_SigID = SIGNAL.nSignalID;
            }
            if (SIGNAL.sDescription == "Sig=Diagnostic3")
            {
                Diag3_SigID = SIGNAL.nSignalID;
            }
            if (SIGNAL.sDescription == "Sig=Diagnostic4")
            {
                Diag4_SigID = SIGNAL.nSignalID;
            }
        }
        // --------------------------------------------------
        //connectstring with format "slot device_num"
        public override string Connect(string Address)
        {
            iJalvivex = new JalvivexA5VeltadexDriver();
            iJalvivex.RegisterSignal += iJalvivex_RegisterSignal;

            if (!iJalvivex.Connect(Address))
            {
                nlogger.Trace("Could not connect.");
                return "Could not connect.";
            }
            else
            {
                string buffRecieved = "";

                if (iJalvivex.IsOperational())
                {
                    // The version query runs only when the driver reports operational; its reply
                    // in buffRecieved is not used afterwards.
                    iJalvivex.SubmitQuery(new TextCommand("ver"), ref buffRecieved);
                }
                // Any run state other than rsOFFLINE counts as connected, even when the version
                // query was skipped.
                Connected = (iJalvivex.DeviceStatus.DeviceRunState == Jalvivex.A5.Objects.DevRunState.rsOFFLINE) ? false : true;
                // On success the return is firmware version and serial number joined by a colon.
                return (Connected) ? iJalvivex.DeviceConfig.sFwVersion + ":" + iJalvivex.DeviceConfig.SerialNumber : "not connected";
            }
        }
        // --------------------------------------------------
        public override void Disconnect()
        {
            if (Connected)
            {
                iJalvivex.Disconnect();
                Connected = false;
            }
        }

        // ......................................................
        public override string GetConnection(int InstNum)
        {
            // Always this fixed text; InstNum is not used.
            return "<depricated>";
        }

    }
}
