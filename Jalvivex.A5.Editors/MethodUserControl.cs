using System;
using System.Windows.Forms;
using Jalvivex.A5.Objects;
using NLog;

namespace Jalvivex.A5.Editors
{
    /// <summary>
    /// Edits the method setpoints the driver downloads (pressures, temperatures, stop time, wash
    /// times, extended ready band) and converts them to and from a method cookie.
    /// </summary>
    public partial class MethodUserControl : UserControl
    {
        private static Logger nlogger = LogManager.GetCurrentClassLogger();

        private Method MethodObj = new Method();
        private int iFWVer;

        public MethodUserControl()
        {
            InitializeComponent();
        }

        public void FillForm(String DataCookie)
        {
            nlogger.Trace("method FillForm");
            this.MethodObj.Deserialize(DataCookie);
            rows.Fill(this.MethodObj);
            nudStopTime.Enabled = chkUseLocalStopTime.Checked;
        }

        /// <summary>
        /// Fields the form does not show (the master stop time) keep the values of the last
        /// FillForm.
        /// </summary>
        public String ExtractCookie()
        {
            nlogger.Trace("method ExtractCookie");
            rows.Extract(this.MethodObj);
            return this.MethodObj.Serialize();
        }

        public void DisableExtendedReadyEntries()
        {
            chkUseExtendedReadyBand.Enabled = false;
        }

        public void DisableRemoteWashControl()
        {
            nudWashOnPrepare.Enabled = false;
            nudWashOnStart.Enabled = false;
        }

        /// <summary>
        /// The driver sends the wash times only to firmware above revision 2, so older firmware
        /// gets the wash entries disabled.
        /// </summary>
        public void SetFirmwareVersion(int FWVer)
        {
            iFWVer = FWVer;
            if (iFWVer <= 2)
                DisableRemoteWashControl();
        }

        private void chkUseLocalStopTime_CheckedChanged(object sender, EventArgs e)
        {
            // Without local stop the method runs to the master stop time.
            nudStopTime.Enabled = chkUseLocalStopTime.Checked;
        }
    }
}
