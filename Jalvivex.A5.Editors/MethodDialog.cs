using System;
using System.Windows.Forms;

namespace Jalvivex.A5.Editors
{
    /// <summary>
    /// Dialog around MethodUserControl with OK, Apply and Cancel.
    /// </summary>
    public class MethodDialog : Form
    {
        private MethodUserControl methodUserControl1;

        public MethodDialog()
        {
            InitializeComponent();
        }

        public void FillForm(String DataCookie) { methodUserControl1.FillForm(DataCookie); }

        public String ExtractCookie() { return methodUserControl1.ExtractCookie(); }

        public void DisableExtendedReadyEntries() { methodUserControl1.DisableExtendedReadyEntries(); }

        public void DisableRemoteWashControl() { methodUserControl1.DisableRemoteWashControl(); }

        public void SetFirmwareVersion(int FWVer) { methodUserControl1.SetFirmwareVersion(FWVer); }

        private void InitializeComponent()
        {
            this.methodUserControl1 = new MethodUserControl();
            this.methodUserControl1.Name = "methodUserControl1";
            DialogLayout.Setup(this, this.methodUserControl1, "Jalvivex A5 Method", true);
            this.Name = "MethodDialog";
        }
    }
}
