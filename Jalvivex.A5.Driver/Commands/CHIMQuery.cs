/*
 * Queries the chim temperature and converts the reply's device units back to degrees C.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
    [ComVisible(false)]
    internal class CHIMQuery : Command
    {
        #region Properties

        /// <summary>
        /// Protected so that CHINQuery reuses this parsing. It keeps its last value when a reply is
        /// rejected.
        /// </summary>
        protected double dTemperature;

        #endregion

        #region public methods

        public override void Format()
        {
            sCommand = "chim";
        }

        public override void Parse()
        {
            if (!ValidateResponse(2))
            {
                return;
            }

            if (parts.Length > 1)
            {
                // parts[1] must be a whole number, or Convert.ToInt32 throws.
                dTemperature = DevConvUtils.ConvTemp2DegC(Convert.ToInt32(parts[1]));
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
