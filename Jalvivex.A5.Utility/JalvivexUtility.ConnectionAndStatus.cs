/*
 * Part of the main form: it connects and disconnects the pump and a second pump, shows device
 * status, plots pressures, sends configuration commands and sets the security level from a
 * password. Most members read the shared JalvivexPump.iJalvivex.DeviceStatus and DeviceConfig
 * objects. StatusPageUpdate calls the label, LED, status-bar and edit-button helpers in turn. The
 * pressure plot is built once by CreateMonitorGraph, which assigns pTraces; DoMonitorPressures and
 * btnClear_Click use pTraces, so they need that call first. Connection checkboxes and password
 * keystrokes end in ConfigureProgram, after the security level or connection state has changed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using ZedGraph;
using Microsoft.Win32;

using NLog;

using Jalvivex.Utilities;

using Jalvivex.A5.Driver;
using Jalvivex.A5.Driver.Commands;
using Jalvivex.A5.Driver.Operations;
using Jalvivex.A5.Objects;

namespace Jalvivex.A5.Utility
{
    public partial class JalvivexUtility : Form
    {
        /// <summary>
        /// Fills the log book tree each time the tab is entered. The Leave handler empties the
        /// tree, so each visit starts from an empty list. LogEntries is read right after SubmitOp
        /// returns, and each entry becomes one top-level node holding its AsString text.
        /// </summary>
        private void tabLogBook_Enter(object sender, EventArgs e)
        {
            if (JalvivexPump.Connected)
            {
                var fromDev = new ReadLogBook();
                JalvivexPump.iJalvivex.SubmitOp(fromDev, true);
                LogEntry[] list = fromDev.LogEntries;
                foreach (LogEntry entry in list)
                {
                    treeLogBook.Nodes.Add(entry.AsString());
                }
            }
        }

        private void tabLogBook_Leave(object sender, EventArgs e)
        {
            // Empties the tree so the next Enter does not add a second copy of the entries.
            treeLogBook.Nodes.Clear();
        }

        private void btnClearLogBook_Click(object sender, EventArgs e)
        {
            if (JalvivexPump.Connected)
            {
                // Sends the raw text command through WriteRead. The tree is then cleared and the
                // Enter handler is rerun, so the tab shows whatever the device returns after the
                // command.
                JalvivexPump.WriteRead("logc");
                treeLogBook.Nodes.Clear();
                tabLogBook_Enter(sender, e);
            }
        }

        /// <summary>
        /// Drives connect and disconnect from the checkbox state. Both paths end in
        /// ConfigureProgram, so the rest of the form is set up again after any change.
        /// </summary>
        private void chkConnectJalvivex_CheckedChanged(object sender, EventArgs e)
        {
            if (chkConnectJalvivex.Checked)
            {
                if (string.IsNullOrEmpty((string)cmbJalvivexAddress.SelectedItem))
                {
                    edJalvivexDevice.Text = "No address";
                    // Changing Checked inside this handler raises CheckedChanged again. That
                    // nested call runs the unchecked branch below before this call goes on.
                    chkConnectJalvivex.Checked = false;
                }
                else
                {
                    edJalvivexDevice.Text = "Connecting..";
                    // OpenAndQuerySections runs before ConnectJalvivex. The serial-number titles
                    // are set only if the connection succeeded.
                    OpenAndQuerySections();
                    ConnectJalvivex();
                    if (JalvivexPump.Connected)
                    {
                        DecorateTitles(JalvivexPump.iJalvivex.DeviceStatus.DeviceSerNum);
                    }
                }
            }
            else
            {
                edJalvivexDevice.Text = "";
                // At the SecurityRD level the current test is set idle; at every other level it is
                // aborted. After that, the pump is disconnected.
                if (DeviceSecurityLevel == eDeviceSecurityLevel.SecurityRD)
                {
                    SetIdleTest();
                }
                else
                {
                    AbortCurrentTest();
                }
                DisconnectJalvivex();
            }
            ConfigureProgram();
        }

        /// <summary>
        /// Sends an options query and copies its installed-options Mask into DeviceConfig. This
        /// replaces the whole option set held on the host side.
        /// </summary>
        private void GetOptionsFromInstrument()
        {
            var op = new InstalledOptionsQuery();
            JalvivexPump.iJalvivex.SubmitCmd(op, true);
            JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.Mask = op.InstalledOptions.Mask;
        }


        /// <summary>
        /// The status text is cleared on both check and uncheck; a connect is tried only when the
        /// box becomes checked.
        /// </summary>
        private void chkConnectAgilent_CheckedChanged(object sender, EventArgs e)
        {
            edAgilentDevice.Text = "";
            if (chkConnectAgilent.Checked)
                ConnectAgilent();
            ConfigureProgram();
        }

        /// <summary>
        /// Both the radio button that turns on and the one that turns off raise this event, so only
        /// the checked sender acts. Its Tag must hold a boxed int, the instrument number passed to
        /// LoadConnections.
        /// </summary>
        private void rbInstrument_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                ResetConnectionDialog();
                LoadConnections((int)((RadioButton)sender).Tag);
            }
        }

        /// <summary>
        /// Clears both device status boxes, reads the instrument count from an INI file at a fixed
        /// path (1 if the key is missing, going by the default argument), sets the radio buttons
        /// and checks the first one.
        /// </summary>
        private void ResetConnectionDialog()
        {
            edJalvivexDevice.Text = "";
            edAgilentDevice.Text = "";
            var chem = new CIniFile("C:/WINDOWS/Chemstation.ini");
            int instruments = chem.IniReadValue("PCS", "Instruments", 1);

            rbInstrument1.Enabled = true;
            rbInstrument2.Enabled = instruments >= 2;
            rbInstrument3.Enabled = instruments >= 3;
            rbInstrument4.Enabled = instruments >= 4;
            rbInstrument1.Checked = true;
            rbInstrument1.Enabled = true;
            rbInstrument2.Enabled = false;
            rbInstrument3.Enabled = false;
            rbInstrument4.Enabled = false;
        }

        /// <summary>
        /// Fills the second pump's address box for the given instrument, then adds every active
        /// port found by the registry lookup to the combo box and selects the first.
        /// </summary>
        private void LoadConnections(int inst_num)
        {
            edAgilentAddress.Text = AgilentPump.GetConnection(inst_num);

            try
            {
                List<string> value = new List<string>();

                RegistryLookup.GetAllActiveA5Ports(out value);
                for (int i = 0; i < value.Count; i++)
                    cmbJalvivexAddress.Items.Add(value[i]);
                // If no ports were found, setting SelectedIndex to 0 throws
                // ArgumentOutOfRangeException. The catch below writes it to the trace output and
                // leaves the combo box with no selection.
                cmbJalvivexAddress.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception*** " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the port list from the registry. While the connect box is checked it returns at
        /// once, so the list and selection behind a live connection stay as they are.
        /// </summary>
        private void ReloadJalvivexConnections()
        {
            if (chkConnectJalvivex.Checked)
                return;
            
            try
            {
                List<string> value = new List<string>();

                RegistryLookup.GetAllActiveA5Ports(out value);
                cmbJalvivexAddress.Items.Clear();
                for (int i = 0; i < value.Count; i++)
                {
                    // The Contains check drops ports the lookup returned more than once. After
                    // Clear no item is selected, so ConnectJalvivex does nothing until the user
                    // picks a port.
                    if (!cmbJalvivexAddress.Items.Contains(value[i]))
                        cmbJalvivexAddress.Items.Add(value[i]);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception*** " + ex.Message);
            }
        }

        private void ConnectAgilent()
        {
            // Connect's return string becomes the status text.
            edAgilentDevice.Text = AgilentPump.Connect(edAgilentAddress.Text);
        }

        private void ConnectJalvivex()
        {
            // With no selected port the connect is skipped, and the status box keeps whatever text
            // the caller set.
            if (cmbJalvivexAddress.SelectedIndex != -1)
            {
                edJalvivexDevice.Text = JalvivexPump.Connect((string)cmbJalvivexAddress.SelectedItem);
            }
        }

        private void DisconnectJalvivex()
        {
            // Disconnects only while connected. The status text is cleared only in that case.
            if (JalvivexPump.Connected)
            {
                JalvivexPump.Disconnect();
                edJalvivexDevice.Text = "";
            }
        }

        /// <summary>
        /// Builds the suffix for the nozzle-position label from the actual motor position. The
        /// full-travel divisor and the force factor depend on the Bertha option. Example: with
        /// Bertha, position 2000 gives 2000*100/4000 = 50.0% and 2000*144*0.0005 = 144.0 lbF.
        /// Without it, 6400 gives 6400*100/12800 = 50.0% and 6400*144*0.00015625 = 144.0 lbF.
        /// </summary>
        private string GenerateBprLabel()
        {
            string BprPercentage;
            if (JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.Bertha)
            {
                BprPercentage = string.Format("   {0:f1}%", JalvivexPump.iJalvivex.DeviceStatus.MotorPosActual * 100.0 / 4000);
                // The force part is added only when bCalcBprForce is set; otherwise only the
                // percentage is shown.
                if (bCalcBprForce)
                    BprPercentage += string.Format("   {0:f1} lbF", JalvivexPump.iJalvivex.DeviceStatus.MotorPosActual * 144 * 0.0005);
            }
            else
            {
                BprPercentage = string.Format("   {0:f1}%", JalvivexPump.iJalvivex.DeviceStatus.MotorPosActual * 100.0 / 12800);
                if (bCalcBprForce)
                    BprPercentage += string.Format("   {0:f1} lbF", JalvivexPump.iJalvivex.DeviceStatus.MotorPosActual * 144 * 0.000156250);
            }
            return BprPercentage;
        }

        /// <summary>
        /// Estimates booster flow from speed setpoint, booster pressure and chiller temperature.
        /// Worked example: rpm 2400, pressure 1, temperature 0 gives flow 3.78, d2 8.1932, h1
        /// 262.02, h2 943.495, Hfactor about 2.3004, bfe about 71.24, result about 68.5. A pressure
        /// of 0 makes Pow return infinity and Log return negative infinity, so the result is
        /// infinity, or NaN when rpm is 0. A negative pressure gives NaN.
        /// </summary>
        public double EstimateBoosterFlow(double BoosterRpm, double BoosterPres, double ChillerTemp)
        {
            double flow = .063 * BoosterRpm * 60 / 2400;  //Rev/Min
            double d2 = 8.1932 * Math.Pow(BoosterPres, -.421);
            double h2 = 943.495 - 5.38 * ChillerTemp;
            double h1 = 125.59 * Math.Log(BoosterPres) + 262.02;
            // Hfactor is halfway between 1 and the ratio h2/h1. A ratio of 3 gives 2, and a ratio
            // of 1 gives 1.
            double Hfactor = 1 + (((h2 / h1) - 1) / 2);
            double bfe = flow * d2 * Hfactor;
            return bfe / 1.04;
        }

        private string GenerateBoosterLabel()
        {
            // Returns an empty string when bCalcBoosterFlow is off, so the booster label then
            // shows only the setpoint.
            string txt = "";
            if (bCalcBoosterFlow)
                txt = string.Format(" {0:f2} c-mL/min", EstimateBoosterFlow(JalvivexPump.iJalvivex.DeviceStatus.BoosterRpmSetpt,
                    JalvivexPump.iJalvivex.DeviceStatus.BoosterPres,
                    JalvivexPump.iJalvivex.DeviceStatus.ChillerTempActual));
            return txt;
        }

        private void ManageTimedValveOn()
        {
            // The timed-valve button is usable only while the device is not on. Its caption offers
            // the opposite of the current supply valve state.
            if (JalvivexPump.iJalvivex != null)
            {
                if (JalvivexPump.iJalvivex.DeviceStatus.DeviceOn)
                    btnTVON.Enabled = false;

                else
                    btnTVON.Enabled = true;

                if (JalvivexPump.iJalvivex.DeviceStatus.SupplyValveOn)
                    btnTVON.Text = "Valve Off";
                else
                    btnTVON.Text = "Valve On";
            }
        }

        /// <summary>
        /// Picks each LED image by state. Index 0 means off, 1 means on but not ready, 2 means
        /// ready (or, for the valve, open), and 3 is used only for the chiller when any of its
        /// three hardware error bits is set. The chiller error check comes first, so an error shows
        /// even when chiller temperature control is off.
        /// </summary>
        private void UpdateStatusLights()
        {
            if (!JalvivexPump.iJalvivex.DeviceStatus.SupplyValveOn)
                ValveLED.Image = imageList1.Images[0];
            else
                ValveLED.Image = imageList1.Images[2];

            if (!JalvivexPump.iJalvivex.DeviceStatus.NozzlePresOn)
                BPRLED.Image = imageList1.Images[0];
            else if (JalvivexPump.iJalvivex.DeviceStatus.NozzlePresReady)
                BPRLED.Image = imageList1.Images[2];
            else
                BPRLED.Image = imageList1.Images[1];

            if (!JalvivexPump.iJalvivex.DeviceStatus.NozzleTempOn)
                NozzleLED.Image = imageList1.Images[0];
            else if (JalvivexPump.iJalvivex.DeviceStatus.NozzleTempReady)
                NozzleLED.Image = imageList1.Images[2];
            else
                NozzleLED.Image = imageList1.Images[1];

            if (JalvivexPump.iJalvivex.DeviceStatus.HwErrorMask.Chiller_OVLD ||
                JalvivexPump.iJalvivex.DeviceStatus.HwErrorMask.ChillerOverTemp ||
                JalvivexPump.iJalvivex.DeviceStatus.HwErrorMask.ChillerPrtBad)
                ChillerLED.Image = imageList1.Images[3];

            else if (!JalvivexPump.iJalvivex.DeviceStatus.ChillerTempOn)
                ChillerLED.Image = imageList1.Images[0];

            else if (JalvivexPump.iJalvivex.DeviceStatus.ChillerTempReady)
                ChillerLED.Image = imageList1.Images[2];

            else
                ChillerLED.Image = imageList1.Images[1];

            
            // The booster counts as off only when pressure control is off and the speed setpoint
            // is 0. A nonzero setpoint alone shows it as ready or not ready.
            if (!JalvivexPump.iJalvivex.DeviceStatus.BoosterPresOn &&
                    JalvivexPump.iJalvivex.DeviceStatus.BoosterRpmSetpt == 0)
                BoosterLED.Image = imageList1.Images[0];

            else if (JalvivexPump.iJalvivex.DeviceStatus.BoosterPresReady)
                BoosterLED.Image = imageList1.Images[2];

            else
                BoosterLED.Image = imageList1.Images[1];
        }

        /// <summary>
        /// Sets the three status-bar panels from the first matching case, in this order: driver
        /// error, hardware mask with error state, hardware mask with warning state, off, standby,
        /// on. If no case matches, the bar keeps its previous look.
        /// </summary>
        private void UpdateDeviceStatusBar()
        {
            if (JalvivexPump.iJalvivex.DeviceStatus.HwErrorMask.DeviceDriverError)
            {
                lblState.Text = "Fault";
                lblState.BackColor = Color.Red;
                splState.Panel1.BackColor = Color.Red;
                lblError.Text = "Not Present";
                lblError.BackColor = Color.Red;
                splDetail.Panel1.BackColor = Color.Red;
                lblDescription.Text = "Not present or not connected";
                lblDescription.BackColor = Color.Red;
                splDetail.Panel2.BackColor = Color.Red;
            }
            else if (JalvivexPump.iJalvivex.DeviceStatus.HwErrorMask.Mask != 0
            && JalvivexPump.iJalvivex.DeviceStatus.ErrorState == ERRORSTATE.ERRORSTATE_ERROR)
            {
                lblState.Text = "Fault";
                lblState.BackColor = Color.Red;
                splState.Panel1.BackColor = Color.Red;
                lblError.Text = "DeviceMask";
                lblError.BackColor = Color.Red;
                splDetail.Panel1.BackColor = Color.Red;
                lblDescription.Text = JalvivexPump.iJalvivex.DeviceStatus.ErrorDescription;
                lblDescription.BackColor = Color.Red;
                splDetail.Panel2.BackColor = Color.Red;
            }
            else if (JalvivexPump.iJalvivex.DeviceStatus.HwErrorMask.Mask != 0
            && JalvivexPump.iJalvivex.DeviceStatus.ErrorState == ERRORSTATE.ERRORSTATE_WARNING)
            {
                lblState.Text = "Device On";
                lblState.BackColor = Color.LightGray;
                splState.Panel1.BackColor = Color.LightGray;
                lblError.Text = "Not Ready";
                lblError.BackColor = Color.Yellow;
                splDetail.Panel1.BackColor = Color.Yellow;
                lblDescription.Text = JalvivexPump.iJalvivex.DeviceStatus.ErrorDescription;
                lblDescription.BackColor = Color.Yellow;
                splDetail.Panel2.BackColor = Color.Yellow;
            }
            else if (JalvivexPump.iJalvivex.DeviceStatus.DeviceOff)
            {
                lblState.Text = "Device Off";
                lblState.BackColor = Color.LightGray;
                splState.Panel1.BackColor = Color.LightGray;
                lblError.Text = "OFF";
                lblError.BackColor = Color.LightGray;
                splDetail.Panel1.BackColor = Color.LightGray;
                lblDescription.Text = "";
                lblDescription.BackColor = Color.LightGray;
                splDetail.Panel2.BackColor = Color.LightGray;
            }
            else if (JalvivexPump.iJalvivex.DeviceStatus.DeviceStandby)
            {
                lblState.Text = "Device Standby";
                lblState.BackColor = Color.LightGray;
                splState.Panel1.BackColor = Color.LightGray;
                lblError.Text = "Standby";
                lblError.BackColor = Color.Yellow;
                splDetail.Panel1.BackColor = Color.Yellow;
                lblDescription.Text = "";
                lblDescription.BackColor = Color.LightGray;
                splDetail.Panel2.BackColor = Color.LightGray;
            }
            else if (JalvivexPump.iJalvivex.DeviceStatus.DeviceOn)
            {
                lblState.Text = "Device On";
                if (JalvivexPump.iJalvivex.DeviceStatus.Ready)
                {
                    lblState.BackColor = Color.LightGray;
                    splState.Panel1.BackColor = Color.LightGray;
                    lblError.Text = "Ready";
                    lblError.BackColor = Color.LightGreen;
                    splDetail.Panel1.BackColor = Color.LightGreen;
                    lblDescription.Text = "";
                    lblDescription.BackColor = Color.LightGray;
                    splDetail.Panel2.BackColor = Color.LightGray;
                }
                else
                {
                    lblState.BackColor = Color.LightGray;
                    splState.Panel1.BackColor = Color.LightGray;
                    lblError.Text = "NotReady ";
                    lblError.BackColor = Color.Yellow;
                    splDetail.Panel1.BackColor = Color.Yellow;
                    lblDescription.BackColor = Color.Yellow;
                    splDetail.Panel2.BackColor = Color.Yellow;
                }
                // In the On case the description is rebuilt from scratch on every call, with one
                // name for each subsystem that is not ready. Example: chiller and BPR not ready
                // gives "ChillerTemp, BprPres,". When all are ready it stays empty.
                lblDescription.Text = "";
                if (!JalvivexPump.iJalvivex.DeviceStatus.ChillerTempReady)
                    lblDescription.Text += "ChillerTemp, ";
                if (!JalvivexPump.iJalvivex.DeviceStatus.NozzleTempReady)
                    lblDescription.Text += "NozzleTemp, ";
                if (!JalvivexPump.iJalvivex.DeviceStatus.BoosterPresReady)
                    lblDescription.Text += "BoosterPres, ";
                if (!JalvivexPump.iJalvivex.DeviceStatus.NozzlePresReady)
                    lblDescription.Text += "BprPres,";
            }
        }

        /// <summary>
        /// Refreshes the status page from DeviceStatus, then runs the other display helpers. The
        /// helpers read DeviceStatus through iJalvivex without a null check, so a device object
        /// must exist when this runs.
        /// </summary>
        private void StatusPageUpdate()
        {
            lblBoosterSpeed.Text = string.Format("{0} st/sec", JalvivexPump.iJalvivex.DeviceStatus.BoosterRpmSetpt);
            lblNozzlePos.Text = string.Format("{0} st", JalvivexPump.iJalvivex.DeviceStatus.MotorPosSetpt);
            lblNozzleTemp.Text = string.Format("{0:f1} %", JalvivexPump.iJalvivex.DeviceStatus.NozzleTempDutyCycle);
            lblChiller.Text = string.Format("{0:f1} %   ({1:f2}Amps)",
                JalvivexPump.iJalvivex.DeviceStatus.ChillerTempDutyCycle,
                JalvivexPump.iJalvivex.DeviceStatus.ChillerCurrent);

            txtBoosterPresAct.Text = string.Format("{0:f1}", JalvivexPump.iJalvivex.DeviceStatus.BoosterPres);
            txtNozzlePresAct.Text = string.Format("{0:f1}", JalvivexPump.iJalvivex.DeviceStatus.NozzlePresActual);
            txtNozzleTempAct.Text = string.Format("{0:f1}", JalvivexPump.iJalvivex.DeviceStatus.NozzleTempActual);
            txtChillerTempAct.Text = string.Format("{0:f1}", JalvivexPump.iJalvivex.DeviceStatus.ChillerTempActual);
            txtAuxPresAct.Text = string.Format("{0:f1}", JalvivexPump.iJalvivex.DeviceStatus.AuxPresActual);
            txtSupplyPresAct.Text = string.Format("{0:f1}", JalvivexPump.iJalvivex.DeviceStatus.CO2SupplyPressure);

            // The suffixes are added after the base texts are set. The axis titles below copy
            // these labels, so they must be built after this point to include the percentage,
            // force and flow text.
            lblNozzlePos.Text += GenerateBprLabel();
            lblBoosterSpeed.Text += GenerateBoosterLabel();

            zedGraphPres.GraphPane.XAxis.Title.Text = "minutes                  Booster  " + lblBoosterSpeed.Text + "    //   Bpr " + lblNozzlePos.Text;
            zedGraphTemp.GraphPane.XAxis.Title.Text = "minutes                  Chiller  " + lblChiller.Text + "    //   Nozzle " + lblNozzleTemp.Text;
            ManageTimedValveOn();
            UpdateStatusLights();
            UpdateDeviceStatusBar();
            // Runs on every status refresh, so the edit-config button follows the device's on or
            // off state at the Manufacturing and vendor levels.
            EditConfigSecurity();
        }

        #region Monitoring Pressures

        /// <summary>
        /// Enabled-callbacks for the traces. Each checks for null before reading Connected, and
        /// RefStdEnabled also needs the external pressure sensor option.
        /// </summary>
        private bool JalvivexEnabled()
        {
            return JalvivexPump != null && JalvivexPump.Connected;
        }

        private bool AgilentEnabled()
        {
            return AgilentPump != null && AgilentPump.Connected;
        }

        private bool RefStdEnabled()
        {
            return JalvivexPump != null && JalvivexPump.Connected && JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.ExtPresSensor;
        }

        /// <summary>
        /// With the aux pressure control option installed, the reference value is the aux actual
        /// pressure, the same value as the Aux trace. Without it, it is the RefPres value, the same
        /// as the Analog trace.
        /// </summary>
        private double RefPres()
        {
            if (!JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.AuxPresControl)
            {
                return JalvivexPump.iJalvivex.DeviceStatus.RefPres;
            }
            else
                return JalvivexPump.iJalvivex.DeviceStatus.AuxPresActual;
        }
        private double BoosterPres() 
        { return (JalvivexPump.iJalvivex.DeviceStatus.BoosterPres); }
        private double NozzlePres() 
        { return (JalvivexPump.iJalvivex.DeviceStatus.NozzlePresActual); }
        private double CO2SupplyPres()
        { return (JalvivexPump.iJalvivex.DeviceStatus.CO2SupplyPressure); }

        /// <summary>
        /// Unlike the other sources, this one asks the second pump for a fresh reading each time it
        /// is called, rather than reading the cached DeviceStatus.
        /// </summary>
        private double AgilentPres()
        { return AgilentPump.ReadAgilentPumpPressure(); }

        private double AuxPres()
        { return (JalvivexPump.iJalvivex.DeviceStatus.AuxPresActual); }

        private double ExtPres()
        { return (JalvivexPump.iJalvivex.DeviceStatus.ExtPressure); }

        private double AnalogPres()
        { return (JalvivexPump.iJalvivex.DeviceStatus.RefPres); }

        /// <summary>
        /// Creates pTraces on the given graph and table and registers eight traces. Each trace
        /// pairs a data-source callback with an enabled callback. The six traces that come from the
        /// pump share one JalvivexEnabled delegate; the second-pump and external-sensor traces have
        /// their own checks. Start is called only after every trace has been added.
        /// </summary>
        private void CreateMonitorGraph(ZedGraphControl zgc, DataGridView table)
        {
            float LineWidth = 2.5F;

            Traces.TraceData.Enabled JALVIVEX_ENABLED = new Traces.TraceData.Enabled(JalvivexEnabled);

            // The same 240 * 60 (14400) value is passed here and to each Update call in
            // DoMonitorPressures.
            pTraces = new Traces(zgc, table, "Pressure Monitor", "minutes", "bar", 240 * 60);

            pTraces.Add( "Bin Pump", Color.Blue, LineWidth, DashStyle.Dash,
                new Traces.TraceData.DataSource( AgilentPres ), 
                new Traces.TraceData.Enabled(AgilentEnabled));

            pTraces.Add( "Reference", Color.Black, LineWidth, DashStyle.Solid,
                new Traces.TraceData.DataSource( RefPres ), 
                JALVIVEX_ENABLED);

            pTraces.Add( "Booster", Color.Crimson, LineWidth, DashStyle.DashDot,
                new Traces.TraceData.DataSource( BoosterPres ), 
                JALVIVEX_ENABLED);

            pTraces.Add( "BPR", Color.DarkGreen, LineWidth, DashStyle.DashDotDot,
                new Traces.TraceData.DataSource( NozzlePres ), 
                JALVIVEX_ENABLED);

            pTraces.Add( "Supply", Color.DarkMagenta, LineWidth, DashStyle.Dot,
                new Traces.TraceData.DataSource( CO2SupplyPres ), 
                JALVIVEX_ENABLED);

            pTraces.Add( "Aux", Color.DarkViolet, LineWidth, DashStyle.DashDot,
                new Traces.TraceData.DataSource( AuxPres ), 
                JALVIVEX_ENABLED);

            pTraces.Add( "Analog", Color.Purple, LineWidth, DashStyle.Dash,
                new Traces.TraceData.DataSource( AnalogPres ), 
                JALVIVEX_ENABLED);

            pTraces.Add( "Ref.Std", Color.OrangeRed, LineWidth, DashStyle.Solid, 
                new Traces.TraceData.DataSource( ExtPres ), 
                new Traces.TraceData.Enabled(RefStdEnabled));

            pTraces.Start();
        }

        private void DoMonitorPressures()
        {
            // Updates the traces with the short-term and long-term span values read from the two
            // spinners.
            pTraces.Update(spnST_Span.Value, spnLT_Span.Value, 240 * 60);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            pTraces.Clear();
        }
        private void zedGraphControl1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking zooms the pressure graph out one step on its main pane.
            zedGraphPres.ZoomOut(zedGraphPres.GraphPane);
        }
        #endregion

        #region Config Page

        /// <summary>
        /// Loads a saved instrument configuration file into the device. Nothing happens with no
        /// device object or while the serial number reads "n/a". The dialog's default file name is
        /// the serial number.
        /// </summary>
        private void LoadConfig_Click(object sender, EventArgs e)
        {
            if (JalvivexPump == null) return;
            if (JalvivexPump.iJalvivex == null) return;
            if (JalvivexPump.iJalvivex.DeviceStatus.DeviceSerNum == "n/a")
                return;
            
            openFileDialog1.FileName = JalvivexPump.iJalvivex.DeviceStatus.DeviceSerNum;
            // iJalvivex is checked again because the device may disconnect while the modal dialog is
            // open.
            if ((openFileDialog1.ShowDialog() == DialogResult.OK) && (JalvivexPump.iJalvivex != null))
            {
                JalvivexPump.iJalvivex.LoadInstConfig(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Mirror of LoadConfig_Click. It uses the same guards, and iJalvivex is checked again
        /// after the modal save dialog closes.
        /// </summary>
        private void SaveConfig_Click(object sender, EventArgs e)
        {
            if (JalvivexPump == null) return;
            if (JalvivexPump.iJalvivex == null) return;
            if (JalvivexPump.iJalvivex.DeviceStatus.DeviceSerNum == "n/a")
                return;
            saveFileDialog1.FileName = JalvivexPump.iJalvivex.DeviceStatus.DeviceSerNum;
            if ((saveFileDialog1.ShowDialog() == DialogResult.OK) && (JalvivexPump.iJalvivex != null))
            {
                JalvivexPump.iJalvivex.SaveInstConfig(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Sends a fixed text command, and only when a device object exists.
        /// </summary>
        private void SaveFactoryConfig_Click(object sender, EventArgs e)
        {
            
            var fcs = new TextCommand("fcsv");
            if (JalvivexPump.iJalvivex != null)
            {
                JalvivexPump.iJalvivex.SubmitCmd(fcs, true);
            }
        }

        /// <summary>
        /// After the fixed text command, UploadInstConfig is called, the same call
        /// cmdReloadInstConfig makes before reading DeviceConfig options.
        /// </summary>
        private void RestoreFactoryConfig_Click(object sender, EventArgs e)
        {
            var frc = new TextCommand("fcrc");
            if (JalvivexPump.iJalvivex != null)
            {
                JalvivexPump.iJalvivex.SubmitCmd(frc, true);
                JalvivexPump.iJalvivex.UploadInstConfig();
            }
        }

        /// <summary>
        /// Sends the typed text as a command and shows its response. The response is read from the
        /// same command object after SubmitCmd returns, and the label is cleared first.
        /// </summary>
        private void cmdSend1_Click(object sender, EventArgs e)
        {
            lblCmd1Response.Text = "";
            var txc = new TextCommand(txtCmd1.Text);
            if (JalvivexPump.iJalvivex != null)
            {
                JalvivexPump.iJalvivex.SubmitCmd(txc, true);
            }
            lblCmd1Response.Text = txc.Response();
        }

        /// <summary>
        /// Same as cmdSend1_Click, for the second command box and its response label.
        /// </summary>
        private void cmdSend2_Click(object sender, EventArgs e)
        {
            lblCmd2Response.Text = "";
            var txc = new TextCommand(txtCmd2.Text);
            if (JalvivexPump.iJalvivex != null)
            {
                JalvivexPump.iJalvivex.SubmitCmd(txc, true);
            }
            lblCmd2Response.Text = txc.Response();
        }

        /// <summary>
        /// Same as cmdSend1_Click, for the third command box and its response label.
        /// </summary>
        private void cmdSend3_Click(object sender, EventArgs e)
        {
            lblCmd3Response.Text = "";
            var txc = new TextCommand(txtCmd3.Text);
            if (JalvivexPump.iJalvivex != null)
            {
                JalvivexPump.iJalvivex.SubmitCmd(txc, true);
            }
            lblCmd3Response.Text = txc.Response();
        }

        /// <summary>
        /// Shared by several buttons: each button's own caption is the command text sent, so
        /// renaming a button changes what it sends.
        /// </summary>
        private void cmdDeviceCommand_Click(object sender, EventArgs e)
        {
            if (JalvivexPump.iJalvivex != null)
            {
                var cmd = new TextCommand(((Button)sender).Text);
                JalvivexPump.iJalvivex.SubmitCmd(cmd, true);
            }
        }

        private void cmdCalibOverride_Click(object sender, EventArgs e)
        {
            if (JalvivexPump.iJalvivex != null)
            {
                // Sends a fixed command with six zero arguments.
                JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("clim 0,0,0,0,0,0"), true);
            }
        }

        /// <summary>
        /// Reloads the configuration from the device, then sets each option checkbox from its
        /// DeviceConfig flag. ChkOptScreener shows ExtendedReadyBands.
        /// </summary>
        private void cmdReloadInstConfig_Click(object sender, EventArgs e)
        {
            if (JalvivexPump.iJalvivex == null) return;

            JalvivexPump.iJalvivex.UploadInstConfig();
            chkOptInjWash.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.InjWashPump;
            chkOptCO2Temp.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.CO2TempSensor;
            chkOptAuxPres.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.AuxPresSensor;
            chkOptAuxPControl.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.AuxPresControl;
            chkOptBertha.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.Bertha;
            chkOptMassFlowSensor.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.MassFlowSensor;
            ChkOptScreener.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.ExtendedReadyBands;
            chkRemoteWashControl.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.RemoteWashControl;
            cbInvertBoosterDirection.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.InvertBoosterDirection;
        }
        #endregion

        #region Security

        /// <summary>
        /// KeyPress runs before the TextBox takes the key, so the level is checked against the
        /// current text plus the pending character. Backspace and escape first change the box's
        /// text here, and then the rest of the method runs the same way.
        /// </summary>
        private void edtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            char k = e.KeyChar;
            if (!Char.IsLetter(k) && Char.IsControl(k))
            {
                if (e.KeyChar.Equals('\b'))
                {
                    if (edtPassword.Text.Length >= 1)
                        edtPassword.Text = edtPassword.Text.Remove(edtPassword.Text.Length - 1);  // backspace
                }
                if (e.KeyChar == '\x1B')
                {
                    edtPassword.Text = "";  // esc

                }
            }

            SetSecurityLevel(edtPassword.Text + k, false);
            ConfigureProgram();
        }

        /// <summary>
        /// When bRegSaysOk is true, the top level is set at once and the password box is filled in,
        /// without checking pass. Otherwise pass is matched without regard to case, two different
        /// words give the advanced-user level, and any other text gives the lowest level,
        /// SecurityUser.
        /// </summary>
        private void SetSecurityLevel(string pass, bool bRegSaysOk)
        {
            if (bRegSaysOk)
            {
                edtPassword.Text = "epsilon";
                DeviceSecurityLevel = eDeviceSecurityLevel.SecurityRD;
                return;
            }
            switch (pass.ToLower())
            {
                case "epsilon":
                    DeviceSecurityLevel = eDeviceSecurityLevel.SecurityRD;
                    break;
                case "gamma":
                    DeviceSecurityLevel = eDeviceSecurityLevel.SecurityManufacturing;
                    break;
                case "lscade":
                    DeviceSecurityLevel = eDeviceSecurityLevel.SecurityAgilent;
                    break;
                case "jalvivex":
                case "plover":
                    DeviceSecurityLevel = eDeviceSecurityLevel.SecurityAdvancedUser;
                    break;
                default:
                    DeviceSecurityLevel = eDeviceSecurityLevel.SecurityUser;
                    break;
            }
        }

        
        /// <summary>
        /// Shows or hides a tab page and does nothing if it is already in that state. Add appends
        /// at the end, so the order of calls in ConfigureTabs sets where re-shown tabs appear.
        /// </summary>
        private void EnableTabPage (TabPage page, bool bEnable)
        {
            if (bEnable) 
            {
                if (!TabControl.TabPages.Contains(page))
                    TabControl.TabPages.Add(page);
            }
            else
            {
                if (TabControl.TabPages.Contains(page))
                    TabControl.TabPages.Remove(page);
            }
        }

        /// <summary>
        /// Shows or hides the restricted tabs for the current level. A level with no case leaves
        /// the tabs as they are. bForceClosedLoop needs both aux pressure options, and it is false
        /// when no device object exists.
        /// </summary>
        private void ConfigureTabs()
        {
            bool bForceClosedLoop = false;
            if (JalvivexPump.iJalvivex != null)
            {
                bForceClosedLoop = (JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.AuxPresControl &&
                                    JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.AuxPresSensor);
            }

            switch (DeviceSecurityLevel)
            {
                default: return;
                case eDeviceSecurityLevel.SecurityRD:
                    {
                        
                        EnableTabPage(tabJalvivexMfg, true);
                        EnableTabPage(tabCalibration, true);
                        EnableTabPage(tabPageRefCalibration, true);
                        EnableTabPage(tabPageNISTCalibration, true);
                        EnableTabPage(tabDiagMonitor, true);
                        break;
                    }
                case eDeviceSecurityLevel.SecurityManufacturing:
                    {
                        
                        EnableTabPage(tabCalibration, false);
                        EnableTabPage(tabDiagMonitor, false);
                        EnableTabPage(tabJalvivexMfg, true);
                        EnableTabPage(tabPageNISTCalibration, true);
                        EnableTabPage(tabPageRefCalibration, true);
                        break;
                    }
                case eDeviceSecurityLevel.SecurityAgilent:
                    {
                        
                        EnableTabPage(tabCalibration, true);
                        EnableTabPage(tabDiagMonitor, false);
                        EnableTabPage(tabJalvivexMfg, true);
                        EnableTabPage(tabPageNISTCalibration, false);
                        EnableTabPage(tabPageRefCalibration, false);
                        break;
                    }
                case eDeviceSecurityLevel.SecurityAdvancedUser:
                    {
                        EnableTabPage(tabJalvivexMfg, false);
                        EnableTabPage(tabPageNISTCalibration, false);
                        EnableTabPage(tabDiagMonitor, false);
                        // For advanced users, exactly one of the two calibration tabs is shown:
                        // the reference calibration tab when both aux options are installed, the
                        // plain one otherwise.
                        EnableTabPage(tabCalibration, !bForceClosedLoop);
                        EnableTabPage(tabPageRefCalibration, bForceClosedLoop);
                        break;
                    }
                case eDeviceSecurityLevel.SecurityUser:
                    {
                        EnableTabPage(tabJalvivexMfg, false);
                        EnableTabPage(tabPageNISTCalibration, false);
                        EnableTabPage(tabDiagMonitor, false);
                        EnableTabPage(tabCalibration, false);
                        EnableTabPage(tabPageRefCalibration, false);
                        break;
                    }
            }
        }
        
        /// <summary>
        /// Sets the edit-config button by level. RD always allows it. Manufacturing and the vendor
        /// level allow it only when connected with the device off. User never allows it. Advanced
        /// user and unknown levels leave the button as it is.
        /// </summary>
        private void EditConfigSecurity()
        {
            // Connected is tested first, so DeviceStatus is not read through iJalvivex while
            // disconnected.
            bool bDeviceIdle = JalvivexPump.Connected && JalvivexPump.iJalvivex.DeviceStatus.DeviceOff;
            switch (DeviceSecurityLevel)
            {
                default:
                    break;

                case eDeviceSecurityLevel.SecurityRD:
                    btnEditConfig.Enabled = true;
                    break;

                case eDeviceSecurityLevel.SecurityManufacturing:
                    btnEditConfig.Enabled = bDeviceIdle;
                    break;

                case eDeviceSecurityLevel.SecurityAgilent:
                    btnEditConfig.Enabled = bDeviceIdle;
                    break;
                case eDeviceSecurityLevel.SecurityUser:
                    btnEditConfig.Enabled = false;
                    break;
                case eDeviceSecurityLevel.SecurityAdvancedUser:
                    break;
            }
        }
        #endregion

    }
}
