/*
 * Asks the device for its booster pressure timeout and delta. Parse converts the reply's device
 * units back into minutes and bar, which the read-only properties expose.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
    [ComVisible(false)]
    internal class BoosterPresTimeoutQuery : Command
    {
        #region Properties

        /// <summary>
        /// These defaults stay in place when the reply is rejected or too short, so the properties
        /// then report 120 minutes and 5 bar.
        /// </summary>
        private double dBoosterTimeout = 120;             // minutes
        private double dBoosterTimeoutDeltaPres = 5;      // bar

        #endregion

        #region Public methods

        public override void Format()
        {
            sCommand = "bpto";
        }

        public override void Parse()
        {
            if (!ValidateResponse(3))
            {
                return;
            }

            // Each field is checked on its own, so a reply with only a timeout still updates the
            // timeout and keeps the default delta.
            if (parts.Length > 1)
            {
                // Convert.ToInt32 throws on text that is not a whole number.
                dBoosterTimeout = DevConvUtils.ConvTime2Min(Convert.ToInt32(parts[1]));
            }
            if (parts.Length > 2)
            {
                dBoosterTimeoutDeltaPres = DevConvUtils.ConvPres2Bar(Convert.ToInt32(parts[2]));
            }
        }
        public double BoosterTimeout
        {
            get { return dBoosterTimeout; }
        }

        public double BoosterTimeoutDeltaPres
        {
            get { return dBoosterTimeoutDeltaPres; }
        }

        #endregion
    }
}
