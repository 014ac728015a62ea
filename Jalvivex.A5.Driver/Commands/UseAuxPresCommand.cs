/*
 * Switches the device between the auxiliary and the reference pressure source by sending auxp 1 or
 * auxp 0.
 */
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
    [ComVisible(false)]
    public class UseAuxPresCommand : Command
    {
        #region Properties

        private bool bUseAuxPres = false;

        #endregion

        #region Public methods

        /// <summary>
        /// Only the single flag decides the argument; a true value sends 1.
        /// </summary>
        public override void Format()
        {
            if (bUseAuxPres)
            {
                sCommand = "auxp 1";
            }
            else
            {
                sCommand = "auxp 0";
            }
        }

        public override void Parse()
        {
            if (!ValidateResponse(2))
            {
                return;
            }
        }

        public bool UseAuxPres
        {
            get { return bUseAuxPres; }
            set { bUseAuxPres = value; }
        }

        /// <summary>
        /// This is the inverse view of the same flag, so setting it true selects the reference
        /// source by clearing bUseAuxPres.
        /// </summary>
        public bool UseRefPres
        {
            get 
            {
                return !bUseAuxPres; 
            }
            set 
            { 
                bUseAuxPres = !value; 
            }
        }

        #endregion
    }
}
