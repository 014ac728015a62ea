/*
 * Sends "erdy" and, once ValidateResponse(2) passes, reads the second reply token as an integer.
 * Any nonzero value counts as true.
 */
using System;
using System.Resources;
using Jalvivex.Utilities;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
    /// <summary>
    /// erdy
    /// </summary>
    [ComVisible(false)]
    internal class UseExtendedReadyQuery : Command
    {

        private bool bUseExtendedReadyBand;

        public override void Format()
        {
            sCommand = "erdy";
        }

        public override void Parse()
        {
            if (!ValidateResponse(2)) return;

            // With no second token, the flag keeps its prior value, which is false on a fresh
            // instance; the property is read-only.
            if (parts.Length > 1)
                this.bUseExtendedReadyBand = (Convert.ToInt32(parts[1]) != 0);
        }

        public bool UseExtendedReadyBand
        {
            get { return bUseExtendedReadyBand; }
        }
     }
}
