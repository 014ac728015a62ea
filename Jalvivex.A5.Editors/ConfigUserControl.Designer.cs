using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalvivex.A5.Objects;

namespace Jalvivex.A5.Editors
{
    public partial class ConfigUserControl
    {
        private IContainer components;
        private TabControl tabConfig;
        private TabPage tabZones;
        private TabPage tabSensors;
        private TabPage tabBooster;
        private TabPage tabLimits;
        private TabPage tabDevice;
        private EditorRows rows;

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

        private static TabPage NewPage(string name, string text, TableLayoutPanel table)
        {
            TabPage page = new TabPage(text);
            page.Name = name;
            page.AutoScroll = true;
            page.Controls.Add(table);
            return page;
        }

        private void InitializeComponent()
        {
            TableLayoutPanel tblZones = EditorRows.NewTable();
            TableLayoutPanel tblSensors = EditorRows.NewTable();
            TableLayoutPanel tblBooster = EditorRows.NewTable();
            TableLayoutPanel tblLimits = EditorRows.NewTable();
            TableLayoutPanel tblDevice = EditorRows.NewTable();
            this.rows = new EditorRows(typeof(Config));
            this.tabConfig = new TabControl();
            this.SuspendLayout();
            // 
            // tblZones: PID loop and ready band of each zone
            // 
            this.rows.AddGrid(tblZones,
                new string[] { "BoosterPresZone", "NozzlePresZone", "ChillerTempZone", "NozzleTempZone" },
                new string[] { "Pgain", "Igain", "Dgain", "CV_Span", "Initial_CV", "Sum_Error_CAP", "ZoneLimit",
                    "ReadyCriteria.ZoneRequired", "ReadyCriteria.ReadyBand", "ReadyCriteria.ExtendedReadyBand" });
            // 
            // tblSensors: calibration of each sensor
            // 
            this.rows.AddGrid(tblSensors,
                new string[] { "CO2SupplyPresSensor", "AuxPresSensor", "BoosterPresSensor", "ReferencePresSensor",
                    "OutletPresSensor", "NozzleTempSensor", "ChillerTempSensor" },
                new string[] { "Offset", "Span", "Range", "l_mVolt", "l_value", "h_mVolt", "h_value", "CalibDate" });
            // 
            // tblBooster
            // 
            foreach (string name in new string[] { "StepsPerRev", "AccelPos", "RefillPos", "CompressPos", "DeliverPos",
                "RefillRpm", "NozzleUpPressure", "BoosterStartupPressure" })
                this.rows.AddRow(tblBooster, name, "BoosterMotor." + name);
            // 
            // tblLimits
            // 
            foreach (string name in new string[] { "FanTachLimit", "PumpTachLimit", "NotReadyTimeout", "StandbyLimit",
                "InjMotorContactLimit", "BoosterTimeout", "BoosterTimeoutDeltaPres", "NozzleTimeout",
                "NozzleTimeoutDeltaPres", "MinCO2SupplyPressure", "MaxCO2SupplyPressure", "CurrentLimit", "UseAuxPres",
                "InstallationSteps" })
                this.rows.AddRow(tblLimits, name, name);
            this.rows.AddRow(tblLimits, "InstalledOptions", "InstalledOptions.Mask");
            // 
            // tblDevice: reported by the device, shown only
            // 
            this.rows.AddRow(tblDevice, "Serial number", "SerialNumber");
            this.rows.AddRow(tblDevice, "Firmware version", "FwVersion");
            this.rows.AddRow(tblDevice, "Upload time", "UploadTime");
            // 
            // tabConfig
            // 
            this.tabZones = NewPage("tabZones", "Zones", tblZones);
            this.tabSensors = NewPage("tabSensors", "Sensors", tblSensors);
            this.tabBooster = NewPage("tabBooster", "Booster motor", tblBooster);
            this.tabLimits = NewPage("tabLimits", "Limits and options", tblLimits);
            this.tabDevice = NewPage("tabDevice", "Device", tblDevice);
            this.tabConfig.Controls.Add(this.tabZones);
            this.tabConfig.Controls.Add(this.tabSensors);
            this.tabConfig.Controls.Add(this.tabBooster);
            this.tabConfig.Controls.Add(this.tabLimits);
            this.tabConfig.Controls.Add(this.tabDevice);
            this.tabConfig.Dock = DockStyle.Fill;
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.SelectedIndex = 0;
            // 
            // ConfigUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabConfig);
            this.Name = "ConfigUserControl";
            this.Size = new Size(980, 420);
            this.ResumeLayout(false);
        }
    }
}
