/*
 * Reads the nozzle pressure timeout and delta from the device and converts them to minutes and
 * bar. Trace logging marks entry, a passed check and the converted values, which helps show where
 * parsing stopped.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
    [ComVisible(false)]
    internal class NozzlePresTimeoutQuery : Command
    {
        #region Properties

        private static NLog.Logger nlogger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The defaults remain when the reply fails the check or lacks a field: 240 minutes and 5
        /// bar.
        /// </summary>
        private double dNozzleTimeout = 240;             // minutes
        private double dNozzleTimeoutDeltaPres = 5;      // bar

        #endregion

        #region Public methods

        public override void Format()
        {
            sCommand = "npto";
        }

        public override void Parse()
        {
            // Logged before the check, so a missing later trace means the reply was rejected.
            nlogger.Trace("npto parse");


            if (!ValidateResponse(3))
            {
                return;
            }

            nlogger.Trace("npto parse after validate");


            // A reply with one value after the keyword updates only the timeout.
            if (parts.Length > 1)
            {
                dNozzleTimeout = DevConvUtils.ConvTime2Min(Convert.ToInt32(parts[1]));
            }
            if (parts.Length > 2)
            {
                dNozzleTimeoutDeltaPres = DevConvUtils.ConvPres2Bar(Convert.ToInt32(parts[2]));
            }

            // Logs the values after conversion, whether they came from the reply or are still the
            // defaults.
            nlogger.Trace("npto parse timeout {0}, delta {1}", dNozzleTimeout, dNozzleTimeoutDeltaPres);

        }
        public double NozzleTimeout
        {
            get { return dNozzleTimeout; }
        }

        public double NozzleTimeoutDeltaPres
        {
            get { return dNozzleTimeoutDeltaPres; }
        }

        #endregion
    }
}
