/*
 * Holds the main form's startup, shutdown and tab handlers for a pump utility. It builds the
 * pressure, temperature and diagnostic graphs, reads settings and a security level on load, and
 * runs a periodic tick that monitors the connected pump and advances the current test. Handlers
 * reach the pump driver through JalvivexPump.iJalvivex, send it text or typed commands, and read
 * DeviceStatus and DeviceConfig back. Diagnostic signal data arrives on the driver's thread and is
 * moved onto the UI thread before it is added to three graph curves. CurrentRunningTest is reset
 * to idleTest whenever a test is aborted or the device stops being operational.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Jalvivex.A5.Driver;
using Jalvivex.A5.Driver.Commands;
using Jalvivex.A5.Objects;
using Jalvivex.A5.Utility.Devices;
using Jalvivex.A5.Utility.Tests;
using Microsoft.Win32;
using NLog;
using Timer = System.Timers.Timer;
using Jalvivex.Utilities;

namespace Jalvivex.A5.Utility
{
	public partial class JalvivexUtility : Form
	{
		/// <summary>
		/// One logger is shared by every instance of the form. It records load errors and the
		/// periodic trace records written by tmrLogger_Tick.
		/// </summary>
		private static Logger nlogger = LogManager.GetCurrentClassLogger();

		#region Forms code

		public JalvivexUtility()
		{

			// PressureDefaults is indexed as [TestRange, level 0 low / 1 med / 2 high, column 0
			// booster / 1 BPR]. For example, Peek_LowFlow gives a low booster value of 145 and a
			// low BPR value of 120, which LoadNozzleTestValues copies into the numeric boxes.
			PressureDefaults[(int) TestRange.Peek_LowFlow, 0, 0] = 145;
			PressureDefaults[(int)TestRange.Peek_LowFlow, 0, 1] = 120;
			PressureDefaults[(int)TestRange.Peek_LowFlow, 1, 0] = 230;
			PressureDefaults[(int)TestRange.Peek_LowFlow, 1, 1] = 200;
			PressureDefaults[(int)TestRange.Peek_LowFlow, 2, 0] = 310;
			PressureDefaults[(int)TestRange.Peek_LowFlow, 2, 1] = 275;

			PressureDefaults[(int)TestRange.Peek_HighFlow, 0, 0] = 180;
			PressureDefaults[(int)TestRange.Peek_HighFlow, 0, 1] = 120;
			PressureDefaults[(int)TestRange.Peek_HighFlow, 1, 0] = 270;
			PressureDefaults[(int)TestRange.Peek_HighFlow, 1, 1] = 200;
			PressureDefaults[(int)TestRange.Peek_HighFlow, 2, 0] = 350;
			PressureDefaults[(int)TestRange.Peek_HighFlow, 2, 1] = 275;

			PressureDefaults[(int)TestRange.PeekSil_LowFlow, 0, 0] = 135;
			PressureDefaults[(int)TestRange.PeekSil_LowFlow, 0, 1] = 120;
			PressureDefaults[(int)TestRange.PeekSil_LowFlow, 1, 0] = 220;
			PressureDefaults[(int)TestRange.PeekSil_LowFlow, 1, 1] = 200;
			PressureDefaults[(int)TestRange.PeekSil_LowFlow, 2, 0] = 300;
			PressureDefaults[(int)TestRange.PeekSil_LowFlow, 2, 1] = 275;

			PressureDefaults[(int)TestRange.PeekSil_HighFlow, 0, 0] = 155;
			PressureDefaults[(int)TestRange.PeekSil_HighFlow, 0, 1] = 120;
			PressureDefaults[(int)TestRange.PeekSil_HighFlow, 1, 0] = 240;
			PressureDefaults[(int)TestRange.PeekSil_HighFlow, 1, 1] = 200;
			PressureDefaults[(int)TestRange.PeekSil_HighFlow, 2, 0] = 320;
			PressureDefaults[(int)TestRange.PeekSil_HighFlow, 2, 1] = 275;

			// The table is filled before InitializeComponent runs, and both device objects are
			// created afterwards. Handlers and the tick then assume JalvivexPump is never null.
			InitializeComponent();
			AgilentPump = new AgilentDevice();
			JalvivexPump = new JalvivexDevice();

		}

		/// <summary>
		/// EditConfigSecurity runs before ConfigureTabs, so the tabs are built under the current
		/// security level. Manufacturing and R&amp;D levels then force booster-flow calculation on,
		/// even if the registry setting was 0.
		/// </summary>
		void ConfigureProgram() {
			EditConfigSecurity();
			ConfigureTabs();
			if ((DeviceSecurityLevel == eDeviceSecurityLevel.SecurityManufacturing) || (DeviceSecurityLevel == eDeviceSecurityLevel.SecurityRD))
				bCalcBoosterFlow = true;
		}

		private void Form1_Load(object sender, EventArgs e) {
			// The graphs are created and the idle test is set before any settings are read. This
			// way the timers and tabs have valid objects even if the try block below fails.
			ResetConnectionDialog();
			LoadConnections(1);
			CreateMonitorGraph(zedGraphPres, dgvPresTable);
			CreateTempMonitorGraph(zedGraphTemp);
			CreateDiagGraph(zgDiag);
			SetIdleTest();
			// An exception here is logged and swallowed. Every step after the failing one is
			// skipped, including SetSecurityLevel and ConfigureProgram.
			try {
				// A missing value returns the default 0, and a missing key returns null, which
				// Convert.ToInt32 turns into 0. Either way the flag stays false.
				bCalcBprForce = (0 != Convert.ToInt32(Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\BraveTia Systems\\FusionVeltadex\\Utility", "CalcBprForce", 0)));
				bCalcBoosterFlow = (0 != Convert.ToInt32( Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\BraveTia Systems\\FusionVeltadex\\Utility", "CalcBoosterFlow", 0)));
				bFactoryTabs = RegistryLookup.FusionFactoryFeatures();
				// The security level is set before ConfigureProgram, so the tab layout reflects
				// the factory-features flag.
				SetSecurityLevel("xyzzy", bFactoryTabs);
				ConfigureProgram();
			} catch (Exception F) {
				nlogger.ErrorException("Utility Form1_Load", F);
			}
		}

		/// <summary>
		/// Only the pressure and temperature graph titles get the decoration; the diagnostic graph
		/// keeps its title.
		/// </summary>
		public void DecorateTitles(string decoration) {
			zedGraphPres.GraphPane.Title.Text = "Pressure Monitor - " + decoration;
			zedGraphTemp.GraphPane.Title.Text = "Temperature Monitor  - " + decoration;
		}

		/// <summary>
		/// The signal catcher is switched off only while the device is still operational, but the
		/// handler is always unsubscribed when connected. The test is then aborted and both devices
		/// are disconnected.
		/// </summary>
		private void JalvivexUtility_FormClosing(object sender, FormClosingEventArgs e) {
			if (JalvivexPump.Connected) {
				if (JalvivexPump.iJalvivex.IsOperational())
					JalvivexPump.iJalvivex.ExecuteConfigurationCommand(FusionVELTADEX_5.FCMD_DIAG_SIGNAL_CATCHER_OFF);

				JalvivexPump.iJalvivex.SendSignalData -= iJalvivex_SendSignalData;
			}
			AbortCurrentTest();
			AgilentPump.Disconnect();
			JalvivexPump.Disconnect();
		}

		#endregion
		
		#region Test routines
		/// <summary>
		/// Each tick either runs the monitors and the current test while the pump is operational,
		/// or shows a fault and drops back to the idle test.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e) {
			if (JalvivexPump.Connected && JalvivexPump.iJalvivex.IsOperational()) {
				iCounter++;
				// The first four operational ticks only count. Because the return also skips the
				// status label update at the end, the label keeps its old text until the fifth
				// tick.
				if (iCounter < 5) return;
				
				// The diagnostic signal handler is subscribed once per operational period. The
				// else branch clears DiagSignalsOn, so after a loss of connection the next
				// operational tick subscribes again.
				if (!DiagSignalsOn) {
					JalvivexPump.iJalvivex.ExecuteConfigurationCommand(FusionVELTADEX_5.FCMD_DIAG_SIGNAL_CATCHER_ON);
					JalvivexPump.iJalvivex.SendSignalData += iJalvivex_SendSignalData;
					DiagSignalsOn = true;
				}
				DoMonitorPressures();
				DoMonitorTemperatures();

				// TestTick is called only while the test reports it is running. After it ends, the
				// label keeps showing its final status.
				if (CurrentRunningTest.IsRunning)
					CurrentRunningTest.TestTick();

				StatusPageUpdate();
				NISTCalibrationPageUpdate();

			} else {
				// The red fault display is shown in two cases: connected with the connect box
				// ticked, which shows the driver's short error text, or a driver error flag set,
				// which shows "Not Connected".
				if (JalvivexPump.Connected && chkConnectJalvivex.Checked) {
					lblState.Text = "Fault";
					lblState.BackColor = Color.Red;
					splState.Panel1.BackColor = Color.Red;
					lblError.Text = JalvivexPump.iJalvivex.DeviceStatus.ErrorDescriptionShort;
					lblError.BackColor = Color.Red;
					splDetail.Panel1.BackColor = Color.Red;
					lblDescription.Text = "Device Not Present or Not Connected.  " + JalvivexPump.iJalvivex.DeviceStatus.ErrorDescription;
					lblDescription.BackColor = Color.Red;
					splDetail.Panel2.BackColor = Color.Red;
				} else if ((JalvivexPump.iJalvivex != null) && JalvivexPump.iJalvivex.DeviceStatus.HwErrorMask.DeviceDriverError) {
					lblState.Text = "Fault";
					lblState.BackColor = Color.Red;
					splState.Panel1.BackColor = Color.Red;
					lblError.Text = "Not Connected";
					lblError.BackColor = Color.Red;
					splDetail.Panel1.BackColor = Color.Red;
					lblDescription.Text = "Device Not Present or Not Connected.  " + JalvivexPump.iJalvivex.DeviceStatus.ErrorDescription;
					lblDescription.BackColor = Color.Red;
					splDetail.Panel2.BackColor = Color.Red;
				}
				// Any non-operational tick cancels the running test's reference without calling
				// Abort on it.
				SetIdleTest();
				DiagSignalsOn = false;
			}

			lblStatus.Text = CurrentRunningTest.Test_Status;
			lblStatus.BackColor = CurrentRunningTest.BackColor();
			lblStatus.ForeColor = CurrentRunningTest.TextColor();
		}

		private void btnAbort_Click(object sender, EventArgs e) {
			AbortCurrentTest();
		}

		private void SetIdleTest() {
			CurrentRunningTest = idleTest;
		}


		/// <summary>
		/// Abort is called only on a running test; the form then always falls back to the idle
		/// test.
		/// </summary>
		private void AbortCurrentTest() {
			if (CurrentRunningTest.IsRunning) CurrentRunningTest.Abort();
			SetIdleTest();
		}


		// Editors can be displayed even if the device can not be connected
		private void btnEditMethod_Click(object sender, EventArgs e) {
			// EditMethod's ref result is ignored here.
			bool bDummy1 = false;  // dummy variable
			if (JalvivexPump.iJalvivex != null)
				JalvivexPump.iJalvivex.EditMethod(ref bDummy1);
		}

		private void btnEditConfig_Click(object sender, EventArgs e) {
			bool bCfgChanged = false;

			if (JalvivexPump.iJalvivex != null)
			{
				bCfgChanged = JalvivexPump.iJalvivex.EditConfigDialog();

				// The configuration is written to the device only when the dialog reports a change
				// and the device is operational.
				if (bCfgChanged && JalvivexPump.iJalvivex.IsOperational())
					JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("fcsv"), true);		// save it in FLASH
			}
		}

		private void cmdControl_Click(object sender, EventArgs e) {
			if (JalvivexPump.iJalvivex != null)
				JalvivexPump.iJalvivex.DisplayControlDialog();
		}
		
		private void cmdDecorate_Click(object sender, EventArgs e) {
			DecorateTitles (txtDecoration.Text);
		}

		private void buttonRefCalRange_Click(object sender, EventArgs e) {
			RefSetPresRange(radioButtonRefCalRange1200.Checked);
		}

		private void cmdSetRefPresRange_Click(object sender, EventArgs e) {
			RefSetPresRange(rbRefPres1200.Checked);
		}

		/// <summary>
		/// Sends one of two fixed "rpsr" commands depending on the selected range, then calls
		/// UploadInstConfig.
		/// </summary>
		private void RefSetPresRange(bool is1200)
		{
			if (JalvivexPump.iJalvivex != null)
			{
				JalvivexPump.iJalvivex.SubmitCmds(is1200
				                              	? new[] {"rpsr 751000"}
				                              	: new[] {"rpsr 500000"});
				JalvivexPump.iJalvivex.UploadInstConfig();

			}
		}

		private void tabCalibration_Enter(object sender, EventArgs e)
		{
			if (JalvivexPump == null)
				return;
			if (JalvivexPump.iJalvivex == null)
				return;
			if (JalvivexPump.iJalvivex.DeviceConfig == null)
				return;
			// RefRange400 set selects the 1100 radio button; otherwise 1200 is selected.
			if (JalvivexPump.iJalvivex.DeviceConfig.RefRange400)
				rbRefPres1100.Checked = true;
			else
				rbRefPres1200.Checked = true;
		}

		private void chkOption_Click(object sender, EventArgs e) {
			if (!JalvivexPump.Connected)
				return;

			// Each option checkbox's Tag holds its bit value. Checking it ORs the bit into the
			// current mask and unchecking clears it; for example, Tag 4 on mask 1 gives 5.
			InstalledOptionsMask optionsMask = new InstalledOptionsMask();
			InstalledOptionsCommand instCommand = new InstalledOptionsCommand();

			optionsMask.Mask = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.Mask;

			if (((CheckBox)sender).Checked)
				optionsMask.Mask |= Convert.ToUInt32(((CheckBox)sender).Tag);
			else
				optionsMask.Mask &= ~Convert.ToUInt32(((CheckBox)sender).Tag);

			// Aux pressure control depends on the aux pressure sensor. Clearing the sensor bit
			// also clears the control bit and unchecks and disables its box.
			if (optionsMask.AuxPresSensor)
				chkOptAuxPControl.Enabled = true;
			else {
				chkOptAuxPControl.Enabled = false;
				chkOptAuxPControl.Checked = false;
				optionsMask.AuxPresControl = false;
			}

			// The local DeviceConfig copy is updated first, then the same mask is sent to the
			// device as a logged command, and the tabs are reconfigured.
			JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.Mask = optionsMask.Mask;

			instCommand.InstalledOptions.Mask = optionsMask.Mask;
			JalvivexPump.iJalvivex.SubmitCmd(instCommand, true);

			ConfigureProgram();
		}
		

		private void chkAuxPControl_Click(object sender, EventArgs e) {
			if(JalvivexPump.Connected) {
				chkOption_Click(sender, e);	// first update the option bits.

				// The checkbox is read after chkOption_Click, which may have unchecked it when the
				// sensor bit is off; in that case UseAuxPres is sent as false.
				JalvivexPump.iJalvivex.DeviceConfig.UseAuxPres = chkOptAuxPControl.Checked;

				UseAuxPresCommand command = new UseAuxPresCommand();
				command.UseAuxPres = chkOptAuxPControl.Checked;

				JalvivexPump.iJalvivex.SubmitCmd(command, false); // do not log this transaction in veltadex_log.txt
				ConfigureProgram();
			}
		}

		private void tabJalvivexMfg_Enter(object sender, EventArgs e) {
			if (JalvivexPump == null)
				return;
			if (JalvivexPump.iJalvivex == null)
				return;
			if (JalvivexPump.iJalvivex.DeviceConfig == null)
				return;


			// Copies each installed-option bit into its checkbox every time the tab is entered. If
			// the device or its config is not available, the boxes keep their previous state.
			chkOptInjWash.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.InjWashPump;
			chkOptCO2Temp.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.CO2TempSensor;
			chkOptAuxPres.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.AuxPresSensor;
			chkOptAuxPControl.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.AuxPresControl;
			chkOptBertha.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.Bertha;
			chkOptMassFlowSensor.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.MassFlowSensor;
			ChkOptScreener.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.ExtendedReadyBands;
			chkInvBoosterEnable.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.InvertBoosterEnable;
			chkInvMeterEnable.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.InvertMeterEnable;
			chkExtPSensor.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.ExtPresSensor;
			chkRemoteWashControl.Checked = JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.RemoteWashControl;
		}


		/// <summary>
		/// Adds one row to the version list for the first loaded assembly whose full name contains
		/// assy_name, ignoring case. If none is loaded, the row shows "??" and "missing".
		/// </summary>
		private void ListVersionInfo(string assy_name) {
			Assembly[] myAssemblies = AppDomain.CurrentDomain.GetAssemblies();
			string myAssy = "";
			String assy_version = "??";
			string location = "missing";
			int i = 0;
			for (i = 0; i < myAssemblies.Length; i++) {    // foreach cant get Assembly..CodeBase and cant sort.
				if (myAssemblies[i].ToString().ToLower().Contains(assy_name.ToLower())) {
					myAssy = myAssemblies[i].ToString();

					// Takes the second comma-separated field of the full name and keeps the text
					// after '='. From "Name, Version=x, Culture=..." this yields "x".
					assy_version = myAssy.Split(',')[1].Split('=')[1];

					location = myAssemblies[i].CodeBase;
					break;
				}
			}

			ListViewItem item = new ListViewItem(assy_name);
			item.SubItems.Add(assy_version);
			item.SubItems.Add(location);
			lvVersionInfo.Items.Add(item);
		}

		private void tabAbout_Enter(object sender, EventArgs e) {
			labelSvn.Text = String.Format("{0} @ {1}", "1136", "tags: /A5.03.03");

			// one time panel creation so it caches.
			try
			{
				// The constructed dialog is discarded, and any exception from creating it is
				// ignored.
				new A5.Editors.ControlDialog();
			}
			catch { }

			lvVersionInfo.Items.Clear();
			ListVersionInfo("Jalvivex.A5.Utility");
			ListVersionInfo("Jalvivex.A5.Driver");
			ListVersionInfo("Jalvivex.A5.Editors");
			ListVersionInfo("Jalvivex.A5.Objects");
			ListVersionInfo("Jalvivex.Utilities");
			ListVersionInfo("ZedGraph");
			ListVersionInfo("PridaLio");
			ListVersionInfo("Agilent.Licop");

			// The instrument group is shown only when the device is connected and the ID query
			// returns valid contents. Config size, model revision and board level are visible only
			// at R&D level.
			if (JalvivexPump.Connected) {
				InstrumentIDQuery instrumentID;
				instrumentID = new InstrumentIDQuery();
				JalvivexPump.iJalvivex.SubmitCmd(instrumentID, true);

				if (instrumentID.ValidContents){
					bool IsRD = (DeviceSecurityLevel == eDeviceSecurityLevel.SecurityRD);

					groupBoxInstrumentID.Visible = true;
					labelIDConfigSize.Visible = IsRD;
					labelIDConfigSizeT.Visible = IsRD;

					labelIDConfigSize.Text = Convert.ToString(instrumentID.Guts.ConfigSize);

					string modelCode;

					// Model codes 1, 2 and 3 map to names; any other value shows "unknown".
					switch (instrumentID.Guts.ModelCode)
					{
					// constants from the qxpgm5\VELTADEX_DDCOM_Interface.h
						case 1:
							modelCode = "A5";
						break;
						case 3:
							modelCode = "BOARDTEST";
						break;
						case 2:
							modelCode = "Q5";
						break;
						default:
							modelCode = "unknown";
						break;
					}
					labelIDModelCode.Text = modelCode;

					labelIDModelRevisionT.Visible = IsRD;
					labelIDModelRevision.Visible = IsRD;
					labelIDModelRevision.Text = instrumentID.Guts.ModelRevision.ToString();

					// The modelCode variable is reused for the board level name, with "unknown"
					// for unmapped values.
					switch (instrumentID.Guts.BoardLevel)
					{
						case 2:
							modelCode = "B2";
						break;
						case 3:
							modelCode = "C2";
						break;
						case 99:
							modelCode = "Keil Prototype";
						break;
						case 98:
							modelCode = "Olimex Prototype";
						break;
						default:
							modelCode = "unknown";
						break;
					}
					labelIDBoardLevelT.Visible = IsRD;
					labelIDBoardLevel.Visible = IsRD;
					labelIDBoardLevel.Text = modelCode;

					// The "d" format prints the manufacturing date as a short date in the current
					// culture.
					labelIDMfgDate.Text = instrumentID.Guts.MfgDateStamp.ToString("d");
					labelIDSerialNumber.Text = instrumentID.Guts.SerialNumber;
				}
				else
				{
					groupBoxInstrumentID.Visible = false;
				}
			}
			else
			{
				groupBoxInstrumentID.Visible = false;
			}
		}
		#endregion
		#region utility methods
		private void tmrLogger_Tick(object sender, EventArgs e) {
			DateTime dnow = System.DateTime.Now;

			if (JalvivexPump.Connected) {
				// Writes one comma-separated trace record per tick while connected: a timestamp,
				// seven status values and the selected address.
				nlogger.Trace("qaz, {0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}",
				              string.Format( "{0:MM/dd/yyyy HH:mm:ss}", dnow),
				              JalvivexPump.iJalvivex.DeviceStatus.BoosterRpmSetpt,
				              JalvivexPump.iJalvivex.DeviceStatus.MotorPosSetpt,
				              JalvivexPump.iJalvivex.DeviceStatus.BoosterPres,
				              JalvivexPump.iJalvivex.DeviceStatus.CO2SupplyPressure,
				              JalvivexPump.iJalvivex.DeviceStatus.NozzlePresActual,
				              JalvivexPump.iJalvivex.DeviceStatus.ChillerTempActual,
				              JalvivexPump.iJalvivex.DeviceStatus.NozzleTempActual,
				              (string)cmbJalvivexAddress.SelectedItem);
			}
		}
		#endregion

		#region Diag Test
		/// <summary>
		/// Turns the device's signal catcher on and adds the data handler. Each call adds the
		/// handler once more.
		/// </summary>
		private void SetupSignalCatchers()
		{
			JalvivexPump.iJalvivex.ExecuteConfigurationCommand(FusionVELTADEX_5.FCMD_DIAG_SIGNAL_CATCHER_ON);
			JalvivexPump.iJalvivex.SendSignalData += iJalvivex_SendSignalData;
		}

		// This call is done in the thread of the A5 driver
		void iJalvivex_SendSignalData(short nChem32SigID, Array saXData, Array saYData) {
			// Invoke is synchronous, so the driver thread waits until the UI thread has plotted
			// the data.
			if (zgDiag.InvokeRequired) {
				object[] o = new object[3];
				o[0] = nChem32SigID;
				o[1] = saXData;
				o[2] = saYData;
				zgDiag.Invoke(new SendSignalData_delagate(ProcessSentSignalData), o);
			}
			else {
				ProcessSentSignalData(nChem32SigID, saXData, saYData);
			}
		}

		private void ProcessSentSignalData(short nChem32SigID, Array saXData, Array saYData) {
			if ((nChem32SigID == JalvivexPump.Diag2_SigID) && chkDiag2.Checked) {
				for (int i = 0; i < saXData.Length; i++) {
					// X values are divided by 60000 before plotting on the minutes axis; for
					// example, an X of 120000 plots at 2.0. Points are added only for signal IDs
					// whose checkbox is ticked.
					Diag2Trace.AddPoint(Convert.ToDouble(saXData.GetValue(i)) / 60000.0, Convert.ToDouble(saYData.GetValue(i)));
				}
			}

			if ((nChem32SigID == JalvivexPump.Diag3_SigID) && chkDiag3.Checked) {
				for (int i = 0; i < saXData.Length; i++) {
					Diag3Trace.AddPoint(Convert.ToDouble(saXData.GetValue(i)) / 60000.0, Convert.ToDouble(saYData.GetValue(i)));
				}
			}

			if ((nChem32SigID == JalvivexPump.Diag4_SigID) && chkDiag4.Checked) {
				for (int i = 0; i < saXData.Length; i++) {
					Diag4Trace.AddPoint(Convert.ToDouble(saXData.GetValue(i))/60000.0, Convert.ToDouble(saYData.GetValue(i)));
				}
			}

			// The axes are rescaled and the graph redrawn on every call, even when the signal ID
			// matched no ticked trace.
			zgDiag.AxisChange();
			zgDiag.Refresh();
		}

		private void button5_Click(object sender, EventArgs e) {
			SetupSignalCatchers();
		}

		private void button6_Click(object sender, EventArgs e) {
			JalvivexPump.iJalvivex.ExecuteConfigurationCommand(FusionVELTADEX_5.FCMD_DIAG_SIGNAL_CATCHER_OFF);
			JalvivexPump.iJalvivex.SendSignalData -= iJalvivex_SendSignalData;
		}

		/// <summary>
		/// The leading commas put the value into the second, third or fourth argument of "dbg"; for
		/// example, nDiag3 set to 7 sends "dbg ,,7".
		/// </summary>
		private void nuDiag2_ValueChanged(object sender, EventArgs e) {
			JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(string.Format("dbg ,{0}", nDiag2.Value)), false);
		}

		private void nDiag3_ValueChanged(object sender, EventArgs e) {
			JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(string.Format("dbg ,,{0}", nDiag3.Value)), false);
		}

		private void nDiag4_ValueChanged(object sender, EventArgs e) {
			JalvivexPump.iJalvivex.SubmitCmd(new TextCommand(string.Format("dbg ,,,{0}", nDiag4.Value)), false);
		}

		#region Diag Test

		private void CreateDiagGraph(ZedGraph.ZedGraphControl zgc) {

			ZedGraph.GraphPane GP = zgc.GraphPane;

			zgc.GraphPane.Fill.Color = Color.LightGray;
			zgc.BackColor = Color.LightGray;
			// Set the Chart Fill Type
			GP.Chart.Fill = new ZedGraph.Fill(Color.LightSteelBlue, Color.LightGray, 45.0f);

			GP.Title.Text = "Utility Monitor";
			GP.XAxis.Title.Text = "minutes";
			GP.YAxis.Title.Text = "";

			GP.YAxis.Scale.FontSpec.FontColor = Color.Black;
			GP.YAxis.Title.FontSpec.FontColor = Color.Black;

			GP.YAxis.MajorTic.IsOpposite = false;
			GP.YAxis.MinorTic.IsOpposite = false;

			GP.YAxis.MajorGrid.IsZeroLine = false;
			GP.YAxis.Scale.Align = ZedGraph.AlignP.Inside;

			// Each curve is created over its own point list. cmdClear and the checkbox handlers
			// empty those same lists to clear the traces.
			Diag2Trace = GP.AddCurve("Diag2", nDiag2Pts, Color.Blue, ZedGraph.SymbolType.None);
			Diag3Trace = GP.AddCurve("Diag3", nDiag3Pts, Color.Red, ZedGraph.SymbolType.None);
			Diag4Trace = GP.AddCurve("Diag4", nDiag4Pts, Color.Black, ZedGraph.SymbolType.None);

			zgc.AxisChange();
		}

		private void cmdClear_Click(object sender, EventArgs e) {
			nDiag2Pts.Clear();
			nDiag3Pts.Clear();
			nDiag4Pts.Clear();
		}

		/// <summary>
		/// Unticking a trace discards its collected points, so ticking it again starts from an
		/// empty curve.
		/// </summary>
		private void chkDiag2_CheckedChanged(object sender, EventArgs e) {
			if (!chkDiag2.Checked)
				nDiag2Pts.Clear();
			zgDiag.AxisChange();
		}

		private void chkDiag3_CheckedChanged(object sender, EventArgs e) {
			if (!chkDiag3.Checked)
				nDiag3Pts.Clear();
			zgDiag.AxisChange();
		}

		private void chkDiag4_CheckedChanged(object sender, EventArgs e) {
			if (!chkDiag4.Checked)
				nDiag4Pts.Clear();
			zgDiag.AxisChange();
		}
		#endregion
		#endregion

		private void btnTVON_Click(object sender, EventArgs e) {
			if (JalvivexPump.iJalvivex != null) {
				// Acts as a toggle: the valve is switched off when status reports it on, and
				// otherwise opened with a timed "tvon" command.
				if (JalvivexPump.iJalvivex.DeviceStatus.SupplyValveOn)
					JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("voff"), true);
				else
					JalvivexPump.iJalvivex.SubmitCmd(new TextCommand("tvon 180000"), true);
			}
		}

		/// <summary>
		/// The NIST and reference calibration buttons pass their numeric-box values, converted from
		/// decimal to double, to the calibration routines.
		/// </summary>
		private void buttonNISTCalChiller_Click(object sender, EventArgs e) {
			NISTCalibrateChillerTemp((double) numericUpDownNISTTemp.Value);
		}

		private void buttonNISTCalBPR_Click(object sender, EventArgs e) {
			NISTCalibrateBPRTemp((double) numericUpDownNISTTemp.Value);
		}
		
		private void buttonNISTCalPressureOffsets_Click(object sender, EventArgs e) {
			NISTCalibratePressureOffsets((double) numericUpDownNISTStabPr.Value, (double) numericUpDownNISTStabTime.Value);
		}

		private void buttonNISTCalPresSpans_Click(object sender, EventArgs e) {
			NISTCalibratePressureSpans((double) numericUpDownNISTStabPr.Value, (double) numericUpDownNISTStabTime.Value,
									(double) numericUpDownNISTPumpTo.Value, (double) numericUpDownNISTDecayTo.Value);

		}

		private void buttonRefCalOffset_Click(object sender, EventArgs e) {
			RefCalOffset((double) numericUpDownRefCalStabPressure.Value, (double) numericUpDownRefCalStabTime.Value);
		}

		private void buttonRefCalSpan_Click(object sender, EventArgs e) {
			RefCalSpan((double) numericUpDownRefCalStabPressure.Value, (double) numericUpDownRefCalStabTime.Value,
						(double) numericUpDownRefCalPumpTo.Value, (double) numericUpDownRefCalDecayTo.Value);
		}

		private void tabPageRefCalibration_Enter(object sender, EventArgs e) {
			RefCalibrationUpdate();
		}

		/// <summary>
		/// The values 0 to 3 index the first dimension of PressureDefaults.
		/// </summary>
		private enum TestRange {
			Peek_LowFlow = 0,
			Peek_HighFlow,
			PeekSil_LowFlow,
			PeekSil_HighFlow
		};

		/// <summary>
		/// Levels are ordered from 0 (user) to 4 (R&amp;D). The code compares them only for
		/// equality.
		/// </summary>
		private enum eDeviceSecurityLevel {
			SecurityUser = 0,
			SecurityAdvancedUser,
			SecurityAgilent,
			SecurityManufacturing,
			SecurityRD
		};

		/// <summary>
		/// Fills the three booster boxes from column 0 and the three BPR boxes from column 1 of the
		/// chosen range.
		/// </summary>
		private void LoadNozzleTestValues(TestRange range) {
			nBoosterLow.Value = PressureDefaults[(int) range, 0, 0];
			nBoosterMed.Value = PressureDefaults[(int) range, 1, 0];
			nBoosterHigh.Value = PressureDefaults[(int) range, 2, 0];
			nBprLow.Value = PressureDefaults[(int) range, 0, 1];
			nBprMed.Value = PressureDefaults[(int) range, 1, 1];
			nBprHigh.Value = PressureDefaults[(int) range, 2, 1];

		}

		/// <summary>
		/// The flow checkbox and the material radio button together choose one of four ranges.
		/// chkLowFlow reuses this handler so that both controls reload the values.
		/// </summary>
		private void rbPeek_CheckedChanged(object sender, EventArgs e) {
			if (chkLowFlow.Checked) {
				if (rbPeek.Checked)
					LoadNozzleTestValues(TestRange.Peek_LowFlow);
				else
					LoadNozzleTestValues(TestRange.PeekSil_LowFlow);

			} else {
				if (rbPeek.Checked)
					LoadNozzleTestValues(TestRange.Peek_HighFlow);
				else
					LoadNozzleTestValues(TestRange.PeekSil_HighFlow);
			}
		}

		private void chkLowFlow_CheckedChanged(object sender, EventArgs e) {
			rbPeek_CheckedChanged(sender, e);
		}

		private void zgDiag_DoubleClick(object sender, EventArgs e) {
			zgDiag.ZoomOutAll(zgDiag.GraphPane);
		}

		/// <summary>
		/// The connection list is reloaded every time the drop-down opens.
		/// </summary>
		private void cmbJalvivexAddress_DropDown(object sender, EventArgs e) {
			ReloadJalvivexConnections();
		}

		/// <summary>
		/// Enables the aux control box only while the aux sensor box is checked, matching the mask
		/// rule in chkOption_Click.
		/// </summary>
		private void chkOptAuxPres_CheckedChanged(object sender, EventArgs e)
		{
			chkOptAuxPControl.Enabled = chkOptAuxPres.Checked;
		}

		/// <summary>
		/// Any change to the aux control box goes through the full option-bit and UseAuxPres
		/// update.
		/// </summary>
		private void chkOptAuxPControl_CheckedChanged(object sender, EventArgs e)
		{
			chkAuxPControl_Click(sender, e);
		}
	}
}
