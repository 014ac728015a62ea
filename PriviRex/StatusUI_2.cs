/*
 * Shows a pump's configuration and live status in a fixed-width WinForms panel and sends on or
 * standby commands back to the host. The host passes config XML to SetConfigSettings, which parses
 * it into the config object, stacks the reading rows and hides the optional ones. Status XML goes
 * to SetDeviceStatus, which parses it into the status object and repaints the state labels and
 * readings. Hovering the icon reads the latest status to pick an action into m_state, and a click
 * turns that action into a command on the DirectControl event. The config object is shared by both
 * update paths and should be set first, since status code reads its MassFlowSensor flag.
 */
namespace PriviRex
{
    using Agilent.RapidControl.Types;
    using Agilent.RapidControl.UI.StatusInterfaces;
    using Jalvivex.A5.Objects;
    using NLog;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Status panel for the pump. The host supplies config XML and then status XML. The icon turns
    /// the device on or to standby through the DirectControl event.
    /// </summary>
    public class StatusUI_2 : UserControl, IRCUIStatusControl
    {
        /// <summary>
        /// Each reading row is made of three labels: a caption, a value and a unit.
        /// SetConfigSettings moves and shows or hides all three together, and SetDeviceStatus
        /// writes only the value label's text.
        /// </summary>
        private Label labelVolFlowValue;
        private Label labelDensityValue;
        private Label labelMassFlowValue;
        private Label labelDeltaPressureValue;
        private Label labelVolFlowUnit;
        private Label labelDensityUnit;
        private Label labelMassFlowUnit;
        private Label labelVolFlow;
        private Label labelDensity;
        private Label labelDeltaPressureUnit;
        private Label labelMassFlow;
        private Label labelDeltaPressure;
        private Label labelBoosterSpeedValue;
        private Label labelBPRPositionValue;
        private Label labelNozzleTemperatureValue;
        private Label labelChillerTemperatureValue;
        private Label labelCO2SupplyPressureValue;
        private Label labelAuxPressureValue;
        private Label labelReferencePressureValue;
        private Label labelBoosterPressureValue;
        private Label labelBackPressureValue;
        private Label labelBoosterSpeedUnit;
        private Label labelBPRPositionUnit;
        private Label labelNozzleTemperatureUnit;
        private Label labelChillerTemperatureUnit;
        private Label labelCO2SupplyPressureUnit;
        private Label labelAuxPressureUnit;
        private Label labelReferencePressureUnit;
        private Label labelBoosterPressureUnit;
        private Label labelBoosterSpeed;
        private Label labelBPRPosition;
        private Label labelNozzleTemperature;
        private Label labelChillerTemperature;
        private Label labelCO2SupplyPressure;
        private Label labelAuxPressure;
        private Label labelReferencePressure;
        private Label labelBackPressureUnit;
        private Label labelBoosterPressure;
        private Label labelBackPressure;
        /// <summary>
        /// The run state label, the not-ready label and the error label are recolored and retitled
        /// on every SetDeviceStatus call. Between calls they keep their last text and color.
        /// </summary>
        private Label labelRunState;
        private Label labelNotReadyState;
        private Label labelErrorState;
        /// <summary>
        /// Takes its text from the device name in the config XML. It stays at its resource text
        /// until SetConfigSettings runs.
        /// </summary>
        private Label labelDeviceName;
        /// <summary>
        /// The clickable icon. Its image is swapped by MouseEnter and MouseLeave and is the only
        /// input that raises DirectControl.
        /// </summary>
        private PictureBox pictureBoxControl;
        /// <summary>
        /// Holds every label and the icon. SetConfigSettings sets its Height from the last visible
        /// row, between the MinimumSize and MaximumSize set in InitializeComponent.
        /// </summary>
        private Panel panelStatus;

        /// <summary>
        /// Starts off, so a click before any hover sends nothing.
        /// </summary>
        private State m_state = State.off;
        /// <summary>
        /// Default instances let the hover and status code read fields before the first XML
        /// arrives.
        /// </summary>
        private PumpStatusDataObject m_StatusDataObject = new PumpStatusDataObject();
        /// <summary>
        /// Passed by ref to SetXMLData in SetConfigSettings, so a parse may put a new instance in
        /// this field. Later reads go through the field, not a saved reference.
        /// </summary>
        private PumpConfigDataObject m_ConfigDataObject = new PumpConfigDataObject();

        /// <summary>
        /// Backing delegate for DirectControl. It is null until a subscriber attaches, and becomes
        /// null again when the last one is removed, so the click handler tests it before invoking.
        /// </summary>
        private DirectControlEventHandler m_DirectControlEventHandler;

        public StatusUI_2()
        {
            // Only builds the controls. Row positions and visibility come from the resources until
            // the host calls SetConfigSettings.
            this.InitializeComponent();
        }

        /// <summary>
        /// Passes disposing on to UserControl, which disposes the child controls in its Controls
        /// collection, the status panel among them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, then suspends layout while each control gets its localized
        /// properties from the StatusUI_2 resources through ApplyResources. Properties assigned
        /// after an ApplyResources call override the resource values for that control. Layout
        /// resumes only after all children are added, so the panel lays out once rather than after
        /// each addition.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StatusUI_2));
            this.panelStatus = new Panel();
            this.pictureBoxControl = new PictureBox();
            this.labelVolFlowValue = new Label();
            this.labelDensityValue = new Label();
            this.labelMassFlowValue = new Label();
            this.labelDeltaPressureValue = new Label();
            this.labelVolFlowUnit = new Label();
            this.labelDensityUnit = new Label();
            this.labelMassFlowUnit = new Label();
            this.labelVolFlow = new Label();
            this.labelDensity = new Label();
            this.labelDeltaPressureUnit = new Label();
            this.labelMassFlow = new Label();
            this.labelDeltaPressure = new Label();
            this.labelBoosterSpeedValue = new Label();
            this.labelBPRPositionValue = new Label();
            this.labelNozzleTemperatureValue = new Label();
            this.labelChillerTemperatureValue = new Label();
            this.labelCO2SupplyPressureValue = new Label();
            this.labelAuxPressureValue = new Label();
            this.labelReferencePressureValue = new Label();
            this.labelBoosterPressureValue = new Label();
            this.labelBackPressureValue = new Label();
            this.labelBoosterSpeedUnit = new Label();
            this.labelBPRPositionUnit = new Label();
            this.labelNozzleTemperatureUnit = new Label();
            this.labelChillerTemperatureUnit = new Label();
            this.labelCO2SupplyPressureUnit = new Label();
            this.labelAuxPressureUnit = new Label();
            this.labelReferencePressureUnit = new Label();
            this.labelBoosterPressureUnit = new Label();
            this.labelBoosterSpeed = new Label();
            this.labelBPRPosition = new Label();
            this.labelNozzleTemperature = new Label();
            this.labelChillerTemperature = new Label();
            this.labelCO2SupplyPressure = new Label();
            this.labelAuxPressure = new Label();
            this.labelReferencePressure = new Label();
            this.labelBackPressureUnit = new Label();
            this.labelBoosterPressure = new Label();
            this.labelBackPressure = new Label();
            this.labelRunState = new Label();
            this.labelNotReadyState = new Label();
            this.labelErrorState = new Label();
            this.labelDeviceName = new Label();
            this.panelStatus.SuspendLayout();
            ((ISupportInitialize)this.pictureBoxControl).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.panelStatus, "panelStatus");
            this.panelStatus.Controls.Add(this.pictureBoxControl);
            this.panelStatus.Controls.Add(this.labelVolFlowValue);
            this.panelStatus.Controls.Add(this.labelDensityValue);
            this.panelStatus.Controls.Add(this.labelMassFlowValue);
            this.panelStatus.Controls.Add(this.labelDeltaPressureValue);
            this.panelStatus.Controls.Add(this.labelVolFlowUnit);
            this.panelStatus.Controls.Add(this.labelDensityUnit);
            this.panelStatus.Controls.Add(this.labelMassFlowUnit);
            this.panelStatus.Controls.Add(this.labelVolFlow);
            this.panelStatus.Controls.Add(this.labelDensity);
            this.panelStatus.Controls.Add(this.labelDeltaPressureUnit);
            this.panelStatus.Controls.Add(this.labelMassFlow);
            this.panelStatus.Controls.Add(this.labelDeltaPressure);
            this.panelStatus.Controls.Add(this.labelBoosterSpeedValue);
            this.panelStatus.Controls.Add(this.labelBPRPositionValue);
            this.panelStatus.Controls.Add(this.labelNozzleTemperatureValue);
            this.panelStatus.Controls.Add(this.labelChillerTemperatureValue);
            this.panelStatus.Controls.Add(this.labelCO2SupplyPressureValue);
            this.panelStatus.Controls.Add(this.labelAuxPressureValue);
            this.panelStatus.Controls.Add(this.labelReferencePressureValue);
            this.panelStatus.Controls.Add(this.labelBoosterPressureValue);
            this.panelStatus.Controls.Add(this.labelBackPressureValue);
            this.panelStatus.Controls.Add(this.labelBoosterSpeedUnit);
            this.panelStatus.Controls.Add(this.labelBPRPositionUnit);
            this.panelStatus.Controls.Add(this.labelNozzleTemperatureUnit);
            this.panelStatus.Controls.Add(this.labelChillerTemperatureUnit);
            this.panelStatus.Controls.Add(this.labelCO2SupplyPressureUnit);
            this.panelStatus.Controls.Add(this.labelAuxPressureUnit);
            this.panelStatus.Controls.Add(this.labelReferencePressureUnit);
            this.panelStatus.Controls.Add(this.labelBoosterPressureUnit);
            this.panelStatus.Controls.Add(this.labelBoosterSpeed);
            this.panelStatus.Controls.Add(this.labelBPRPosition);
            this.panelStatus.Controls.Add(this.labelNozzleTemperature);
            this.panelStatus.Controls.Add(this.labelChillerTemperature);
            this.panelStatus.Controls.Add(this.labelCO2SupplyPressure);
            this.panelStatus.Controls.Add(this.labelAuxPressure);
            this.panelStatus.Controls.Add(this.labelReferencePressure);
            this.panelStatus.Controls.Add(this.labelBackPressureUnit);
            this.panelStatus.Controls.Add(this.labelBoosterPressure);
            this.panelStatus.Controls.Add(this.labelBackPressure);
            this.panelStatus.Controls.Add(this.labelRunState);
            this.panelStatus.Controls.Add(this.labelNotReadyState);
            this.panelStatus.Controls.Add(this.labelErrorState);
            this.panelStatus.Controls.Add(this.labelDeviceName);
            this.panelStatus.MaximumSize = new Size(330, 390);
            this.panelStatus.MinimumSize = new Size(330, 0xec);
            this.panelStatus.Name = "panelStatus";
            resources.ApplyResources(this.pictureBoxControl, "pictureBoxControl");
            this.pictureBoxControl.Image = Properties.Resources.defaultPic;
            this.pictureBoxControl.Name = "pictureBoxControl";
            this.pictureBoxControl.TabStop = false;
            this.pictureBoxControl.MouseLeave += new EventHandler(this.pictureBoxControl_MouseLeave);
            this.pictureBoxControl.Click += new EventHandler(this.pictureBoxControl_Click);
            this.pictureBoxControl.MouseEnter += new EventHandler(this.pictureBoxControl_MouseEnter);
            this.labelVolFlowValue.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelVolFlowValue, "labelVolFlowValue");
            this.labelVolFlowValue.ForeColor = Color.Black;
            this.labelVolFlowValue.Name = "labelVolFlowValue";
            this.labelDensityValue.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelDensityValue, "labelDensityValue");
            this.labelDensityValue.ForeColor = Color.Black;
            this.labelDensityValue.Name = "labelDensityValue";
            this.labelMassFlowValue.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelMassFlowValue, "labelMassFlowValue");
            this.labelMassFlowValue.ForeColor = Color.Black;
            this.labelMassFlowValue.Name = "labelMassFlowValue";
            this.labelDeltaPressureValue.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelDeltaPressureValue, "labelDeltaPressureValue");
            this.labelDeltaPressureValue.ForeColor = Color.Black;
            this.labelDeltaPressureValue.Name = "labelDeltaPressureValue";
            resources.ApplyResources(this.labelVolFlowUnit, "labelVolFlowUnit");
            this.labelVolFlowUnit.BackColor = Color.Transparent;
            this.labelVolFlowUnit.ForeColor = Color.Black;
            this.labelVolFlowUnit.Name = "labelVolFlowUnit";
            resources.ApplyResources(this.labelDensityUnit, "labelDensityUnit");
            this.labelDensityUnit.BackColor = Color.Transparent;
            this.labelDensityUnit.ForeColor = Color.Black;
            this.labelDensityUnit.Name = "labelDensityUnit";
            resources.ApplyResources(this.labelMassFlowUnit, "labelMassFlowUnit");
            this.labelMassFlowUnit.BackColor = Color.Transparent;
            this.labelMassFlowUnit.ForeColor = Color.Black;
            this.labelMassFlowUnit.Name = "labelMassFlowUnit";
            resources.ApplyResources(this.labelVolFlow, "labelVolFlow");
            this.labelVolFlow.BackColor = Color.Transparent;
            this.labelVolFlow.ForeColor = Color.Black;
            this.labelVolFlow.Name = "labelVolFlow";
            resources.ApplyResources(this.labelDensity, "labelDensity");
            this.labelDensity.BackColor = Color.Transparent;
            this.labelDensity.ForeColor = Color.Black;
            this.labelDensity.Name = "labelDensity";
            resources.ApplyResources(this.labelDeltaPressureUnit, "labelDeltaPressureUnit");
            this.labelDeltaPressureUnit.BackColor = Color.Transparent;
            this.labelDeltaPressureUnit.ForeColor = Color.Black;
            this.labelDeltaPressureUnit.Name = "labelDeltaPressureUnit";
            resources.ApplyResources(this.labelMassFlow, "labelMassFlow");
            this.labelMassFlow.BackColor = Color.Transparent;
            this.labelMassFlow.ForeColor = Color.Black;
            this.labelMassFlow.Name = "labelMassFlow";
            resources.ApplyResources(this.labelDeltaPressure, "labelDeltaPressure");
            this.labelDeltaPressure.BackColor = Color.Transparent;
            this.labelDeltaPressure.ForeColor = Color.Black;
            this.labelDeltaPressure.Name = "labelDeltaPressure";
            this.labelBoosterSpeedValue.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelBoosterSpeedValue, "labelBoosterSpeedValue");
            this.labelBoosterSpeedValue.ForeColor = Color.Black;
            this.labelBoosterSpeedValue.Name = "labelBoosterSpeedValue";
            this.labelBPRPositionValue.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelBPRPositionValue, "labelBPRPositionValue");
            this.labelBPRPositionValue.ForeColor = Color.Black;
            this.labelBPRPositionValue.Name = "labelBPRPositionValue";
            this.labelNozzleTemperatureValue.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelNozzleTemperatureValue, "labelNozzleTemperatureValue");
            this.labelNozzleTemperatureValue.ForeColor = Color.Black;
            this.labelNozzleTemperatureValue.Name = "labelNozzleTemperatureValue";
            this.labelChillerTemperatureValue.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelChillerTemperatureValue, "labelChillerTemperatureValue");
            this.labelChillerTemperatureValue.ForeColor = Color.Black;
            this.labelChillerTemperatureValue.Name = "labelChillerTemperatureValue";
            this.labelCO2SupplyPressureValue.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelCO2SupplyPressureValue, "labelCO2SupplyPressureValue");
            this.labelCO2SupplyPressureValue.ForeColor = Color.Black;
            this.labelCO2SupplyPressureValue.Name = "labelCO2SupplyPressureValue";
            this.labelAuxPressureValue.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelAuxPressureValue, "labelAuxPressureValue");
            this.labelAuxPressureValue.ForeColor = Color.Black;
            this.labelAuxPressureValue.Name = "labelAuxPressureValue";
            this.labelReferencePressureValue.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelReferencePressureValue, "labelReferencePressureValue");
            this.labelReferencePressureValue.ForeColor = Color.Black;
            this.labelReferencePressureValue.Name = "labelReferencePressureValue";
            this.labelBoosterPressureValue.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelBoosterPressureValue, "labelBoosterPressureValue");
            this.labelBoosterPressureValue.ForeColor = Color.Black;
            this.labelBoosterPressureValue.Name = "labelBoosterPressureValue";
            this.labelBackPressureValue.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelBackPressureValue, "labelBackPressureValue");
            this.labelBackPressureValue.ForeColor = Color.Black;
            this.labelBackPressureValue.Name = "labelBackPressureValue";
            resources.ApplyResources(this.labelBoosterSpeedUnit, "labelBoosterSpeedUnit");
            this.labelBoosterSpeedUnit.BackColor = Color.Transparent;
            this.labelBoosterSpeedUnit.ForeColor = Color.Black;
            this.labelBoosterSpeedUnit.Name = "labelBoosterSpeedUnit";
            resources.ApplyResources(this.labelBPRPositionUnit, "labelBPRPositionUnit");
            this.labelBPRPositionUnit.BackColor = Color.Transparent;
            this.labelBPRPositionUnit.ForeColor = Color.Black;
            this.labelBPRPositionUnit.Name = "labelBPRPositionUnit";
            resources.ApplyResources(this.labelNozzleTemperatureUnit, "labelNozzleTemperatureUnit");
            this.labelNozzleTemperatureUnit.BackColor = Color.Transparent;
            this.labelNozzleTemperatureUnit.ForeColor = Color.Black;
            this.labelNozzleTemperatureUnit.Name = "labelNozzleTemperatureUnit";
            resources.ApplyResources(this.labelChillerTemperatureUnit, "labelChillerTemperatureUnit");
            this.labelChillerTemperatureUnit.BackColor = Color.Transparent;
            this.labelChillerTemperatureUnit.ForeColor = Color.Black;
            this.labelChillerTemperatureUnit.Name = "labelChillerTemperatureUnit";
            resources.ApplyResources(this.labelCO2SupplyPressureUnit, "labelCO2SupplyPressureUnit");
            this.labelCO2SupplyPressureUnit.BackColor = Color.Transparent;
            this.labelCO2SupplyPressureUnit.ForeColor = Color.Black;
            this.labelCO2SupplyPressureUnit.Name = "labelCO2SupplyPressureUnit";
            resources.ApplyResources(this.labelAuxPressureUnit, "labelAuxPressureUnit");
            this.labelAuxPressureUnit.BackColor = Color.Transparent;
            this.labelAuxPressureUnit.ForeColor = Color.Black;
            this.labelAuxPressureUnit.Name = "labelAuxPressureUnit";
            resources.ApplyResources(this.labelReferencePressureUnit, "labelReferencePressureUnit");
            this.labelReferencePressureUnit.BackColor = Color.Transparent;
            this.labelReferencePressureUnit.ForeColor = Color.Black;
            this.labelReferencePressureUnit.Name = "labelReferencePressureUnit";
            resources.ApplyResources(this.labelBoosterPressureUnit, "labelBoosterPressureUnit");
            this.labelBoosterPressureUnit.BackColor = Color.Transparent;
            this.labelBoosterPressureUnit.ForeColor = Color.Black;
            this.labelBoosterPressureUnit.Name = "labelBoosterPressureUnit";
            resources.ApplyResources(this.labelBoosterSpeed, "labelBoosterSpeed");
            this.labelBoosterSpeed.BackColor = Color.Transparent;
            this.labelBoosterSpeed.ForeColor = Color.Black;
            this.labelBoosterSpeed.Name = "labelBoosterSpeed";
            resources.ApplyResources(this.labelBPRPosition, "labelBPRPosition");
            this.labelBPRPosition.BackColor = Color.Transparent;
            this.labelBPRPosition.ForeColor = Color.Black;
            this.labelBPRPosition.Name = "labelBPRPosition";
            resources.ApplyResources(this.labelNozzleTemperature, "labelNozzleTemperature");
            this.labelNozzleTemperature.BackColor = Color.Transparent;
            this.labelNozzleTemperature.ForeColor = Color.Black;
            this.labelNozzleTemperature.Name = "labelNozzleTemperature";
            resources.ApplyResources(this.labelChillerTemperature, "labelChillerTemperature");
            this.labelChillerTemperature.BackColor = Color.Transparent;
            this.labelChillerTemperature.ForeColor = Color.Black;
            this.labelChillerTemperature.Name = "labelChillerTemperature";
            resources.ApplyResources(this.labelCO2SupplyPressure, "labelCO2SupplyPressure");
            this.labelCO2SupplyPressure.BackColor = Color.Transparent;
            this.labelCO2SupplyPressure.ForeColor = Color.Black;
            this.labelCO2SupplyPressure.Name = "labelCO2SupplyPressure";
            resources.ApplyResources(this.labelAuxPressure, "labelAuxPressure");
            this.labelAuxPressure.BackColor = Color.Transparent;
            this.labelAuxPressure.ForeColor = Color.Black;
            this.labelAuxPressure.Name = "labelAuxPressure";
            resources.ApplyResources(this.labelReferencePressure, "labelReferencePressure");
            this.labelReferencePressure.BackColor = Color.Transparent;
            this.labelReferencePressure.ForeColor = Color.Black;
            this.labelReferencePressure.Name = "labelReferencePressure";
            resources.ApplyResources(this.labelBackPressureUnit, "labelBackPressureUnit");
            this.labelBackPressureUnit.BackColor = Color.Transparent;
            this.labelBackPressureUnit.ForeColor = Color.Black;
            this.labelBackPressureUnit.Name = "labelBackPressureUnit";
            resources.ApplyResources(this.labelBoosterPressure, "labelBoosterPressure");
            this.labelBoosterPressure.BackColor = Color.Transparent;
            this.labelBoosterPressure.ForeColor = Color.Black;
            this.labelBoosterPressure.Name = "labelBoosterPressure";
            resources.ApplyResources(this.labelBackPressure, "labelBackPressure");
            this.labelBackPressure.BackColor = Color.Transparent;
            this.labelBackPressure.ForeColor = Color.Black;
            this.labelBackPressure.Name = "labelBackPressure";
            this.labelRunState.BackColor = Color.Lime;
            this.labelRunState.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelRunState, "labelRunState");
            this.labelRunState.Name = "labelRunState";
            this.labelNotReadyState.BackColor = Color.Lime;
            this.labelNotReadyState.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelNotReadyState, "labelNotReadyState");
            this.labelNotReadyState.Name = "labelNotReadyState";
            this.labelErrorState.BackColor = Color.FromArgb(0xd1, 0xd7, 0xe1);
            this.labelErrorState.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelErrorState, "labelErrorState");
            this.labelErrorState.Name = "labelErrorState";
            this.labelDeviceName.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelDeviceName, "labelDeviceName");
            this.labelDeviceName.ForeColor = Color.White;
            this.labelDeviceName.Name = "labelDeviceName";
            this.BackColor = Color.FromArgb(0xd1, 0xd7, 0xe1);
            base.Controls.Add(this.panelStatus);
            this.ForeColor = SystemColors.WindowText;
            resources.ApplyResources(this, "$this");
            base.MinimumSize = new Size(330, 0xec);
            base.Name = "StatusUI_2";
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            ((ISupportInitialize)this.pictureBoxControl).EndInit();
            base.ResumeLayout(false);
        }

        public void ReturnedRequestResponse(string xmlResponse)
        {
        }

        /// <summary>
        /// Lays out the rows top to bottom and shows or hides the optional ones. It must run before
        /// SetDeviceStatus reads InstalledOptions, because until then the config object is the
        /// empty default. Each row is 22 pixels (0x16) below the previous one. Value labels sit 1
        /// pixel higher than their caption and unit.
        /// </summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // Fills or replaces m_ConfigDataObject through ref. Everything below reads the fresh
            // object, including the option flags that drive both the layout pass and the
            // visibility pass.
            PumpConfigDataObject.SetXMLData(ref this.m_ConfigDataObject, xmlConfigSettings);
            // The header shows whatever name the config carries. An empty name leaves the header
            // blank.
            this.labelDeviceName.Text = this.m_ConfigDataObject.strDeviceName;
            // Worked layout with no aux sensor and no diagnostics: back pressure at 61, booster
            // 83, reference 105, CO2 supply 127, chiller 149, nozzle 171, BPR 193, booster speed
            // 215. The panel height is then 214 + 22 = 236, the same as the minimum size.
            int pos = 0x3d;
            // Caption and unit share a row's Top, and the value label sits one pixel higher.
            // Moving a row means changing all three lines.
            this.labelBackPressure.Top = pos;
            this.labelBackPressureUnit.Top = pos;
            this.labelBackPressureValue.Top = pos - 1;
            // Adds the 22-pixel row pitch. Each later row's Top is this running sum, so a row
            // inserted here shifts every row below it.
            pos += 0x16;
            this.labelBoosterPressure.Top = pos;
            this.labelBoosterPressureUnit.Top = pos;
            this.labelBoosterPressureValue.Top = pos - 1;
            pos += 0x16;
            this.labelReferencePressure.Top = pos;
            this.labelReferencePressureUnit.Top = pos;
            this.labelReferencePressureValue.Top = pos - 1;
            pos += 0x16;
            // The aux row advances pos only when installed, so the rows below move up and leave no
            // gap. When absent, its labels keep their previous Top and are hidden further down.
            if (this.m_ConfigDataObject.DeviceConfig.InstalledOptions.AuxPresSensor)
            {
                // With the aux sensor installed, aux takes 127 and every later row moves down 22.
                // CO2 supply lands at 149 and booster speed at 237, so with no diagnostics the
                // panel becomes 236 + 22 = 258 high.
                this.labelAuxPressure.Top = pos;
                this.labelAuxPressureUnit.Top = pos;
                this.labelAuxPressureValue.Top = pos - 1;
                pos += 0x16;
            }
            this.labelCO2SupplyPressure.Top = pos;
            this.labelCO2SupplyPressureUnit.Top = pos;
            this.labelCO2SupplyPressureValue.Top = pos - 1;
            pos += 0x16;
            this.labelChillerTemperature.Top = pos;
            this.labelChillerTemperatureUnit.Top = pos;
            this.labelChillerTemperatureValue.Top = pos - 1;
            pos += 0x16;
            this.labelNozzleTemperature.Top = pos;
            this.labelNozzleTemperatureUnit.Top = pos;
            this.labelNozzleTemperatureValue.Top = pos - 1;
            pos += 0x16;
            this.labelBPRPosition.Top = pos;
            this.labelBPRPositionUnit.Top = pos;
            this.labelBPRPositionValue.Top = pos - 1;
            pos += 0x16;
            this.labelBoosterSpeed.Top = pos;
            this.labelBoosterSpeedUnit.Top = pos;
            this.labelBoosterSpeedValue.Top = pos - 1;
            pos += 0x16;
            // The delta pressure row needs diagnostics enabled. The mass flow, density and volume
            // flow rows need diagnostics and the mass flow sensor. With everything present, volume
            // flow values sit at 324 and the panel is 346 high, inside the 390 maximum.
            if (this.m_ConfigDataObject.bIsDiagnosticEnabled)
            {
                // Delta pressure takes the first row after booster speed. That is 259 with the aux
                // sensor or 237 without, because pos already includes the aux step when it
                // applies.
                this.labelDeltaPressure.Top = pos;
                this.labelDeltaPressureUnit.Top = pos;
                this.labelDeltaPressureValue.Top = pos - 1;
                pos += 0x16;
                if (this.m_ConfigDataObject.DeviceConfig.InstalledOptions.MassFlowSensor)
                {
                    // Without the aux sensor the three flow rows take 259, 281 and 303, so the
                    // volume flow value sits at 302 and the panel ends at 324.
                    this.labelMassFlow.Top = pos;
                    this.labelMassFlowUnit.Top = pos;
                    this.labelMassFlowValue.Top = pos - 1;
                    pos += 0x16;
                    this.labelDensity.Top = pos;
                    this.labelDensityUnit.Top = pos;
                    this.labelDensityValue.Top = pos - 1;
                    pos += 0x16;
                    this.labelVolFlow.Top = pos;
                    this.labelVolFlowUnit.Top = pos;
                    this.labelVolFlowValue.Top = pos - 1;
                    pos += 0x16;
                }
            }
            // Visibility is set separately from position. Both checks must test the same flags, or
            // a shown row could overlap another.
            if (this.m_ConfigDataObject.DeviceConfig.InstalledOptions.AuxPresSensor)
            {
                // This check uses the same AuxPresSensor flag as the layout pass. A shown aux row
                // therefore always has the Top assigned above.
                this.labelAuxPressure.Show();
                this.labelAuxPressureValue.Show();
                this.labelAuxPressureUnit.Show();
            }
            else
            {
                // Hidden aux labels still receive text from SetDeviceStatus, so readings written
                // while hidden appear as soon as a later config shows the row.
                this.labelAuxPressure.Hide();
                this.labelAuxPressureValue.Hide();
                this.labelAuxPressureUnit.Hide();
            }
            if (this.m_ConfigDataObject.bIsDiagnosticEnabled)
            {
                this.labelDeltaPressure.Show();
                this.labelDeltaPressureValue.Show();
                this.labelDeltaPressureUnit.Show();
                if (this.m_ConfigDataObject.DeviceConfig.InstalledOptions.MassFlowSensor)
                {
                    // The panel height follows the last visible value label plus one row pitch.
                    // These heights assume the Top values set above in this same call.
                    this.panelStatus.Height = this.labelVolFlowValue.Top + 0x16;
                    this.labelMassFlow.Show();
                    this.labelMassFlowValue.Show();
                    this.labelMassFlowUnit.Show();
                    this.labelDensity.Show();
                    this.labelDensityValue.Show();
                    this.labelDensityUnit.Show();
                    this.labelVolFlow.Show();
                    this.labelVolFlowValue.Show();
                    this.labelVolFlowUnit.Show();
                }
                else
                {
                    // Diagnostics without the mass flow sensor: with aux the delta value Top is
                    // 258, so the height is 280. Without aux it is 236, giving 258.
                    this.panelStatus.Height = this.labelDeltaPressureValue.Top + 0x16;
                    this.labelMassFlow.Hide();
                    this.labelMassFlowValue.Hide();
                    this.labelMassFlowUnit.Hide();
                    this.labelDensity.Hide();
                    this.labelDensityValue.Hide();
                    this.labelDensityUnit.Hide();
                    this.labelVolFlow.Hide();
                    this.labelVolFlowValue.Hide();
                    this.labelVolFlowUnit.Hide();
                }
            }
            else
            {
                // Without diagnostics the flow rows stay hidden even when the mass flow sensor is
                // installed. The height is 236 without aux or 258 with it, because the last value
                // row sits at 214 or 236.
                this.panelStatus.Height = this.labelBoosterSpeedValue.Top + 0x16;
                this.labelDeltaPressure.Hide();
                this.labelDeltaPressureValue.Hide();
                this.labelDeltaPressureUnit.Hide();
                this.labelMassFlow.Hide();
                this.labelMassFlowValue.Hide();
                this.labelMassFlowUnit.Hide();
                this.labelDensity.Hide();
                this.labelDensityValue.Hide();
                this.labelDensityUnit.Hide();
                this.labelVolFlow.Hide();
                this.labelVolFlowValue.Hide();
                this.labelVolFlowUnit.Hide();
            }
        }

        /// <summary>
        /// Parses the status and repaints the state labels and readings. The optional mass flow
        /// fields are written only when the sensor is configured. Rows hidden by SetConfigSettings
        /// may still receive text.
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            // Fills or replaces m_StatusDataObject through ref. MouseEnter reads the same field
            // later, so the hover action always follows the most recent status.
            PumpStatusDataObject.SetXMLData(ref this.m_StatusDataObject, xmlStatus);
            // A disconnected device shows offline, the error text in red, and a dash in every
            // reading. The device's last numbers are not left on screen.
            if (this.m_StatusDataObject.DeviceStatus.RunState == DrvRunState.RUNSTATE_OFFLINE)
            {
                // The offline branch sets all three state labels together, so no color or text
                // from a previous online update survives.
                this.labelRunState.Text = Properties.Resources.STR_STATE_Offline;
                this.labelRunState.BackColor = Color.FromArgb(0xd1, 0xd7, 0xe1);
                this.labelErrorState.Text = this.m_StatusDataObject.DeviceStatus.ErrorText;
                this.labelErrorState.BackColor = Color.Red;
                // When offline, the not-ready label shows the power-off string rather than the
                // offline string.
                this.labelNotReadyState.Text = Properties.Resources.STR_STATE_PowerOff;
                this.labelNotReadyState.BackColor = Color.FromArgb(0xd1, 0xd7, 0xe1);
                this.labelBackPressureValue.Text = "-";
                this.labelBoosterPressureValue.Text = "-";
                this.labelReferencePressureValue.Text = "-";
                this.labelAuxPressureValue.Text = "-";
                this.labelCO2SupplyPressureValue.Text = "-";
                this.labelChillerTemperatureValue.Text = "-";
                this.labelNozzleTemperatureValue.Text = "-";
                this.labelBPRPositionValue.Text = "-";
                this.labelBoosterSpeedValue.Text = "-";
                // Delta pressure gets its dash without a diagnostics check, so a hidden delta row
                // is also overwritten.
                this.labelDeltaPressureValue.Text = "-";
                // Mass flow, density and volume flow are touched only when the sensor is
                // configured. Otherwise they keep whatever text they last had.
                if (this.m_ConfigDataObject.DeviceConfig.InstalledOptions.MassFlowSensor)
                {
                    this.labelMassFlowValue.Text = "-";
                    this.labelDensityValue.Text = "-";
                    this.labelVolFlowValue.Text = "-";
                }
            }
            else
            {
                // Gray here matches the control's own BackColor, so those states blend into the
                // background. Lime, pink and blue mark active states. A run state with no case
                // leaves the label as the last update left it.
                switch (this.m_StatusDataObject.DeviceStatus.RunState)
                {
                    case DrvRunState.RUNSTATE_OFFLINE:
                        this.labelRunState.Text = Properties.Resources.STR_STATE_Offline;
                        this.labelRunState.BackColor = Color.FromArgb(0xd1, 0xd7, 0xe1);
                        break;

                    case DrvRunState.RUNSTATE_POWEROFF:
                        this.labelRunState.Text = Properties.Resources.STR_STATE_PowerOff;
                        this.labelRunState.BackColor = Color.FromArgb(0xd1, 0xd7, 0xe1);
                        break;

                    case DrvRunState.RUNSTATE_POWERON:
                        this.labelRunState.Text = Properties.Resources.STR_STATE_PowerOn;
                        this.labelRunState.BackColor = Color.Lime;
                        break;

                    case DrvRunState.RUNSTATE_STANDBY:
                        this.labelRunState.Text = Properties.Resources.STR_STATE_Standby;
                        this.labelRunState.BackColor = Color.FromArgb(0xd1, 0xd7, 0xe1);
                        break;

                    case DrvRunState.RUNSTATE_IDLE:
                        this.labelRunState.Text = Properties.Resources.STR_STATE_Idle;
                        this.labelRunState.BackColor = Color.Lime;
                        break;

                    case DrvRunState.RUNSTATE_PREPARING:
                        this.labelRunState.Text = Properties.Resources.STR_STATE_Prepare;
                        this.labelRunState.BackColor = Color.Pink;
                        break;

                    case DrvRunState.RUNSTATE_POSTRUN:
                        this.labelRunState.Text = Properties.Resources.STR_STATE_Postrun;
                        this.labelRunState.BackColor = Color.Blue;
                        break;

                    case DrvRunState.RUNSTATE_RUN:
                        this.labelRunState.Text = Properties.Resources.STR_STATE_Running;
                        this.labelRunState.BackColor = Color.Blue;
                        break;

                    case DrvRunState.RUNSTATE_BREAK:
                        this.labelRunState.Text = Properties.Resources.STR_STATE_Break;
                        this.labelRunState.BackColor = Color.Lime;
                        break;

                    case DrvRunState.RUNSTATE_INITIALIZING:
                        this.labelRunState.Text = Properties.Resources.STR_STATE_Init;
                        this.labelRunState.BackColor = Color.Lime;
                        break;

                    case DrvRunState.RUNSTATE_WAITING:
                        this.labelRunState.Text = Properties.Resources.STR_STATE_Waiting;
                        this.labelRunState.BackColor = Color.Lime;
                        break;
                }
                // An ErrorState outside the three listed values leaves the error label unchanged
                // from the previous update.
                switch (this.m_StatusDataObject.DeviceStatus.ErrorState)
                {
                    // An error shows the full ErrorText on the error label, while the not-ready
                    // label below gets the short description.
                    case ERRORSTATE.ERRORSTATE_ERROR:
                        this.labelErrorState.Text = this.m_StatusDataObject.DeviceStatus.ErrorText;
                        this.labelErrorState.BackColor = Color.Red;
                        break;

                    // Clearing to an empty string with the background color makes the error label
                    // look empty when all is well.
                    case ERRORSTATE.ERRORSTATE_NOERROR:
                        this.labelErrorState.Text = "";
                        this.labelErrorState.BackColor = Color.FromArgb(0xd1, 0xd7, 0xe1);
                        break;

                    // A warning uses the short description rather than the full text. It does not
                    // take over the not-ready label, which still shows the run state.
                    case ERRORSTATE.ERRORSTATE_WARNING:
                        this.labelErrorState.Text = this.m_StatusDataObject.DeviceStatus.ErrorDescriptionShort;
                        this.labelErrorState.BackColor = Color.Yellow;
                        break;
                }
                // An error takes over the not-ready label with the short description in red. The
                // run state is shown there only when there is no error.
                if (this.m_StatusDataObject.DeviceStatus.ErrorState == ERRORSTATE.ERRORSTATE_ERROR)
                {
                    // Overrides the run state for this label only. labelRunState above still shows
                    // the run state in its own color.
                    this.labelNotReadyState.Text = this.m_StatusDataObject.DeviceStatus.ErrorDescriptionShort;
                    this.labelNotReadyState.BackColor = Color.Red;
                }
                else
                {
                    // This label uses a different palette from labelRunState: power on, break,
                    // initializing and waiting are yellow here but lime above, and preparing is
                    // blue here but pink above.
                    switch (this.m_StatusDataObject.DeviceStatus.RunState)
                    {
                        case DrvRunState.RUNSTATE_OFFLINE:
                            this.labelNotReadyState.Text = Properties.Resources.STR_STATE_Offline;
                            this.labelNotReadyState.BackColor = Color.FromArgb(0xd1, 0xd7, 0xe1);
                            break;

                        case DrvRunState.RUNSTATE_POWEROFF:
                            this.labelNotReadyState.Text = Properties.Resources.STR_STATE_PowerOff;
                            this.labelNotReadyState.BackColor = Color.FromArgb(0xd1, 0xd7, 0xe1);
                            break;

                        case DrvRunState.RUNSTATE_POWERON:
                            this.labelNotReadyState.Text = Properties.Resources.STR_STATE_PowerOn;
                            this.labelNotReadyState.BackColor = Color.Yellow;
                            break;

                        case DrvRunState.RUNSTATE_STANDBY:
                            this.labelNotReadyState.Text = Properties.Resources.STR_STATE_Standby;
                            this.labelNotReadyState.BackColor = Color.FromArgb(0xd1, 0xd7, 0xe1);
                            break;

                        case DrvRunState.RUNSTATE_IDLE:
                            // Idle is labeled with the ready string here, while labelRunState uses
                            // the idle string for the same state.
                            this.labelNotReadyState.Text = Properties.Resources.STR_STATE_Ready;
                            this.labelNotReadyState.BackColor = Color.Lime;
                            break;

                        case DrvRunState.RUNSTATE_PREPARING:
                            this.labelNotReadyState.Text = Properties.Resources.STR_STATE_Prepare;
                            this.labelNotReadyState.BackColor = Color.Blue;
                            break;

                        case DrvRunState.RUNSTATE_POSTRUN:
                            this.labelNotReadyState.Text = Properties.Resources.STR_STATE_Postrun;
                            this.labelNotReadyState.BackColor = Color.Blue;
                            break;

                        case DrvRunState.RUNSTATE_RUN:
                            this.labelNotReadyState.Text = Properties.Resources.STR_STATE_Running;
                            this.labelNotReadyState.BackColor = Color.Blue;
                            break;

                        case DrvRunState.RUNSTATE_BREAK:
                            this.labelNotReadyState.Text = Properties.Resources.STR_STATE_Break;
                            this.labelNotReadyState.BackColor = Color.Yellow;
                            break;

                        case DrvRunState.RUNSTATE_INITIALIZING:
                            this.labelNotReadyState.Text = Properties.Resources.STR_STATE_Init;
                            this.labelNotReadyState.BackColor = Color.Yellow;
                            break;

                        case DrvRunState.RUNSTATE_WAITING:
                            this.labelNotReadyState.Text = Properties.Resources.STR_STATE_Waiting;
                            this.labelNotReadyState.BackColor = Color.Yellow;
                            break;
                    }
                }
                // Pressures use one decimal place (for example, 123.456 becomes "123.5").
                // Temperature, position and speed use none, delta pressure uses two, and the flow
                // readings use three.
                this.labelBackPressureValue.Text = string.Format("{0:f1}", this.m_StatusDataObject.DeviceStatus.NozzlePresActual);
                this.labelBoosterPressureValue.Text = string.Format("{0:f1}", this.m_StatusDataObject.DeviceStatus.BoosterPres);
                this.labelReferencePressureValue.Text = string.Format("{0:f1}", this.m_StatusDataObject.DeviceStatus.RefPres);
                this.labelAuxPressureValue.Text = string.Format("{0:f1}", this.m_StatusDataObject.DeviceStatus.AuxPresActual);
                this.labelCO2SupplyPressureValue.Text = string.Format("{0:f1}", this.m_StatusDataObject.DeviceStatus.CO2SupplyPressure);
                // The f0 format rounds to a whole number, so a chiller reading of 24.6 shows as
                // "25".
                this.labelChillerTemperatureValue.Text = string.Format("{0:f0}", this.m_StatusDataObject.DeviceStatus.ChillerTempActual);
                this.labelNozzleTemperatureValue.Text = string.Format("{0:f0}", this.m_StatusDataObject.DeviceStatus.NozzleTempActual);
                this.labelBPRPositionValue.Text = string.Format("{0:f0}", this.m_StatusDataObject.DeviceStatus.MotorPosActual);
                // The booster speed row shows BoosterRpmSetpt, the setpoint field, not a measured
                // speed.
                this.labelBoosterSpeedValue.Text = string.Format("{0:f0}", this.m_StatusDataObject.DeviceStatus.BoosterRpmSetpt);
                // Written on every online update whether or not the delta row is visible.
                this.labelDeltaPressureValue.Text = string.Format("{0:f2}", this.m_StatusDataObject.DeviceStatus.DeltaPres);
                // The same MassFlowSensor gate as the offline branch. With the sensor off, these
                // three labels are never written on either path.
                if (this.m_ConfigDataObject.DeviceConfig.InstalledOptions.MassFlowSensor)
                {
                    // The f3 format keeps three decimals, so a mass flow of 0.12345 shows as
                    // "0.123".
                    this.labelMassFlowValue.Text = string.Format("{0:f3}", this.m_StatusDataObject.DeviceStatus.MassFlow);
                    this.labelDensityValue.Text = string.Format("{0:f3}", this.m_StatusDataObject.DeviceStatus.Density);
                    this.labelVolFlowValue.Text = string.Format("{0:f3}", this.m_StatusDataObject.DeviceStatus.VolFlow);
                }
            }
        }

        public void ShowHelp()
        {
        }

        /// <summary>
        /// Sends a command only when a handler is attached and the last MouseEnter armed an action.
        /// The icon shown on hover is the action a click performs: "on" sends DeviceOnID and
        /// "standby" sends DeviceStandbyID. In the off state a click does nothing.
        /// </summary>
        private void pictureBoxControl_Click(object sender, EventArgs e)
        {
            // Reads the delegate field without the lock the event accessors take. With no
            // subscriber, a click is ignored whatever the armed state.
            if (this.m_DirectControlEventHandler != null)
            {
                // m_state holds a single value, so at most one of these two branches runs and a
                // click sends at most one command.
                if (this.m_state == State.standby)
                {
                    this.m_DirectControlEventHandler("DeviceStandbyID");
                }
                if (this.m_state == State.on)
                {
                    this.m_DirectControlEventHandler("DeviceOnID");
                }
            }
        }

        /// <summary>
        /// Chooses the hover icon and arms m_state from the most recent status. Clicks therefore
        /// act on the state the user saw when the pointer entered, not on a status that arrives
        /// later. An error always disarms the click, whatever the run state.
        /// </summary>
        private void pictureBoxControl_MouseEnter(object sender, EventArgs e)
        {
            if (this.m_StatusDataObject.DeviceStatus.ErrorState == ERRORSTATE.ERRORSTATE_ERROR)
            {
                this.pictureBoxControl.Image = Properties.Resources.defaultPic;
                this.m_state = State.off;
            }
            else
            {
                // Only Standby offers switching on. The running-type states offer standby.
                // Powered-off, connecting and transitional states offer nothing.
                switch (this.m_StatusDataObject.DeviceStatus.RunState)
                {
                    case DrvRunState.RUNSTATE_OFFLINE:
                    case DrvRunState.RUNSTATE_POWEROFF:
                    case DrvRunState.RUNSTATE_POWERON:
                    case DrvRunState.RUNSTATE_PREPARING:
                    case DrvRunState.RUNSTATE_INITIALIZING:
                        this.pictureBoxControl.Image = Properties.Resources.defaultPic;
                        this.m_state = State.off;
                        break;

                    case DrvRunState.RUNSTATE_STANDBY:
                        this.pictureBoxControl.Image = Properties.Resources.onPic;
                        this.m_state = State.on;
                        break;

                    case DrvRunState.RUNSTATE_IDLE:
                    case DrvRunState.RUNSTATE_POSTRUN:
                    case DrvRunState.RUNSTATE_RUN:
                    case DrvRunState.RUNSTATE_BREAK:
                    case DrvRunState.RUNSTATE_WAITING:
                        this.pictureBoxControl.Image = Properties.Resources.standbyPic;
                        this.m_state = State.standby;
                        break;
                }
            }
        }

        /// <summary>
        /// Leaving the icon always disarms it. A click that follows a leave without a fresh enter
        /// cannot send a command.
        /// </summary>
        private void pictureBoxControl_MouseLeave(object sender, EventArgs e)
        {
            // Resets the icon to the neutral picture, so the on or standby image shows only while
            // the pointer is over it.
            this.pictureBoxControl.Image = Properties.Resources.defaultPic;
            this.m_state = State.off;
        }

        /// <summary>
        /// The accessors store nothing, so subscribing has no effect and this control never raises
        /// the event.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest
        {
            add
            {
            }
            remove
            {
            }
        }

        /// <summary>
        /// Add and remove are synchronized on the instance, so subscriptions from other threads do
        /// not lose each other's delegates. The click handler reads the combined delegate without
        /// that lock.
        /// </summary>
        public event DirectControlEventHandler DirectControl
        {
            // MethodImplOptions.Synchronized takes a lock on this instance for the whole accessor,
            // so concurrent add and remove calls run one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine returns a new delegate and treats a null field as empty, so the
                // first subscriber simply becomes the field's value.
                this.m_DirectControlEventHandler = (DirectControlEventHandler)Delegate.Combine(this.m_DirectControlEventHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove returns null once the last handler is removed, which makes the
                // click handler's null test skip sending.
                this.m_DirectControlEventHandler = (DirectControlEventHandler)Delegate.Remove(this.m_DirectControlEventHandler, value);
            }
        }

        public event LogEntryEventHandler LogEntry
        {
            add
            {
            }
            remove
            {
            }
        }

        public event RequestResponseEventHandler RequestResponse
        {
            add
            {
            }
            remove
            {
            }
        }

        /// <summary>
        /// Armed action of the icon. Only MouseEnter and MouseLeave set it, and the click handler
        /// reads it.
        /// </summary>
        private enum State
        {
            /// <summary>
            /// The first member has the value zero and is the default of State, so m_state relies
            /// on its initializer to start disarmed.
            /// </summary>
            on,
            /// <summary>
            /// Set by the field initializer, on MouseLeave, on an error, and for run states that
            /// offer no action. The click handler sends nothing in this state.
            /// </summary>
            off,
            /// <summary>
            /// Armed for the running-type states. A click in this state sends the DeviceStandbyID
            /// command.
            /// </summary>
            standby
        }
    }
}
