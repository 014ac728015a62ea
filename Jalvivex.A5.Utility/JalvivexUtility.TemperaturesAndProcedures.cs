/*
 * Holds the form's temperature monitor, its calibration page display and the handlers that launch
 * test and calibration procedures. CreateTempMonitorGraph builds one Traces object over the
 * temperature graph and grid, with each series fed by a delegate that reads a live value from the
 * Jalvivex pump's device status. DoMonitorTemperatures and the clear button then work on that same
 * object. The calibration pages copy sensor presence, dates and range from the pump's status and
 * configuration into labels. Each procedure handler builds a test from the pumps and the current
 * numeric control values, stores it in CurrentRunningTest and starts it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ZedGraph;

using Jalvivex.A5.Objects;
using Jalvivex.A5.Utility.Tests.Calibration.Offset;
using Jalvivex.A5.Utility.Tests.Calibration.Span;
using Jalvivex.A5.Utility.Tests.LoopBack;
using Jalvivex.A5.Utility.Tests.Nozzle;

namespace Jalvivex.A5.Utility
{
    public partial class JalvivexUtility : Form
    {
        /// <summary>
        /// Created by CreateTempMonitorGraph; the update and clear methods dereference it, so that
        /// method must run before either of them.
        /// </summary>
        private Traces tTraces;

        /// <summary>
        /// Opens Chemstation.ini and queries its PCS section for the Agilent pump address of the
        /// selected instrument, when no address has been entered.
        /// </summary>
        private void OpenAndQuerySections()
        {
            // An address already typed in is kept and never overwritten.
            if (edAgilentAddress.Text.Length != 0)
                return;
            // Checks the buttons from instrument 4 downward, so the highest checked one wins; with
            // none of 2–4 checked, instrument 1 is used.
            int inst = rbInstrument4.Checked ? 4 : rbInstrument3.Checked ? 3 : rbInstrument2.Checked ? 2 : 1;
            edAgilentAddress.Text = AgilentPump.GetConnection(inst);
        }

        #region Monitoring Temperatures

        /// <summary>
        /// The &amp;&amp; short-circuits, so DeviceConfig is only read once the pump is enabled;
        /// the CO2 trace needs both that and the installed sensor option.
        /// </summary>
        private bool CO2TempEnabled()
        {
            return JalvivexEnabled() && JalvivexPump.iJalvivex.DeviceConfig.InstalledOptions.CO2TempSensor;
        }

        /// <summary>
        /// These four accessors are the data sources handed to Traces; each returns the current
        /// device status value every time it is called.
        /// </summary>
        private double ChillerTemp()
        { return (JalvivexPump.iJalvivex.DeviceStatus.ChillerTempActual); }
        private double NozzleTemp()
        { return (JalvivexPump.iJalvivex.DeviceStatus.NozzleTempActual); }
        private double AmbientTemp()
        { return (JalvivexPump.iJalvivex.DeviceStatus.AmbientTemp); }
        private double CO2OutletTemp()
        { return (JalvivexPump.iJalvivex.DeviceStatus.CO2OutletTemp); }

        private void CreateTempMonitorGraph(ZedGraphControl zgc)
        {
            float LineWidth = 2.5F;

            // This one delegate gates the chiller, nozzle and ambient traces together; the CO2
            // trace gets its own stricter check.
            Traces.TraceData.Enabled JALVIVEX_ENABLED = new Traces.TraceData.Enabled(JalvivexEnabled);

            // The last argument, 240 * 60 (14400), matches the value DoMonitorTemperatures passes
            // to Update; change both together. Calling this method again replaces the previous
            // Traces object.
            tTraces = new Traces(zgc, dgvTempTable, "Temperature Monitor", "minutes", "deg. C", 240 * 60);

            tTraces.Add("Chiller", Color.Blue, LineWidth, DashStyle.Solid,
                new Traces.TraceData.DataSource(ChillerTemp), JALVIVEX_ENABLED);

            tTraces.Add("Nozzle", Color.Crimson, LineWidth, DashStyle.Dash,
                new Traces.TraceData.DataSource(NozzleTemp), JALVIVEX_ENABLED);

            tTraces.Add("Ambient", Color.DarkGreen, LineWidth, DashStyle.DashDot,
                new Traces.TraceData.DataSource(AmbientTemp), JALVIVEX_ENABLED);

            tTraces.Add("CO2 Outlet", Color.DarkMagenta, LineWidth, DashStyle.Dot,
                new Traces.TraceData.DataSource(CO2OutletTemp),
                new Traces.TraceData.Enabled(CO2TempEnabled));

            // Start is called only after all four series have been added.
            tTraces.Start();
        }

        private void DoMonitorTemperatures()
        {
            // The two spinner values are passed as decimals straight from the controls on each
            // call.
            tTraces.Update(spnTempST.Value, spnTempLT.Value, 240 * 60);
        }

        private void btnClearTemps_Click(object sender, EventArgs e)
        {
            tTraces.Clear();
        }

        private void zedGraphTemp_DoubleClick(object sender, EventArgs e)
        {
            // Undoes one zoom step on the graph's pane.
            zedGraphTemp.ZoomOut(zedGraphTemp.GraphPane);
        }
        #endregion

        #region Calibration pages

        /// <summary>
        /// The pressure calibrations need the external reference sensor; without it the warning
        /// shows.
        /// </summary>
        private void NISTCalibrationPageUpdate()
        {
            // Any nonzero ExtPresPresent value counts as a connected reference sensor.
            bool bExtSensor = JalvivexPump.iJalvivex.DeviceStatus.ExtPresPresent != 0;
            labelNoExtSensor.Visible = !bExtSensor;
        }

        /// <summary>
        /// Shows each pressure sensor's calibration date and the reference pressure range from the
        /// device configuration.
        /// </summary>
        private void RefCalibrationUpdate()
        {
            // Each link of the pump, interface and config chain is checked in turn; if any is
            // null, the labels keep their old text.
            if (JalvivexPump == null)
                return;
            if (JalvivexPump.iJalvivex == null)
                return;
            if (JalvivexPump.iJalvivex.DeviceConfig == null)
                return;

            Config cfg = JalvivexPump.iJalvivex.DeviceConfig;
            // "d" is the short date pattern of the current culture, so the text depends on
            // regional settings.
            labelRefCalSupplyDate.Text = cfg.CO2SupplyPresSensor.CalibDate.ToString("d");
            labelRefCalBoosterDate.Text = cfg.BoosterPresSensor.CalibDate.ToString("d");
            labelRefCalBPRDate.Text = cfg.OutletPresSensor.CalibDate.ToString("d");
            labelRefCalAuxDate.Text = cfg.AuxPresSensor.CalibDate.ToString("d");
            labelRefCalExtRefDate.Text = cfg.ReferencePresSensor.CalibDate.ToString("d");

            // RefRange400 true checks the 1100 button and false checks the 1200 button; the two
            // are not cleared first, so both rely on being one radio group.
            if (cfg.RefRange400)
                radioButtonRefCalRange1100.Checked = true;
            else
                radioButtonRefCalRange1200.Checked = true;
        }
        #endregion

        #region Test and calibration procedures
        // Each procedure becomes the current test and is started; timer1_Tick drives it from then
        // on and the Abort button stops it.

        private void btnBeginLeakTest_Click(object sender, EventArgs e)
        {
            SystemLeakTest test = new SystemLeakTest(AgilentPump, JalvivexPump);
            // Spinner values are decimals and are cast to double for the test properties.
            test.PumpToPres = (double)spnLeakTestPres.Value;
            test.DecayToPres = 50.0;    // the leak test decays to 50 bar (see SystemLeakTest)
            test.bStandAlone = chkStandAloneTest.Checked;
            CurrentRunningTest = test;
            CurrentRunningTest.Start();
        }

        private void btnLoopBack_Click(object sender, EventArgs e)
        {
            LoopBackPresTest test = new LoopBackPresTest(AgilentPump, JalvivexPump);
            test.BoosterPres = (double)spnLoopBackBoosterPres.Value;
            test.BPRPres = (double)spnLoopBackBPRPres.Value;
            test.TotalTimeLimit = (double)nLoopBackDuration.Value;
            test.ReadyDuration = (double)nReadyDuration.Value;
            test.TempEquibLimit = (double)nThermalLimit.Value;
            // The loopback and nozzle tests both draw on the same zedGraphPres control.
            test.PresGraph = zedGraphPres;
            CurrentRunningTest = test;
            CurrentRunningTest.Start();
        }

        private void btnNozzleTest_Click(object sender, EventArgs e)
        {
            NozzleTest test = new NozzleTest(AgilentPump, JalvivexPump);
            // Each of the three steps gets its own booster and BPR pressure pair: low, medium and
            // high.
            test.BoosterPres_Low = (double)nBoosterLow.Value;
            test.BPRPres_Low = (double)nBprLow.Value;
            test.BoosterPres_Med = (double)nBoosterMed.Value;
            test.BPRPres_Med = (double)nBprMed.Value;
            test.BoosterPres_High = (double)nBoosterHigh.Value;
            test.BPRPres_High = (double)nBprHigh.Value;
            test.TotalTimeLimit = (double)nTestDuration.Value;
            test.StepDuration = (double)nStepDuration.Value;
            test.PresGraph = zedGraphPres;
            CurrentRunningTest = test;
            CurrentRunningTest.Start();
        }

        private void cmdAdjChillerTemp_Click(object sender, EventArgs e)
        {
            // The chiller and nozzle adjustments read the same nMeasuredTemp control, so the value
            // must be re-entered for whichever probe was measured.
            NISTCalibrateChillerTemp((double)nMeasuredTemp.Value);
        }

        private void cmdAdjNozzleTemp_Click(object sender, EventArgs e)
        {
            NISTCalibrateBPRTemp((double)nMeasuredTemp.Value);
        }

        private void btnAdjustAllPresOffsets_Click(object sender, EventArgs e)
        {
            ValveOnOffsetTests test = new ValveOnOffsetTests(AgilentPump, JalvivexPump);
            // The offset and span tests share the nStabilityWait and nStabilityLimit controls.
            test.MaxWaitTime = (double)nStabilityWait.Value;
            test.StabilityLimit_bar_per_m = (double)nStabilityLimit.Value;
            CurrentRunningTest = test;
            CurrentRunningTest.Start();
        }

        private void btnAdjustAllPresSpans_Click(object sender, EventArgs e)
        {
            CalibAllPresSpansTest test = new CalibAllPresSpansTest(AgilentPump, JalvivexPump);
            test.PumpToPres = (double)spnPumpToPres.Value;
            test.DecayToPres = (double)spnDecayToPres.Value;
            test.MaxWaitTime = (double)nStabilityWait.Value;
            test.StabilityLimit_bar_per_m = (double)nStabilityLimit.Value;
            CurrentRunningTest = test;
            CurrentRunningTest.Start();
        }

        private void cmdDynamicCalib_Click(object sender, EventArgs e)
        {
            DynamicSpanCalib test = new DynamicSpanCalib(AgilentPump, JalvivexPump);
            test.BoosterPres = (double)nDynamicBooster.Value;
            test.BPRPres = (double)nDynamicNozzle.Value;
            // The decimal-to-int cast truncates toward zero, so 1500.9 becomes 1500.
            test.RpmLimit = (int)numericDynamicCalRpmLimit.Value;
            test.StabilityLimit_bar_per_m = (double)numericUpDownDynamicCalStability.Value;
            CurrentRunningTest = test;
            CurrentRunningTest.Start();
        }

        private void NISTCalibrateChillerTemp(double measuredTemp)
        {
            AdjustChillerTempTest test = new AdjustChillerTempTest(AgilentPump, JalvivexPump);
            test.MeasuredTemp = measuredTemp;
            CurrentRunningTest = test;
            CurrentRunningTest.Start();
        }

        private void NISTCalibrateBPRTemp(double measuredTemp)
        {
            AdjustNozzleTempTest test = new AdjustNozzleTempTest(AgilentPump, JalvivexPump);
            test.MeasuredTemp = measuredTemp;
            CurrentRunningTest = test;
            CurrentRunningTest.Start();
        }

        private void NISTCalibratePressureOffsets(double stabilityPressure, double stabilityTime)
        {
            // Unlike the button-driven tests, this one gets only the Jalvivex pump, with the
            // stability values passed to its constructor.
            CurrentRunningTest = new Tests.Calibration.Offset.NISTCalibratePressureOffsets(JalvivexPump, stabilityPressure, stabilityTime);
            CurrentRunningTest.Start();
        }

        private void NISTCalibratePressureSpans(double stabilityPressure, double stabilityTime, double pumpTo, double decayTo)
        {
            CurrentRunningTest = new Tests.Calibration.Span.NISTCalibratePressureSpans(JalvivexPump, stabilityPressure, stabilityTime, pumpTo, decayTo);
            CurrentRunningTest.Start();
        }

        /// <summary>
        /// When the reference calibration completes, the tab's calibration dates are refreshed.
        /// </summary>
        private void RefCalOffset(double stabilityPressure, double stabilityTime)
        {
            // RefCalibrationUpdate is passed as a delegate rather than called here.
            CurrentRunningTest = new Tests.Calibration.Offset.RefCalOffset(JalvivexPump, stabilityPressure, stabilityTime, RefCalibrationUpdate);
            CurrentRunningTest.Start();
        }

        private void RefCalSpan(double stabilityPressure, double stabilityTime, double pumpTo, double decayTo)
        {
            // Uses the same RefCalibrationUpdate delegate as the offset calibration, so both
            // reference procedures refresh the same labels and range buttons.
            CurrentRunningTest = new Tests.Calibration.Span.RefCalSpan(JalvivexPump, stabilityPressure, stabilityTime, pumpTo, decayTo, RefCalibrationUpdate);
            CurrentRunningTest.Start();
        }
        #endregion
    }
}
