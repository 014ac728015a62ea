/*
 * Renders a device status panel from XML that a host pushes in through the status-control
 * interface, and turns user clicks into command strings raised on the DirectControl event.
 * SetConfigSettings parses configuration XML into m_ConfigDataObject, sets the device name and
 * decides which rows show and how tall the panel is. SetDeviceStatus parses status XML into
 * m_StatusDataObject and redraws text, colours and state images from it. Both parsed objects are
 * shared state read by the click, hover and menu handlers, so those handlers act on whatever
 * status arrived last. Method editing goes through a resource interface obtained in
 * SetInterfaceAccessProvider, and a timer animates the injection wash icon for 30 seconds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


using Agilent.RapidControl;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.InterfaceAccess;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.KeyValueInterfaces;

using Jalvivex.Utilities;
using Jalvivex.A5.Objects;

using Jalvivex.A5.Editors;

using PriviRex.Properties;

namespace PriviRex
{
    public partial class StatusUI : System.Windows.Forms.UserControl, Agilent.RapidControl.UI.StatusInterfaces.IRCUIStatusControl, IRCInterfaceAccessConsumer
    {
        /// <summary>
        /// Holds the last parsed status. SetDeviceStatus fills or replaces it and the handlers
        /// below read it, so before the first status arrives they see the values of a newly
        /// constructed object.
        /// </summary>
        private PumpStatusDataObject m_StatusDataObject = new PumpStatusDataObject();
        /// <summary>
        /// Holds the last parsed configuration. SetDeviceStatus reads its installed options (mass
        /// flow sensor, aux pressure control), so a configuration sent after a status only shows
        /// its effect on the next status update.
        /// </summary>
        private PumpConfigDataObject m_ConfigDataObject = new PumpConfigDataObject();
        /// <summary>
        /// Command the on/off icon will send when clicked. MouseEnter chooses it from the device's
        /// OnOffStandby value and MouseLeave sets it back to off, so a click acts on the choice
        /// made when the pointer arrived.
        /// </summary>
        private State m_state = State.off;
        /// <summary>
        /// Provider handed over by the host; the resources interface is looked up from it.
        /// </summary>
        private IRCInterfaceAccessProvider m_InterfaceAccess = null;
        /// <summary>
        /// Resource interface used to open the method editor. It stays null until
        /// SetInterfaceAccessProvider finds one, and the settings and setpoint handlers do nothing
        /// while it is null.
        /// </summary>
        private IRCResources m_ApplicationResources;

        public StatusUI()
        {
            // Must run first, because the tooltip components and controls used below are created
            // here.
            InitializeComponent();
            // Placeholder text only; labelNotReadyState_MouseHover replaces it with the device's
            // error description each time the pointer rests on the label.
            toolTipNotReady.SetToolTip(labelNotReadyState, "argh");     // test
            toolTipInjWash30.SetToolTip(pictureBoxInjWash30Sec, Resources.STR_InjWahToolTip);
            // Initial text only; pictureBoxControl_MouseEnter rewrites this tooltip to match the
            // command the next click will send.
            toolTip_OnOffControl.SetToolTip(pictureBoxControl, Resources.STR_TurnDeviceOff_Standby);
            // Replaced on hover by labelDeviceName_MouseHover, which adds the serial number
            // reported in the status.
            toolTip_ModuleName.SetToolTip(labelDeviceName, "SFC Fusion A5 / ???");
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region IRCUIStatusControl Members

        /// <summary>
        /// The empty accessors drop any handler the host attaches, so this control never raises log
        /// entries.
        /// </summary>
        public event Agilent.RapidControl.Types.LogEntryEventHandler LogEntry
        {
            add { }
            remove { }
        }


        /// <summary>
        /// Opens the help file set as helpProvider1's namespace at the same topic the designer
        /// assigns for F1 help, with no parent control.
        /// </summary>
        public void ShowHelp()
        {
            Help.ShowHelp(null, helpProvider1.HelpNamespace, HelpNavigator.Topic, "BraveTia.Status.htm");
        }


        /// <summary>
        /// Entry point for each status update. After parsing, it takes one of two paths. Offline
        /// blanks every reading to a dash and shows the power-off badge text on grey, without
        /// touching any image or the wash icon's enabled state. Any other run state sets the
        /// run-state text, the wash icon's enabled state, the badge text and colour, the formatted
        /// readings, and the tank, booster and nozzle images.
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            // Passed by ref, so the parser may put a new object in the field; everything below
            // reads the field after this call.
            PumpStatusDataObject.SetXMLData(ref this.m_StatusDataObject, xmlStatus);


            #region Update device status
            if (m_StatusDataObject.DeviceStatus.RunState == DrvRunState.RUNSTATE_OFFLINE)
            {
                labelRunState.Text = Resources.STR_STATE_Offline;
                
                labelNotReadyState.Text = Resources.STR_STATE_PowerOff;
                // Grey (209, 215, 225) is the same colour the badge uses below for offline,
                // power-off and standby.
                labelNotReadyState.BackColor = System.Drawing.Color.FromArgb(209, 215, 225);

                labelBackPressureValue.Text = "-";
                labelBoosterPressureValue.Text = "-";
                labelReferencePressureValue.Text = "-";
                labelAuxPressureValue.Text = "-";
                labelCO2SupplyPressureValue.Text = "-";
                labelChillerTemperatureValue.Text = "-";
                labelNozzleTemperatureValue.Text = "-";
                labelBPRPositionValue.Text = "-";
                labelBoosterSpeedValue.Text = "-";
                labelDeltaPressureValue.Text = "-";

                // Flow rows are blanked only when the configuration lists a mass flow sensor, the
                // only case in which SetConfigSettings can show them.
                if (m_ConfigDataObject.DeviceConfig.InstalledOptions.MassFlowSensor == true)
                {
                    labelMassFlowValue.Text = "-";
                    labelDensityValue.Text = "-";
                    labelVolFlowValue.Text = "-";
                }
            }
            else
            {
                // Pre-run and preparing share the prepare text, and power-on shows the not-ready
                // text rather than a power-on text.
                switch (m_StatusDataObject.DeviceStatus.RunState)
                {
                    case DrvRunState.RUNSTATE_OFFLINE:
                        labelRunState.Text = Resources.STR_STATE_Offline;
                        break;
                    case DrvRunState.RUNSTATE_POWEROFF:
                        labelRunState.Text = Resources.STR_STATE_PowerOff;
                        break;
                    case DrvRunState.RUNSTATE_POWERON:
                        labelRunState.Text = Resources.STR_NotReady;
                        break;
                    case DrvRunState.RUNSTATE_STANDBY:
                        labelRunState.Text = Resources.STR_STATE_Standby;
                        break;
                    case DrvRunState.RUNSTATE_PRERUN:
                        labelRunState.Text = Resources.STR_STATE_Prepare;
                        break;
                    case DrvRunState.RUNSTATE_PREPARING:
                        labelRunState.Text = Resources.STR_STATE_Prepare;
                        break;
                    case DrvRunState.RUNSTATE_POSTRUN:
                        labelRunState.Text = Resources.STR_STATE_Postrun;
                        break;
                    case DrvRunState.RUNSTATE_RUN:
                        labelRunState.Text = Resources.STR_STATE_Running;
                        break;
                    case DrvRunState.RUNSTATE_BREAK:
                        labelRunState.Text = Resources.STR_STATE_Break;
                        break;
                    case DrvRunState.RUNSTATE_INITIALIZING:
                        labelRunState.Text = Resources.STR_STATE_Init;
                        break;
                    case DrvRunState.RUNSTATE_WAITING:
                        labelRunState.Text = Resources.STR_STATE_Waiting;
                        break;
                    case DrvRunState.RUNSTATE_IDLE:
                        labelRunState.Text = Resources.STR_STATE_Idle;
                        break;
                }

                // The wash icon is disabled while offline, powered off, in pre-run or running.
                // pictureBoxInjWash30Sec_Click checks offline, pre-run and running again against
                // the status at click time.
                if ((m_StatusDataObject.DeviceStatus.RunState == DrvRunState.RUNSTATE_OFFLINE) || (m_StatusDataObject.DeviceStatus.RunState == DrvRunState.RUNSTATE_POWEROFF) ||
                    (m_StatusDataObject.DeviceStatus.RunState == DrvRunState.RUNSTATE_PRERUN) ||
                    (m_StatusDataObject.DeviceStatus.RunState == DrvRunState.RUNSTATE_RUN))
                {
                    pictureBoxInjWash30Sec.Enabled = false;
                }
                else
                {
                    pictureBoxInjWash30Sec.Enabled = true;
                }


                // Badge priority: an error shows the short error text on red, a warning shows it
                // on yellow, and only with neither does the run state pick the text and colour
                // below.
                if (m_StatusDataObject.DeviceStatus.ErrorState == ERRORSTATE.ERRORSTATE_ERROR)
                {
                    labelNotReadyState.Text = m_StatusDataObject.DeviceStatus.ErrorDescriptionShort;
                    labelNotReadyState.BackColor = System.Drawing.Color.Red;
                }
                else if (m_StatusDataObject.DeviceStatus.ErrorState == ERRORSTATE.ERRORSTATE_WARNING)
                {
                    labelNotReadyState.Text = m_StatusDataObject.DeviceStatus.ErrorDescriptionShort;
                    labelNotReadyState.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    // Colours by state: grey for offline, power-off and standby; yellow for
                    // power-on, break, initializing and waiting; magenta for pre-run and
                    // preparing; blue for post-run and running; lime, with the ready text, only
                    // for idle.
                    switch (m_StatusDataObject.DeviceStatus.RunState)
                    {
                        case DrvRunState.RUNSTATE_OFFLINE:
                            labelNotReadyState.Text = Resources.STR_STATE_Offline;
                            labelNotReadyState.BackColor = System.Drawing.Color.FromArgb(209, 215, 225);
                            break;
                        case DrvRunState.RUNSTATE_POWEROFF:
                            labelNotReadyState.Text = Resources.STR_STATE_PowerOff;
                            labelNotReadyState.BackColor = System.Drawing.Color.FromArgb(209, 215, 225);
                            break;
                        case DrvRunState.RUNSTATE_POWERON:
                            labelNotReadyState.Text = Resources.STR_STATE_PowerOn;
                            labelNotReadyState.BackColor = System.Drawing.Color.Yellow;
                            break;
                        case DrvRunState.RUNSTATE_STANDBY:
                            labelNotReadyState.Text = Resources.STR_STATE_Standby;
                            labelNotReadyState.BackColor = System.Drawing.Color.FromArgb(209, 215, 225);
                            break;
                        case DrvRunState.RUNSTATE_PRERUN:
                            labelNotReadyState.Text = Resources.STR_STATE_Prepare;
                            labelNotReadyState.BackColor = System.Drawing.Color.Magenta;
                            break;
                        case DrvRunState.RUNSTATE_PREPARING:
                            labelNotReadyState.Text = Resources.STR_STATE_Prepare;
                            labelNotReadyState.BackColor = System.Drawing.Color.Magenta;
                            break;
                        case DrvRunState.RUNSTATE_POSTRUN:
                            labelNotReadyState.Text = Resources.STR_STATE_Postrun;
                            labelNotReadyState.BackColor = System.Drawing.Color.Blue;
                            break;
                        case DrvRunState.RUNSTATE_RUN:
                            labelNotReadyState.Text = Resources.STR_STATE_Running;
                            labelNotReadyState.BackColor = System.Drawing.Color.Blue;
                            break;
                        case DrvRunState.RUNSTATE_BREAK:
                            labelNotReadyState.Text = Resources.STR_STATE_Break;
                            labelNotReadyState.BackColor = System.Drawing.Color.Yellow;
                            break;
                        case DrvRunState.RUNSTATE_INITIALIZING:
                            labelNotReadyState.Text = Resources.STR_STATE_Init;
                            labelNotReadyState.BackColor = System.Drawing.Color.Yellow;
                            break;
                        case DrvRunState.RUNSTATE_WAITING:
                            labelNotReadyState.Text = Resources.STR_STATE_Waiting;
                            labelNotReadyState.BackColor = System.Drawing.Color.Yellow;
                            break;
                        case DrvRunState.RUNSTATE_IDLE:
                            labelNotReadyState.Text = Resources.STR_STATE_Ready;
                            labelNotReadyState.BackColor = System.Drawing.Color.Lime;
                            break;
                    }
                }

                // f1 gives one decimal in the current culture, so 123.456 becomes "123.5 bar".
                // Only these two badges carry the unit in their text; the other rows have separate
                // unit labels.
                labelBackPressureValue.Text = string.Format("{0:f1} bar", m_StatusDataObject.DeviceStatus.NozzlePresActual);
                labelBoosterPressureValue.Text = string.Format("{0:f1} bar", m_StatusDataObject.DeviceStatus.BoosterPres);
                // With aux pressure control installed this row shows the aux pressure, otherwise
                // the reference pressure, so the same row changes meaning with the configuration.
                labelReferencePressureValue.Text = string.Format("{0:f1}", m_ConfigDataObject.DeviceConfig.InstalledOptions.AuxPresControl ? m_StatusDataObject.DeviceStatus.AuxPresActual : m_StatusDataObject.DeviceStatus.RefPres);
                labelAuxPressureValue.Text = string.Format("{0:f1}", m_StatusDataObject.DeviceStatus.AuxPresActual);
                labelCO2SupplyPressureValue.Text = string.Format("{0:f1}", m_StatusDataObject.DeviceStatus.CO2SupplyPressure);
                // f0 rounds to a whole number, so 31.6 shows as "32". Delta pressure below gets
                // two decimals and the flow values three.
                labelChillerTemperatureValue.Text = string.Format("{0:f0}", m_StatusDataObject.DeviceStatus.ChillerTempActual);
                labelNozzleTemperatureValue.Text = string.Format("{0:f0}", m_StatusDataObject.DeviceStatus.NozzleTempActual);
                labelBPRPositionValue.Text = string.Format("{0:f0}", m_StatusDataObject.DeviceStatus.MotorPosActual);
                labelBoosterSpeedValue.Text = string.Format("{0:f0}", m_StatusDataObject.DeviceStatus.BoosterRpmSetpt);
                labelDeltaPressureValue.Text = string.Format("{0:f2}", m_StatusDataObject.DeviceStatus.DeltaPres);

                // Without the sensor these labels keep their old text; SetConfigSettings hides
                // them in that case on every path.
                if (m_ConfigDataObject.DeviceConfig.InstalledOptions.MassFlowSensor == true)
                {
                    labelMassFlowValue.Text = string.Format("{0:f3}", m_StatusDataObject.DeviceStatus.MassFlow);
                    labelDensityValue.Text = string.Format("{0:f3}", m_StatusDataObject.DeviceStatus.Density);
                    labelVolFlowValue.Text = string.Format("{0:f3}", m_StatusDataObject.DeviceStatus.VolFlow);
                }


                #region Handle normal error messages
                // Tank image priority: low supply (yellow) wins over over-pressure (red), which
                // wins over an open supply valve (green); otherwise the off image. Image and
                // BackgroundImage get the same bitmap.
                if (m_StatusDataObject.DeviceStatus.cHwErrorMask.CO2SupplyLow == true)
                {
                    pictureBoxCO2_Tank.BackgroundImage = pictureBoxCO2_Tank.Image = Resources.tank_yellow;
                }
                else if (m_StatusDataObject.DeviceStatus.cHwErrorMask.CO2SupplyOverPres == true)
                {
                    pictureBoxCO2_Tank.BackgroundImage = pictureBoxCO2_Tank.Image = Resources.tank_red;
                }
                else if (m_StatusDataObject.DeviceStatus.SupplyValveOn == true)
                {
                    pictureBoxCO2_Tank.BackgroundImage = pictureBoxCO2_Tank.Image = Resources.tank_green;
                }
                else
                {
                    pictureBoxCO2_Tank.BackgroundImage = pictureBoxCO2_Tank.Image = Resources.tank_off;
                }

                // Any of the listed booster or chiller fault flags makes the booster badge red
                // before readiness is looked at.
                if ((m_StatusDataObject.DeviceStatus.cHwErrorMask.BoosterTorque == true) ||
                         (m_StatusDataObject.DeviceStatus.cHwErrorMask.Chiller_OVLD == true) ||
                         (m_StatusDataObject.DeviceStatus.cHwErrorMask.ChillerOverTemp == true) ||
                     (m_StatusDataObject.DeviceStatus.cHwErrorMask.ChillerPrtBad == true) ||
                     (m_StatusDataObject.DeviceStatus.cHwErrorMask.FanSpeedLow == true) ||
                     (m_StatusDataObject.DeviceStatus.cHwErrorMask.PumpSpeedLow == true) ||
                     (m_StatusDataObject.DeviceStatus.cHwErrorMask.Booster_Timeout == true) ||
                     (m_StatusDataObject.DeviceStatus.cHwErrorMask.BoosterOverPres == true) ||
                     (m_StatusDataObject.DeviceStatus.cHwErrorMask.BoosterTorque == true))
                {
                    labelBoosterPressureValue.Image = Resources.booster_red;
                }
                else
                {
                    // Booster OK
                    if ((m_StatusDataObject.DeviceStatus.ChillerTempOn == true) && (m_StatusDataObject.DeviceStatus.BoosterPresOn == true))
                    {
                        // With both chiller temperature and booster pressure on, the badge is
                        // green once both report ready and yellow while either does not. One on
                        // and one off falls to the last else and is also yellow; both off shows
                        // the off image.
                        if ((m_StatusDataObject.DeviceStatus.BoosterPresReady == true) && (m_StatusDataObject.DeviceStatus.ChillerTempReady == true))
                        {
                            labelBoosterPressureValue.Image = Resources.booster_green;
                        }
                        else
                        {
                            labelBoosterPressureValue.Image = Resources.booster_yellow;
                        }
                    }
                    else if ((m_StatusDataObject.DeviceStatus.ChillerTempOn == false) && (m_StatusDataObject.DeviceStatus.BoosterPresOn == false))
                    {
                        labelBoosterPressureValue.Image = Resources.booster_off;
                    }
                    else
                    {
                        labelBoosterPressureValue.Image = Resources.booster_yellow;
                    }
                }

                // Same scheme for the back-pressure badge: any of the listed home, leak or nozzle
                // fault flags gives red. Otherwise nozzle temperature and pressure, on and ready,
                // choose green, yellow or off as for the booster.
                if ((m_StatusDataObject.DeviceStatus.cHwErrorMask.Home_WontOpen == true) ||
                         (m_StatusDataObject.DeviceStatus.cHwErrorMask.Home_WontClose == true) ||
                     (m_StatusDataObject.DeviceStatus.cHwErrorMask.LeakSensor == true) ||
                     (m_StatusDataObject.DeviceStatus.cHwErrorMask.Nozzle_Timeout == true) ||
                         (m_StatusDataObject.DeviceStatus.cHwErrorMask.NozzleOverPres == true) ||
                     (m_StatusDataObject.DeviceStatus.cHwErrorMask.NozzleOverTemp == true) ||
                     (m_StatusDataObject.DeviceStatus.cHwErrorMask.NozzlePrtBad == true))
                {
                    labelBackPressureValue.Image = Resources.bpr_red;
                }
                else
                {
                    // Nozzle OK
                    if ((m_StatusDataObject.DeviceStatus.NozzleTempOn == true) && (m_StatusDataObject.DeviceStatus.NozzlePresOn == true))
                    {
                        if ((m_StatusDataObject.DeviceStatus.NozzlePresReady == true) && (m_StatusDataObject.DeviceStatus.NozzleTempReady == true))
                        {
                            labelBackPressureValue.Image = Resources.bpr_green;
                        }
                        else
                        {
                            labelBackPressureValue.Image = Resources.bpr_yellow;
                        }
                    }
                    else if ((m_StatusDataObject.DeviceStatus.NozzleTempOn == false) && (m_StatusDataObject.DeviceStatus.NozzlePresOn == false))
                    {
                        labelBackPressureValue.Image = Resources.bpr_off;
                    }
                    else
                    {
                        labelBackPressureValue.Image = Resources.bpr_yellow;
                    }
                }
                #endregion Handle normal error messages
            }
            #endregion Update device status
        }


        /// <summary>
        /// Applies a configuration: parses the XML, shows the device name, shows the aux pressure
        /// row only when that sensor is fitted, and sizes panelStatus for the diagnostic rows. Only
        /// panelStatus.Height changes here; the control's own Height and the show-list icon are
        /// left as they are.
        /// </summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            PumpConfigDataObject.SetXMLData(ref this.m_ConfigDataObject, xmlConfigSettings);
            labelDeviceName.Text = m_ConfigDataObject.strDeviceName;
            
            // Update panel status contents
            if (m_ConfigDataObject.DeviceConfig.InstalledOptions.AuxPresSensor == true)
            {
                this.labelAuxPressure.Show();
                this.labelAuxPressureValue.Show();
                this.labelAuxPressureUnit.Show();
            }
            else
            {
                this.labelAuxPressure.Hide();
                this.labelAuxPressureValue.Hide();
                this.labelAuxPressureUnit.Hide();
            }

            // Heights from the designer positions: with a mass flow sensor, 374 + 22 = 396 reaches
            // the vol flow row; without one, 311 + 22 = 333 reaches booster speed. With
            // diagnostics off, 201 - 3 = 198 cuts the panel just above the reference pressure row,
            // so only the header area shows.
            if (m_ConfigDataObject.bIsDiagnosticEnabled == true)
            {
                if (m_ConfigDataObject.DeviceConfig.InstalledOptions.MassFlowSensor == true)
                {
                    panelStatus.Height = this.labelVolFlowValue.Top + 22;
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
                    panelStatus.Height = this.labelBoosterSpeedValue.Top + 22;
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
                panelStatus.Height = this.labelReferencePressure.Top - 3;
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


        #region IRCUIStatusControlEvents Members

        /// <summary>
        /// Subscriptions are accepted and discarded, as for LogEntry and RequestResponse, so the
        /// host gets no driver requests from this control.
        /// </summary>
        public event Agilent.RapidControl.Types.DriverRequestEventHandler DriverRequest
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Responses are not used; this control sends commands only through DirectControl and does
        /// not wait for replies.
        /// </summary>
        public void ReturnedRequestResponse(string xmlResponse)
        {
        }


        /// <summary>
        /// The only event here that stores handlers. Handlers receive command ID strings such as
        /// DeviceOnID or InjWash30SecID. Invoking it while no handler is attached throws
        /// NullReferenceException.
        /// </summary>
        public event Agilent.RapidControl.Types.DirectControlEventHandler DirectControl;

        public event Agilent.RapidControl.Types.RequestResponseEventHandler RequestResponse
        {
            add { }
            remove { }
        }

        #endregion IRCUIStatusControlEvents Members

        #endregion IRCUIStatusControl Members


        /// <summary>
        /// Sends the command chosen on MouseEnter, but only when DirectControl has a subscriber and
        /// the current status is neither offline nor running; otherwise the click does nothing.
        /// </summary>
        private void pictureBoxControl_Click(object sender, EventArgs e)
        {
            bool bDeviceReady = ((m_StatusDataObject.DeviceStatus.RunState != DrvRunState.RUNSTATE_OFFLINE) &&
                                    (m_StatusDataObject.DeviceStatus.RunState != DrvRunState.RUNSTATE_RUN));

            if (DirectControl != null)
            {
                if (bDeviceReady)
                {
                    // m_state holds one value, so at most one of these three commands goes out per
                    // click.
                    if (m_state == State.standby)
                    {
                        DirectControl("DeviceStandbyID");
                    }

                    if (m_state == State.on)
                    {
                        DirectControl("DeviceOnID");
                    }

                    if (m_state == State.off)
                    {
                        DirectControl("DeviceForceOffID");
                    }
                }
            }
        }

        /// <summary>
        /// Prepares the click. With the device offline or running it returns early, leaving the
        /// cursor and m_state as MouseLeave last set them. Otherwise it shows a hand cursor and
        /// picks the image, tooltip and command from the status.
        /// </summary>
        private void pictureBoxControl_MouseEnter(object sender, EventArgs e)
        {
            bool bDeviceReady = ((m_StatusDataObject.DeviceStatus.RunState != DrvRunState.RUNSTATE_OFFLINE) &&
                                    (m_StatusDataObject.DeviceStatus.RunState != DrvRunState.RUNSTATE_RUN));
            if (!bDeviceReady)
            {
                return;
            }

            this.Cursor = System.Windows.Forms.Cursors.Hand;

            // An error overrides the device's on/off value, so the click will force the device
            // off.
            if (m_StatusDataObject.DeviceStatus.ErrorState == ERRORSTATE.ERRORSTATE_ERROR)
            {
                toolTip_OnOffControl.SetToolTip(pictureBoxControl, Resources.STR_TurnDeviceOff_FOFF);
                pictureBoxControl.Image = Resources.defaultPic;
                m_state = State.off;
            }
            else
            {
                // OnOffStandby 1 offers force off with the default image, -1 offers turning on,
                // and 0 offers standby. Any other value keeps the previous m_state, image and
                // tooltip. The numbers in State differ from these codes, and this switch is the
                // only link between them.
                switch (m_StatusDataObject.DeviceStatus.OnOffStandby)
                {
                    case 1:
                        pictureBoxControl.Image = Resources.defaultPic;
                        m_state = State.off;
                        toolTip_OnOffControl.SetToolTip(pictureBoxControl, Resources.STR_TurnDeviceOff_FOFF);
                        break;
                    case -1:
                        pictureBoxControl.Image = Resources.onPic;
                        toolTip_OnOffControl.SetToolTip(pictureBoxControl, Resources.STR_TurnDeviceOn);
                        m_state = State.on;
                        break;
                    case 0:
                        toolTip_OnOffControl.SetToolTip(pictureBoxControl, Resources.STR_TurnDeviceOff_Standby);
                        pictureBoxControl.Image = Resources.standbyPic;
                        m_state = State.standby;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Restores the cursor and the default image and resets m_state to off, so a choice from an
        /// earlier hover is not reused.
        /// </summary>
        private void pictureBoxControl_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
            pictureBoxControl.Image = Resources.defaultPic;
            m_state = State.off;
        }


        /// <summary>
        /// Start dialog to control device
        /// </summary>
        private void DisplayPerformControl()
        {
            // Same availability rule as the on/off icon: no dialog while offline or running.
            bool bDeviceReady = ((m_StatusDataObject.DeviceStatus.RunState != DrvRunState.RUNSTATE_OFFLINE) &&
                                    (m_StatusDataObject.DeviceStatus.RunState != DrvRunState.RUNSTATE_RUN));

            if (!bDeviceReady)
            {
                return;
            }

            // Any exception from the dialog or from raising DirectControl ends the whole sequence
            // and is swallowed by the empty catch below, with nothing shown to the user.
            try
            {
                ControlDialog ctrlDialog = new ControlDialog();

                // The dialog starts from the device's current OnOffStandby value.
                ctrlDialog.FillForm(m_StatusDataObject.DeviceStatus.OnOffStandby);

                System.Windows.Forms.DialogResult dResult;

                // The dialog is shown again until Cancel. Each other result sends a power command
                // from DeSerialize (1 on, 0 force off, anything else standby) and a depressurize
                // command when Depressurize() returns true. OK then ends the loop; any other
                // result shows the dialog again.
                while ((dResult = ctrlDialog.ShowDialog()) != DialogResult.Cancel)
                {
                    // When the first call returns something other than 1, DeSerialize runs a
                    // second time for the 0 test.
                    if (ctrlDialog.DeSerialize() == 1)
                    {
                        DirectControl("DeviceOnID");
                    }
                    else if (ctrlDialog.DeSerialize() == 0)
                    {
                        DirectControl("DeviceForceOffID");
                    }
                    else
                    {
                        DirectControl("DeviceStandbyID");
                    }

                    if (ctrlDialog.Depressurize() == true)
                    {
                        DirectControl("DepressurizeID");
                    }

                    if (dResult == DialogResult.OK)
                    {
                        break;
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// The highlight is a separate picture box, one pixel larger on each side, behind the
        /// 22-pixel show-list button (192,2 and 24 px against 193,3 and 22 px).
        /// </summary>
        private void pictureBox_ShowList_MouseEnter(object sender, EventArgs e)
        {
            pictureBox_ListHiLites.Image = Resources.hilite_on;
        }


        private void pictureBox_ShowList_MouseLeave(object sender, EventArgs e)
        {
            pictureBox_ListHiLites.Image = Resources.hilite_off;
        }


        /// <summary>
        /// Toggles between the collapsed header and the expanded list. The test compares with 201 +
        /// 22 = 223, so any height below that, such as the collapsed 198, counts as collapsed.
        /// Expanding picks 396 with diagnostics and a mass flow sensor, 333 with diagnostics alone,
        /// and 245 + 22 = 267 without diagnostics, which shows the rows through CO2 supply
        /// pressure.
        /// </summary>
        private void pictureBox_ShowList_Click(object sender, EventArgs e)
        {
            if (panelStatus.Height < this.labelReferencePressureValue.Top + 22)
            {
                if (m_ConfigDataObject.bIsDiagnosticEnabled == true)
                {
                    if (m_ConfigDataObject.DeviceConfig.InstalledOptions.MassFlowSensor == true)
                    {
                        panelStatus.Height = this.labelVolFlowValue.Top + 22;
                    }
                    else
                    {
                        panelStatus.Height = this.labelBoosterSpeedValue.Top + 22;
                    }
                }
                else
                {
                    panelStatus.Height = this.labelCO2SupplyPressureValue.Top + 22;
                }

                // Unlike SetConfigSettings, this also resizes the control itself to the panel
                // height, and the icon changes to show which way the next click goes.
                this.Height = this.panelStatus.Height;
                this.pictureBox_ShowList.Image = Resources.hide_list;
            }
            else
            {
                panelStatus.Height = this.labelReferencePressure.Top - 3;
                this.Height = this.panelStatus.Height;
                this.pictureBox_ShowList.Image = Resources.add_list;
            }
        }


        private void pictureBoxInjWash30Sec_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }


        private void pictureBoxInjWash30Sec_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }


        /// <summary>
        /// Reached from the context menu. It sends the command without a state or subscriber check
        /// of its own; the menu's Opening handler disables this item when DirectControl has no
        /// subscriber or the device is offline, running or in pre-run.
        /// </summary>
        private void PerformInjectionWash()
        {
            DirectControl("InjWash30SecID");
            timerInjWashRunning.Tag = 0;
            timerInjWashRunning.Enabled = true;
            timerInjWashRunning.Start();
            pictureBoxInjWash30Sec.Image = Resources.inj_wash1;
        }

        /// <summary>
        /// A stricter check than the on/off icon's, because pre-run also blocks the wash. After the
        /// command goes out, the timer starts from tick 0 and the icon shows the first animation
        /// frame.
        /// </summary>
        private void pictureBoxInjWash30Sec_Click(object sender, EventArgs e)
        {
            bool bDeviceReady = m_StatusDataObject.DeviceStatus.RunState != DrvRunState.RUNSTATE_OFFLINE &&
                                m_StatusDataObject.DeviceStatus.RunState != DrvRunState.RUNSTATE_PRERUN &&
                                m_StatusDataObject.DeviceStatus.RunState != DrvRunState.RUNSTATE_RUN;

            if (DirectControl != null)
            {
                if (bDeviceReady)
                {
                    DirectControl("InjWash30SecID");
                    timerInjWashRunning.Tag = 0;
                    timerInjWashRunning.Enabled = true;
                    timerInjWashRunning.Start();
                    pictureBoxInjWash30Sec.Image = Resources.inj_wash1;
                }
            }
        }

        /// <summary>
        /// Sets the wash text on toolTipNotReady, which has the same balloon and delay settings as
        /// toolTipInjWash30 used in the constructor.
        /// </summary>
        private void pictureBoxInjWash30Sec_MouseHover(object sender, EventArgs e)
        {
            toolTipNotReady.SetToolTip(pictureBoxInjWash30Sec, Resources.STR_InjWahToolTip);
        }



        /// <summary>
        /// Runs every 500 ms during a wash. Tag holds the tick count, and Convert.ToInt32 accepts
        /// both the designer's string "0" and the int 0 stored at start. Odd counts show inj_wash1
        /// and even counts inj_wash2. At 60 ticks (60 × 500 ms = 30 s) the timer stops and the idle
        /// image returns.
        /// </summary>
        private void timerInjWashRunning_Tick(object sender, EventArgs e)
        {
            Timer timer = (Timer)sender;
            int tickCount = Convert.ToInt32(timer.Tag);
            //Change picture for 30 Sec  
            tickCount++;
            timer.Tag = tickCount;

            if (tickCount >= 60)
            {
                timer.Enabled = false;
                pictureBoxInjWash30Sec.Image = Resources.inj_wash;
            }
            else
            {
                if (tickCount % 2 == 0)
                {
                    pictureBoxInjWash30Sec.Image = Resources.inj_wash2;
                }
                else
                {
                    pictureBoxInjWash30Sec.Image = Resources.inj_wash1;
                }

                // Re-setting Interval and Enabled keeps the 500 ms period; the count alone decides
                // when the animation ends.
                timer.Interval = 500;
                timer.Enabled = true;
                timer.Start();
            }
        }

        /// <summary>
        /// Asks the host, through the resource interface, to open the method editor with no
        /// arguments; the returned values are not read. Nothing happens when no resource interface
        /// was found.
        /// </summary>
        private void toolStripMenuItem_Settings_Click(object sender, EventArgs e)
        {
            if (m_ApplicationResources != null)
            {
                IRCKeyValueCollection returnValues;
                m_ApplicationResources.ExecuteResourceAction("OpenMethodUI",
                    null, out returnValues);
            }
        }

        private void toolStripMenuItem_Control_Click(object sender, EventArgs e)
        {
            DisplayPerformControl();
        }

        private void toolStripMenuItem_InjWash_Click(object sender, EventArgs e)
        {
            PerformInjectionWash();
        }

        private void toolStripMenuItem_NotReadyInformation_Click(object sender, EventArgs e)
        {
            // ErrorDescription is comma separated, and each comma becomes a line break, so "A,B"
            // shows as two lines.
            System.Windows.Forms.MessageBox.Show(m_StatusDataObject.DeviceStatus.ErrorDescription.Replace(',', '\n'), "Not Ready Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        // whenever the context menu is going to be displayed, enable the control and injection wash items based on 
        // current connection status
        private void contextMenuStrip_PopupMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            toolStripMenuItem_Settings.Enabled = true;

            // The control, wash and not-ready items share one rule. They need a DirectControl
            // subscriber and a device that is neither offline nor running. The wash item is also
            // off in pre-run, as the icon is. Settings is always available.
            bool bDeviceAvailable = (m_StatusDataObject.DeviceStatus.RunState != DrvRunState.RUNSTATE_OFFLINE) &&
                                      (m_StatusDataObject.DeviceStatus.RunState != DrvRunState.RUNSTATE_RUN);
            if ((DirectControl == null) || (!bDeviceAvailable))
            {
                toolStripMenuItem_Control.Enabled = false;
                toolStripMenuItem_InjWash.Enabled = false;
                toolStripMenuItem_NotReadyInformation.Enabled = false;
            }
            else
            {
                toolStripMenuItem_Control.Enabled = true;
                toolStripMenuItem_InjWash.Enabled = (m_StatusDataObject.DeviceStatus.RunState != DrvRunState.RUNSTATE_PRERUN);
                toolStripMenuItem_NotReadyInformation.Enabled = true;
            }
        }

        private void labelEnterSetpoint_MouseEnter(object sender, EventArgs e)
        {
            // Builds a cursor from the Pen3 resource bytes each time the pointer enters a setpoint
            // label, marking it as clickable; MouseLeave restores the default cursor.
            this.Cursor = new Cursor(new MemoryStream(Resources.Pen3));
        }


        private void labelLeaveSetpoint_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }


        // User clicked on setpoint section, bring up the methods ui section
        private void SetpointEdit_Click(object sender, EventArgs e)
        {
            // Same request as the Settings menu item, so clicking the nozzle temperature or
            // back-pressure labels also opens the method editor.
            if (m_ApplicationResources != null)
            {
                IRCKeyValueCollection returnValues;
                m_ApplicationResources.ExecuteResourceAction("OpenMethodUI",
                    null, out returnValues);
            }
        }


        private void labelNotReadyState_MouseHover(object sender, EventArgs e)
        {
            // Refreshes the tooltip with the current error description on every hover, with the
            // same comma-to-line-break split as the Not Ready menu item.
            toolTipNotReady.SetToolTip(labelNotReadyState, m_StatusDataObject.DeviceStatus.ErrorDescription.Replace(',', '\n'));
        }


        private void labelDeviceName_MouseHover(object sender, EventArgs e)
        {
            // Display full name / module form
            string strModuleInformation = string.Format("{0}/{1}", "SFC Fusion A5",
                m_StatusDataObject.DeviceStatus.DeviceSerNum);
            // Replaces the text the constructor registered, so the tooltip shows the serial number
            // from the latest status each time the pointer rests on the name.
            toolTip_ModuleName.SetToolTip(labelDeviceName, strModuleInformation);
        }


        /// <summary>
        /// Called by the host to hand over its access provider. Clearing m_ApplicationResources
        /// first means a null provider, or one without a resources interface, leaves the method
        /// editor actions inactive rather than keeping an old interface.
        /// </summary>
        public void SetInterfaceAccessProvider(IRCInterfaceAccessProvider interfaceAccess)
        {
            this.m_InterfaceAccess = interfaceAccess;
            this.m_ApplicationResources = null;

            if (this.m_InterfaceAccess != null)
            {
                if (this.m_InterfaceAccess is IRCResourcesProvider)
                {
                    (this.m_InterfaceAccess as IRCResourcesProvider).GetResourceInterface(
                        "DefaultResources", out m_ApplicationResources);
                }
            }
        }

        #region Internal items and IRCIFBase Members

        /// <summary>
        /// Command the on/off icon will send: on gives DeviceOnID, off DeviceForceOffID, and
        /// standby DeviceStandbyID.
        /// </summary>
        enum State
        {
            on = 0,
            off = 1,
            standby = 2
        }
        #endregion Internal items and IRCIFBase Members
    }
}
