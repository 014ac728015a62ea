/*
 * Reuses CHIMQuery's parsing and Temperature, and changes only the keyword sent.
 */
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
    [ComVisible(false)]
    internal class CHINQuery : CHIMQuery
    {
        #region Public methods

        public override void Format()
        {
            sCommand = "chin";
        }

        #endregion
    }
}
