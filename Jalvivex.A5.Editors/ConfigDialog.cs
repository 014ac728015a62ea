using System;
using System.Windows.Forms;

namespace Jalvivex.A5.Editors
{
    /// <summary>
    /// Dialog around ConfigUserControl with OK, Apply and Cancel.
    /// </summary>
    public class ConfigDialog : Form
    {
        private ConfigUserControl configUserControl1;

        public ConfigDialog()
        {
            InitializeComponent();
        }

        public void FillForm(String DataCookie) { configUserControl1.FillForm(DataCookie); }

        public String ExtractCookie() { return configUserControl1.ExtractCookie(); }

        private void InitializeComponent()
        {
            this.configUserControl1 = new ConfigUserControl();
            this.configUserControl1.Name = "configUserControl1";
            DialogLayout.Setup(this, this.configUserControl1, "Jalvivex A5 Configuration", true);
            this.Name = "ConfigDialog";
        }
    }
}
