/*
 * Sends a temperature setpoint under the chim keyword, converted to device units in Format. Parse
 * only checks the reply.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
    [ComVisible(false)]
    public class CHIMCommand : Command
    {
        #region Properties

        /// <summary>
        /// Protected so that CHINCommand can format the same value under another keyword.
        /// </summary>
        protected double dTemperature;

        #endregion

        #region Public methods

        public override void Format()
        {
            // The setpoint is converted from the caller's unit to device units here.
            sCommand = String.Format("chim {0}", DevConvUtils.ConvTemp2DevUnits(dTemperature));
        }

        public override void Parse()
        {
            if (!ValidateResponse(2))
            {
                return;
            }
        }

        public double Temperature
        {
            get { return dTemperature; }
            set { dTemperature = value; }
        }

        #endregion
    }
}
