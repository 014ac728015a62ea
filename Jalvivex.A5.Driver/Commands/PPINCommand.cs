using System.Resources;
using Jalvivex.Utilities;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
    /// <summary>
    /// control the nozzle pressure
    /// </summary>
    /// <remarks>
    /// Implementation: ppin
    /// </remarks>
    [ComVisible(false)]
    public class PPINCommand : PPIMCommand
    {
        /// <summary>
        /// Same conversion as ppim, sent to the ppin command instead.
        /// </summary>
        public override void Format()
        {
            sCommand = string.Format("ppin {0}", DevConvUtils.ConvPres2DevUnits(dPressure));
        }

    }
}
