/*
 * Builds the "ppim" set command. Format writes the Pressure value, passed through
 * DevConvUtils.ConvPres2DevUnits, after the keyword. Parse only checks the reply with
 * ValidateResponse(2).
 */
using System;
using System.Resources;
using Jalvivex.Utilities;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
    [ComVisible(false)]
    public class PPIMCommand : Command
    {
        /// <summary>
        /// Kept in bar as assigned; it is converted only when Format runs.
        /// </summary>
        protected double dPressure;

        public override void Format()
        {
            sCommand = string.Format("ppim {0}", DevConvUtils.ConvPres2DevUnits(this.dPressure));
        }
        public override void Parse()
        {
            ValidateResponse(2);
        }

        /// <summary>
        /// Pressure in bar
        /// </summary>
        public Double Pressure
        {
            get { return dPressure; }
            set { dPressure = value; }
        }

    }
}
