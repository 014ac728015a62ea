using System;
using System.Windows.Forms;
using NLog;

namespace Jalvivex.A5.Editors
{
    /// <summary>
    /// Lets the user pick on, standby or off and ask for a depressurize. The on/off/standby value
    /// follows the status convention: 1 or more is on, -1 or less is standby, 0 is off.
    /// </summary>
    public partial class ControlUserControl : UserControl
    {
        private static Logger nlogger = LogManager.GetCurrentClassLogger();

        public ControlUserControl()
        {
            InitializeComponent();
        }

        public void FillForm(int OnOffStandby)
        {
            nlogger.Trace("control FillForm {0}", OnOffStandby);
            rbOn.Checked = OnOffStandby >= 1;
            rbStandby.Checked = OnOffStandby <= -1;
            rbOff.Checked = OnOffStandby == 0;
        }

        /// <summary>1 for on, 0 for force off, -1 for standby.</summary>
        public int DeSerialize()
        {
            if (rbOn.Checked)
                return 1;
            if (rbOff.Checked)
                return 0;
            return -1;
        }

        public bool Depressurize()
        {
            return chkDepressurize.Checked;
        }
    }
}
