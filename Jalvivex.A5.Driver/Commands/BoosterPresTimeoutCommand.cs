/*
 * Builds the command that sets the booster pressure timeout and its pressure delta. Callers set
 * both properties, then Format writes them into sCommand in device units, and Parse only checks
 * the reply.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
    [ComVisible(false)]
    public class BoosterPresTimeoutCommand : Command
    {
        #region Properties

        private double dBoosterTimeout;
        /// <summary>
        /// Held in bar and converted to device units only when Format runs.
        /// </summary>
        private double dBoosterTimeoutDeltaPres;      // bar

        #endregion

        #region Public methods

        /// <summary>
        /// Timeout comes first and pressure second, joined by a comma with no space.
        /// </summary>
        public override void Format()
        {
            sCommand = String.Format("bpto {0},{1}",
                DevConvUtils.ConvTime2DevUnits(dBoosterTimeout),
                DevConvUtils.ConvPres2DevUnits(dBoosterTimeoutDeltaPres));
        }

        public override void Parse()
        {
            // Nothing follows the check, so this command reads no value back.
            if (!ValidateResponse(2))
            {
                return;
            }
        }

        public double BoosterTimeout
        {
            get { return dBoosterTimeout; }
            set { dBoosterTimeout = value; }
        }

        public double BoosterTimeoutDeltaPres
        {
            get { return dBoosterTimeoutDeltaPres; }
            set { dBoosterTimeoutDeltaPres = value; }
        }

        #endregion
    }
}
