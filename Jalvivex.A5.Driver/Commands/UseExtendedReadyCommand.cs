/*
 * Sends "erdy 1" or "erdy 0" depending on the UseExtendedReadyBand flag, then checks the reply
 * with ValidateResponse(2) and keeps nothing from it.
 */
using System.Resources;
using Jalvivex.Utilities;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
    /// <summary>
    /// erdy 0|1
    /// </summary>
    [ComVisible(false)]
    public class UseExtendedReadyCommand : Command
    {

        private bool bUseExtendedReadyBand;

        public override void Format()
        {
            // A fresh instance has the flag false, so unless Pressure-style setup sets it, Format
            // yields "erdy 0".
            if (this.bUseExtendedReadyBand)
                sCommand = "erdy 1";
            else
                sCommand = "erdy 0";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }

        public bool UseExtendedReadyBand
        {
            get { return bUseExtendedReadyBand; }
            set { bUseExtendedReadyBand = value; }
        }
     }
}
