/*
 * Reads the CO2 supply pressure with the co2p query and converts it from device units to bar.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
    [ComVisible(false)]
    public class SupplyPresQuery : Command
    {
        #region Properties

        /// <summary>
        /// Starts at 0 and keeps its last value when a reply is rejected or has no second field.
        /// </summary>
        private double dCO2SupplyPres;

        #endregion

        #region Public methods

        public override void Format()
        {
            sCommand = "co2p";
        }

        public override void Parse()
        {
            if (!ValidateResponse(2))
            {
                return;
            }

            if (parts.Length > 1)
            {
                // A reading that is not a whole number makes Convert.ToInt32 throw.
                dCO2SupplyPres = DevConvUtils.ConvPres2Bar(Convert.ToInt32(parts[1]));
            }
        }

        public double CO2SupplyPres
        {
            get { return dCO2SupplyPres; }
        }

        #endregion
    }
}
