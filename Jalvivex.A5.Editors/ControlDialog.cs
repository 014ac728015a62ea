using System;
using System.Windows.Forms;

namespace Jalvivex.A5.Editors
{
    /// <summary>
    /// Dialog around ControlUserControl with OK, Apply and Cancel.
    /// </summary>
    public class ControlDialog : Form
    {
        private ControlUserControl controlUserControl1;

        public ControlDialog()
        {
            InitializeComponent();
        }

        public void FillForm(int OnOffStandby) { controlUserControl1.FillForm(OnOffStandby); }

        public int DeSerialize() { return controlUserControl1.DeSerialize(); }

        public bool Depressurize() { return controlUserControl1.Depressurize(); }

        private void InitializeComponent()
        {
            this.controlUserControl1 = new ControlUserControl();
            this.controlUserControl1.Name = "controlUserControl1";
            DialogLayout.Setup(this, this.controlUserControl1, "Jalvivex A5 Control", true);
            this.Name = "ControlDialog";
        }
    }
}
