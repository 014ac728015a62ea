/*
 * Stacks the nested editor at the origin with OK and Cancel beneath its right edge, sizing the
 * pane to fit.
 */
using System.Drawing;
using System.Windows.Forms;
using Agilent.RapidControl;

namespace PriviRex
{
    /// <summary>
    /// Details pane of the generic "Control" item: the editors' on/off/standby control with OK and
    /// Cancel below it. RCGenericItemUIHelper fills it and handles the two buttons.
    /// </summary>
    public class ControlUserControl : UserControl, IRCIFBase
    {
        internal Jalvivex.A5.Editors.ControlUserControl controlUserControl1;
        internal Button buttonOK;
        internal Button buttonCancel;

        public ControlUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Positions follow the editor's default size: Cancel ends 6 px inside its right edge, with
        /// 6 px between the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            controlUserControl1 = new Jalvivex.A5.Editors.ControlUserControl();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            controlUserControl1.Location = new Point(0, 0);
            controlUserControl1.Name = "controlUserControl1";
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Location = new Point(controlUserControl1.Right - 162, controlUserControl1.Bottom + 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.Text = "OK";
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Location = new Point(controlUserControl1.Right - 81, controlUserControl1.Bottom + 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.Text = "Cancel";
            Controls.Add(controlUserControl1);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Name = "ControlUserControl";
            Size = new Size(controlUserControl1.Width, buttonOK.Bottom + 8);
            ResumeLayout(false);
        }
    }
}
