/*
 * Reuses CHIMCommand's temperature field and Parse, and changes only the keyword sent to chin.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
    [ComVisible(false)]
    public class CHINCommand : CHIMCommand
    {
        #region Public methods

        public override void Format()
        {
            sCommand = String.Format("chin {0}", DevConvUtils.ConvTemp2DevUnits(dTemperature));
        }

        #endregion
    }
}
