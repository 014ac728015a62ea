using System;
using System.Windows.Forms;
using Jalvivex.A5.Objects;
using NLog;

namespace Jalvivex.A5.Editors
{
    /// <summary>
    /// Edits the device configuration the driver downloads (sensor calibrations, PID zones, ready
    /// bands, booster motor, limits, timeouts and installed options) and converts it to and from a
    /// config cookie. Serial number, firmware, upload time and calibration dates are only shown.
    /// </summary>
    public partial class ConfigUserControl : UserControl
    {
        private static Logger nlogger = LogManager.GetCurrentClassLogger();

        private Config ConfigObj = new Config();

        public ConfigUserControl()
        {
            InitializeComponent();
        }

        public void FillForm(String DataCookie)
        {
            nlogger.Trace("config FillForm");
            this.ConfigObj.Deserialize(DataCookie);
            rows.Fill(this.ConfigObj);
        }

        /// <summary>
        /// Fields the form does not show keep the values of the last FillForm.
        /// </summary>
        public String ExtractCookie()
        {
            nlogger.Trace("config ExtractCookie");
            rows.Extract(this.ConfigObj);
            return this.ConfigObj.Serialize();
        }
    }
}
