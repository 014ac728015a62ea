/*
 * Reads the "ppim" value back. Format sends the bare keyword, and once ValidateResponse(2) passes,
 * Parse converts the second reply token from an integer to bar through DevConvUtils.ConvPres2Bar.
 */
using System;
using System.Resources;
using Jalvivex.Utilities;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
    [ComVisible(false)]
    internal class PPIMQuery : Command
    {
        protected double dPressure;

        public override void Format()
        {
            sCommand = "ppim";
        }
        public override void Parse()
        {
            if (!ValidateResponse(2)) return;

            // With only one token, dPressure keeps its previous value. A non-integer token makes
            // Convert.ToInt32 throw.
            if (parts.Length > 1) this.dPressure = DevConvUtils.ConvPres2Bar(Convert.ToInt32(parts[1]));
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
