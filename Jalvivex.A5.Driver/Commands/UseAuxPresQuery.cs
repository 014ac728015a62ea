/*
 * Asks the device which pressure source is selected and reduces the reply to a flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
    [ComVisible(false)]
    internal class UseAuxPresQuery : Command
    {
        #region Properties

        private bool bUseAuxPres = false;

        #endregion

        #region Public methods

        public override void Format()
        {
            sCommand = "auxp";
        }

        public override void Parse()
        {
            if (!ValidateResponse(2))
            {
                return;
            }

            if (parts.Length > 1)
            {
                // Any nonzero number, not only 1, counts as true.
                bUseAuxPres = (Convert.ToInt32(parts[1]) == 0) ? false : true;
            }
        }

        public bool UseAuxPres
        {
            get { return bUseAuxPres; }
        }

        #endregion
    }
}
