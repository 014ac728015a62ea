/*
 * Wraps a pump reached through the Agilent.Licop instrument library behind the Device interface.
 * Connect opens the instrument, picks the first module whose identifier marks a binary pump,
 * records whether it is a 600 bar model, and opens two channels on it. EV is read asynchronously
 * and DataReceived only logs what arrives on it; IN is read synchronously and carries every
 * command and reply. WriteRead and ReadAgilentPumpPressure both write to IN and then block on a
 * read from IN, so they need a successful Connect first. GetConnection reads an address from
 * Chemstation.ini in the Windows directory, and Disconnect detaches the handlers and closes
 * channels and instrument.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using NLog;

using Agilent.Licop;

using Jalvivex.Utilities;


namespace Jalvivex.A5.Utility.Devices
{
    // ......................................................
    public class AgilentDevice : Device
    {
        /// <summary>
        /// Shared by all instances; every failure in this class is reported only through this
        /// logger at Trace level.
        /// </summary>
        static private Logger nlogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Created anew on each Connect; its two event handlers are attached there and detached
        /// again in Disconnect.
        /// </summary>
        private Instrument iAgilent;
        private Channel evChannel;
        /// <summary>
        /// Synchronous command/reply channel; it stays null until Connect gets past the EV channel
        /// step.
        /// </summary>
        private Channel inChannel;

        /// <summary>
        /// Set by Connect from the matched module identifier: true for a G1312B or G4302A prefix,
        /// false for any other G1312 prefix.
        /// </summary>
        public bool SL600bar; // true if 600 bar model

        // --------------------------------------------------
        public override string WriteRead(string command)
        {
            // A failed write is only logged; the read below still runs and its result is returned.
            if (!inChannel.TryWrite(command, 10000))
            {
                nlogger.Trace("Could not send instruction.");
            }

            string line = "RA 0000 ACT:PRES? 1.64";
            // Because line is an out argument, TryRead always overwrites the initial text; a
            // failed read is only logged and the value TryRead left is still returned.
            if (!inChannel.TryRead(out line, 10000))
            {
                nlogger.Trace("Could not read reply.");
            }

            return line;
        }

        // --------------------------------------------------
        // connects to first Binary Pump found
        public override string Connect(string Address)
        {
            // Handlers are attached before TryConnect so events raised while connecting are logged
            // too.
            iAgilent = new Instrument(10000, 10000);

            iAgilent.ConfigurationChanged += ConfigurationChanged;
            iAgilent.ErrorOccurred += ErrorOccurred;

            // Errors come back as message strings rather than exceptions; on success the same
            // return carries the module id, so callers should look at Connected to tell the two
            // apart.
            if (!iAgilent.TryConnect(Address, 5000))
            {
                nlogger.Trace("Could not connect.");
                return "Could not connect.";
            }

            // Create Pump's EV and IN Channels
            int i;
            string[] moduleIds;
            string lookingFor = "G1312";
            string lookingForSL = "G4302";  // the 600 bar model

            moduleIds = iAgilent.GetModuleIdentifiers();

            // Find Pump
            for (i = 0; i < iAgilent.NumModules; i++)
            {
                nlogger.Trace(moduleIds[i]);

                // Prefix match: an id starting "G1312B" passes this five-character test and the
                // six-character test below, so SL600bar becomes true; "G1312A" gives false.
                if (moduleIds[i].Substring(0, lookingFor.Length) ==
                    lookingFor)
                {
                    if (moduleIds[i].Substring(0, lookingFor.Length + 1) ==
                        lookingFor + "B")
                    {
                        SL600bar = true;
                    }
                    else
                    {
                        SL600bar = false;
                    }
                    break;
                }
                else if (moduleIds[i].Substring(0, lookingFor.Length) ==
                    lookingForSL)
                {
                    // The SL prefix is also cut at lookingFor.Length, which works because both
                    // prefixes have five characters; any G4302 id ends the search, but only a
                    // following "A" sets SL600bar, otherwise it keeps its earlier value.
                    if (moduleIds[i].Substring(0, lookingFor.Length + 1) ==
                            lookingForSL + "A")
                    {
                        // New 600 bar model
                        SL600bar = true;
                        break;
                    }
                    break;
                }
            }

            // i outlives the loop: it equals NumModules only when no id matched and no break ran,
            // otherwise moduleIds[i] is the pump.
            if (i >= iAgilent.NumModules)
            {
                nlogger.Trace("Could not find binary pump.");
                return "Could not find binary pump.";
            }

            Module Pump = iAgilent.CreateModule(moduleIds[i]);

            evChannel = Pump.CreateChannel("EV");
            evChannel.DataReceived += DataReceived;

            // EV data arrives only through the DataReceived event attached above.
            if (!evChannel.TryOpen(ReadMode.Asynchronous))
            {
                nlogger.Trace("Could not open EV channel.");
                return "Could not open EV channel.";
            }

            inChannel = Pump.CreateChannel("IN");

            if (!inChannel.TryOpen(ReadMode.Synchronous))
            {
                nlogger.Trace("Could not open IN channel.");
                return "Could not open IN channel.";
            }

            // Connected turns true only here, after both channels opened; any earlier return
            // leaves it false, and Disconnect then does nothing.
            Connected = true;
            return moduleIds[i];
        }
        // --------------------------------------------------
        public override void Disconnect()
        {
            if (Connected)
            {
                //Channel Events  need to be Disconnected
                evChannel.DataReceived -= DataReceived;
                // The handler is removed before Close so no more EV data reaches it.
                evChannel.Close();
                inChannel.Close();

                //libary eventers removed
                iAgilent.ErrorOccurred -= ErrorOccurred;
                iAgilent.ConfigurationChanged -= ConfigurationChanged;
                iAgilent.Disconnect();
                Connected = false;
            }
        }

        // .....................................................
        public override string GetConnection(int InstNum)
        {
            char[] deliText = { ',' };

            CIniFile iniFile;   //given path
            iniFile = new CIniFile(Environment.GetEnvironmentVariable("WINDIR") + "\\Chemstation.ini");


            // The device list is read comma separated, at most five entries since Split is given a
            // count of 5; the default is used when the key is missing.
            string buff = iniFile.IniReadString("PCS", "Devices", "Devices=1,2");
            string[] bufflst = buff.Split(deliText, 5);
            for (int i = 0; i < bufflst.Length; i++)
            {
                // Each device entry is a comma-separated record; the loop stops at the first with
                // at least four fields whose third field is CLUSTER in any letter case.
                buff = iniFile.IniReadString("PCS", "Device" + bufflst[i], "2,0,CLUSTER,IP:127.0.0.1,RAW");

                // split up the connect entity
                string[] atoms = buff.Split(deliText, 5);
                if (atoms.Length > 3) // must have at least 4 atoms
                {
                    if (atoms[2].ToUpper() == "CLUSTER")
                    {
                        break;
                    }
                }
            }
            // After the loop buff holds either the matching entry or simply the last one read, so
            // the same test is repeated here to tell which.
            string[] atoms1 = buff.Split(deliText, 5);
            if (atoms1.Length < 4 || atoms1[2].ToUpper() != "CLUSTER")
            {
                nlogger.Trace("could not find ip address " + buff);
                return "";
            }

            char[] ipText = { ':' };
            // The fourth field has the form "IP:<address>"; splitting on the first colon only and
            // returning the rest gives the address, e.g. "IP:host" yields "host".
            string[] ipaddr = atoms1[3].Split(ipText, 2);
            if (ipaddr.Length < 2)
            {
                nlogger.Trace("could not find ip address " + buff);
                return "";
            }

            return ipaddr[1];
        }

        // --------------------------------------------------
        private static void ConfigurationChanged(object sender,
            ConfigurationEventArgs e)
        {
            // Static handlers shared by every instance; they only log the module ids that were
            // removed or added.
            foreach (string id in e.RemovedModuleIdentifiers)
            {
                nlogger.Trace("Removed modules: " + id);
            }
            foreach (string id in e.NewModuleIdentifiers)
            {
                nlogger.Trace("New module: " + id);
            }
        }

        // --------------------------------------------------
        private static void ErrorOccurred(object sender, ErrorEventArgs e)
        {
            nlogger.Trace("Error occurred: " + e.Message);
        }

        // --------------------------------------------------
        // internal asynchronous method to read from Pump
        private static void DataReceived(object sender, DataEventArgs e)
        {
            nlogger.Trace("Data from EV channel: " + e.AsciiData);
        }

        // --------------------------------------------------
        // application specific (PSFC Powerdown) function
        public double ReadAgilentPumpPressure()
        {
            // Returns -1.0 without touching the channel when not connected.
            if (!Connected)
            {
                return -1.0;
            }
            else
            {
                if (!inChannel.TryWrite("ACT:PRES?", 10000))
                {
                    nlogger.Trace("Could not send instruction.");
                }

                string line = "";
                if (!inChannel.TryRead(out line, 10000))
                {
                    nlogger.Trace("Could not read reply.");
                }

                char[] splitByspaceChar = { ' ' };
                // The reply is split on single spaces and its fourth word parsed with invariant
                // culture, e.g. "RA 0000 ACT:PRES? 1.64" gives 1.64; fewer than four words makes
                // words[3] throw IndexOutOfRangeException, and a non-numeric word makes Convert
                // throw FormatException.
                string[] words = line.Split(splitByspaceChar);
                return Convert.ToDouble(words[3], System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }
}
