/*
 * Builds the command that sets the nozzle pressure timeout and its pressure delta. Format sends
 * the timeout and the delta in device units, in that order, and Parse only validates the reply.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
    [ComVisible(false)]
    public class NozzlePresTimeoutCommand : Command
    {
        #region Properties

        private static NLog.Logger nlogger = NLog.LogManager.GetCurrentClassLogger();

        private double dNozzleTimeout;
        private double dNozzleTimeoutDeltaPres;

        #endregion

        #region Public methods

        public override void Format()
        {
            // Same layout as the booster command, but under the npto keyword.
            sCommand = String.Format("npto {0},{1}", 
                DevConvUtils.ConvTime2DevUnits(dNozzleTimeout),
                DevConvUtils.ConvPres2DevUnits(dNozzleTimeoutDeltaPres));
        }

        public override void Parse()
        {
            // Nothing is read from the reply after this check.
            if (!ValidateResponse(2))
            {
                return;
            }
        }

        public double NozzleTimeout
        {
            get { return dNozzleTimeout; }
            set { dNozzleTimeout = value; }
        }

        public double NozzleTimeoutDeltaPres
        {
            get { return dNozzleTimeoutDeltaPres; }
            set { dNozzleTimeoutDeltaPres = value; }
        }

        #endregion
    }
}
