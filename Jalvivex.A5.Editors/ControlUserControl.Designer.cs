using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jalvivex.A5.Editors
{
    public partial class ControlUserControl
    {
        private IContainer components;
        internal GroupBox grpState;
        internal RadioButton rbOn;
        internal RadioButton rbStandby;
        internal RadioButton rbOff;
        internal CheckBox chkDepressurize;

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            this.grpState = new GroupBox();
            this.rbOn = new RadioButton();
            this.rbStandby = new RadioButton();
            this.rbOff = new RadioButton();
            this.chkDepressurize = new CheckBox();
            this.grpState.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpState
            // 
            this.grpState.Controls.Add(this.rbOn);
            this.grpState.Controls.Add(this.rbStandby);
            this.grpState.Controls.Add(this.rbOff);
            this.grpState.Location = new Point(12, 8);
            this.grpState.Name = "grpState";
            this.grpState.Size = new Size(233, 97);
            this.grpState.TabIndex = 0;
            this.grpState.TabStop = false;
            this.grpState.Text = "Device";
            // 
            // rbOn
            // 
            this.rbOn.AutoSize = true;
            this.rbOn.Location = new Point(16, 20);
            this.rbOn.Name = "rbOn";
            this.rbOn.Size = new Size(39, 17);
            this.rbOn.TabIndex = 0;
            this.rbOn.Text = "On";
            // 
            // rbStandby
            // 
            this.rbStandby.AutoSize = true;
            this.rbStandby.Location = new Point(16, 44);
            this.rbStandby.Name = "rbStandby";
            this.rbStandby.Size = new Size(64, 17);
            this.rbStandby.TabIndex = 1;
            this.rbStandby.Text = "Standby";
            // 
            // rbOff
            // 
            this.rbOff.AutoSize = true;
            this.rbOff.Location = new Point(16, 68);
            this.rbOff.Name = "rbOff";
            this.rbOff.Size = new Size(39, 17);
            this.rbOff.TabIndex = 2;
            this.rbOff.Text = "Off";
            // 
            // chkDepressurize
            // 
            this.chkDepressurize.AutoSize = true;
            this.chkDepressurize.Location = new Point(28, 114);
            this.chkDepressurize.Name = "chkDepressurize";
            this.chkDepressurize.Size = new Size(88, 17);
            this.chkDepressurize.TabIndex = 1;
            this.chkDepressurize.Text = "Depressurize";
            // 
            // ControlUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpState);
            this.Controls.Add(this.chkDepressurize);
            this.Name = "ControlUserControl";
            this.Size = new Size(257, 141);
            this.grpState.ResumeLayout(false);
            this.grpState.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
