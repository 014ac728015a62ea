using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalvivex.A5.Objects;

namespace Jalvivex.A5.Editors
{
    public partial class MethodUserControl
    {
        private IContainer components;
        private TableLayoutPanel tblMethod;
        private EditorRows rows;
        internal NumericUpDown nudStopTime;
        internal CheckBox chkUseLocalStopTime;
        internal CheckBox chkUseExtendedReadyBand;
        internal NumericUpDown nudWashOnPrepare;
        internal NumericUpDown nudWashOnStart;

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
            this.tblMethod = EditorRows.NewTable();
            this.rows = new EditorRows(typeof(Method));
            this.SuspendLayout();
            this.tblMethod.SuspendLayout();
            // 
            // tblMethod: one row per method field, written back in this order (local stop before
            // stop time, as the Method properties expect)
            // 
            this.tblMethod.Name = "tblMethod";
            this.rows.AddRow(this.tblMethod, "BPR pressure (bar)", "NozzlePres");
            this.rows.AddRow(this.tblMethod, "BPR temperature (°C)", "NozzleTemp");
            this.rows.AddRow(this.tblMethod, "Chiller temperature (°C)", "ChillerTemp");
            this.rows.AddRow(this.tblMethod, "Booster pressure (bar)", "BoosterPres");
            this.rows.AddRow(this.tblMethod, "Booster delta pressure (bar)", "BoosterDeltaPres");
            this.rows.AddRow(this.tblMethod, "Booster controls delta pressure", "BoosterCtrlDeltaP");
            this.chkUseLocalStopTime = (CheckBox)this.rows.AddRow(this.tblMethod, "Use local stop time", "UseLocalStopTime");
            this.nudStopTime = (NumericUpDown)this.rows.AddRow(this.tblMethod, "Stop time (min)", "StopTime");
            this.chkUseExtendedReadyBand = (CheckBox)this.rows.AddRow(this.tblMethod, "Use extended ready band", "UseExtendedReadyBand");
            this.nudWashOnPrepare = (NumericUpDown)this.rows.AddRow(this.tblMethod, "Wash on prepare (min)", "WashOnPrepare");
            this.nudWashOnStart = (NumericUpDown)this.rows.AddRow(this.tblMethod, "Wash on start (min)", "WashOnStart");
            this.chkUseLocalStopTime.CheckedChanged += new EventHandler(this.chkUseLocalStopTime_CheckedChanged);
            // 
            // MethodUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tblMethod);
            this.Name = "MethodUserControl";
            this.Size = new Size(439, 316);
            this.tblMethod.ResumeLayout(false);
            this.tblMethod.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
