/*
 * Drives the PriviRex plug-in's interface objects and panels the way its RapidControl host would,
 * exchanging configuration, method and status as XML strings. DefaultConfig takes the plug-in's
 * own default configuration, and StatusXml wraps a Status in the status data object's XML. Small
 * host classes implement the SDK interfaces the plug-in calls back into: a connection, a boolean
 * driver answer, and a resource provider that records which actions were requested. Configuration
 * is always set before method or status. UI work runs inside OnSta. The status test reads a driver
 * from A5Fixture, and the direct control test answers each ControlDialog through
 * A5Fixture.WithDialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.InterfaceAccess;
using Agilent.RapidControl.KeyValueInterfaces;
using Agilent.RapidControl.ProcessInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Jalvivex.A5.Driver.Commands;
using Jalvivex.A5.Objects;
using PriviRex;
using Xunit;

using static Jalvivex.Tests.Ui;

namespace Jalvivex.Tests
{
    /// <summary>
    /// Every job the PriviRex plug-in offers its RapidControl host, driven as the host does
    /// (stubs/RapidControlHost): config before method and status, WinForms on an STA thread, the
    /// status from a driver connected to the A5 stand-in.
    /// </summary>
    public class PriviRexJobsTests
    {
        /// <summary>
        /// Takes the default from a fresh ConfigIF, so every test starts from the XML the plug-in
        /// itself produces.
        /// </summary>
        private static string DefaultConfig()
        {
            new ConfigIF().GetDefaultConfigSettings(out string xml);
            return xml;
        }

        private static string StatusXml(Status status)
        {
            // Only DeviceStatus is set on the data object; the XML is what a panel's
            // SetDeviceStatus receives.
            PumpStatusDataObject.GetXMLData(new PumpStatusDataObject { DeviceStatus = status }, out string xml);
            return xml;
        }

        // The host's side of the SDK's objects.
        private class HostConnection : IRCConnectionInfo
        {
            public string Address { get; set; }
            public string SubAddress { get; set; }
            public string Type { get; set; }
            public string Details { get; set; }
            public bool SharedPort { get; set; }
        }

        /// <summary>
        /// The host's answer to a GenericIF driver request; the generic test marks each one a
        /// success with the value true.
        /// </summary>
        private class HostAnswer : IRCDriverRequestBoolean
        {
            public string Identifier { get; set; }
            public EDriverRequestReturnValue ReturnValue { get; set; }
            public bool RequestValue { get; set; }
        }

        /// <summary>
        /// Hands itself back for any resource identifier, so every resource action the plug-in
        /// starts lands in ExecuteResourceAction.
        /// </summary>
        private class HostResources : IRCInterfaceAccessProvider, IRCResourcesProvider, IRCResources
        {
            public readonly List<string> Actions = new List<string>();
            public void GetResourceInterface(string identifier, out IRCResources resources) { resources = this; }
            public IRCResourceResult ExecuteResourceAction(string actionId, IRCKeyValueCollection parameters, out IRCKeyValueCollection returnValues)
            {
                // Only the action id is recorded; the null results are never read by the test.
                Actions.Add(actionId);
                returnValues = null;
                return null;
            }
        }

        [Fact]
        public void Configuration_UserEditsTheDefault_ConfigAndChosenPortReachConfigIF()
        {
            OnSta(() =>
            {
                ConfigIF config = new ConfigIF();
                using (SoftConfigUI soft = new SoftConfigUI())
                {
                    // The UI starts from the default configuration, and only the installed options
                    // mask is changed from it.
                    soft.SetConfigSettings(DefaultConfig());
                    Find<NumericUpDown>(soft, "InstalledOptions.Mask").Value = 5;   // + aux pressure sensor
                    soft.SetConnectionInfo(new HostConnection { Address = "/tmp/a5-chosen", Type = "RS232" });
                    // The settings are validated before they are read back, in the order the host
                    // uses.
                    Assert.True(soft.ValidateConfigSettings());
                    soft.GetConfigSettings(out string xml);
                    soft.GetConnectionInfo(out IRCConnectionInfo fromUI);
                    Assert.Equal("/tmp/a5-chosen", fromUI.Address);
                    // ConfigIF receives only the XML and never the connection object, so the port
                    // asserted below must have travelled inside the configuration XML.
                    config.SetConfigSettings(xml);
                }

                config.GetConnectionInfo(out IRCConnectionInfo connection);
                config.GetConfigOptions(out var options);
                config.GetAuxTraceInfo(3, out IRCAuxTraceInfo aux);
                config.GetMonitorTraceInfo(3, out IRCMonitorTraceInfo monitor);
                Assert.Equal("/tmp/a5-chosen", connection.Address);
                Assert.Equal("RS232", connection.Type);
                Assert.Equal("SFC Fusion A5", options.ModuleID);
                // With the mask at 5, ConfigIF reports 3 aux traces, one of them named Aux
                // Pressure.
                Assert.Equal(3, config.GetTotalNumberOfAuxTraces());
                Assert.Equal(3, config.GetTotalNumberOfMonitorTraces());
                Assert.Contains("Aux Pressure", aux.TraceName);
                Assert.Equal("C", monitor.DetectorPositionID);
            });
        }

        [Fact]
        public void Method_UserEditsTheDefault_ProcessIFAuditsFormatsAndTimesIt()
        {
            OnSta(() =>
            {
                string xmlConfig = DefaultConfig();
                ProcessIF process = new ProcessIF();
                // The process object gets the configuration before any method, in the order the
                // host uses.
                process.SetConfigSettings(xmlConfig);
                // The default method is kept as the old side of the audit trail.
                process.GetDefaultMethodSettings(out string xmlOld);
                string xmlNew;
                using (MethodUI method = new MethodUI())
                {
                    // MethodUI also needs the configuration before it takes the method settings.
                    method.SetConfigSettings(xmlConfig);
                    method.SetMethodSettings(xmlOld);
                    Find<NumericUpDown>(method, "NozzlePres").Value = 150;
                    Find<NumericUpDown>(method, "StopTime").Value = 5;
                    Assert.True(method.ValidateMethodSettings());
                    method.GetMethodSettings(out xmlNew);
                }

                // The trail compares old and new XML; the default nozzle pressure of 100 becomes
                // 150.
                string trail = process.GetMethodSettingsAuditTrail(xmlOld, xmlNew);
                process.SetMethodSettings(xmlNew);
                // Method formatting is reached through its own SDK interface, so the process
                // object is cast to it.
                string printed = ((IRCProcessIFFormatMethodSettings)process).FormatMethodSettings();
                // StopTime 5 gives 300 seconds, so the runtime is the stop time times 60.
                process.GetDeviceRuntime(out double seconds, out string group);
                process.GetAuxTraceRunInfo(1, out IRCAuxTraceRunInfo run);

                Assert.Contains("changed from 100 b to 150 b", trail);
                // The consistency check is reported as not implemented, not as passed or failed.
                Assert.Equal(EConsistentMethod.notImplemented, process.IsConsistentMethod(xmlNew, out string inconsistencies));
                Assert.True(process.ValidateEntireMethod());
                Assert.Contains("150 bar", printed);
                Assert.Equal(300, seconds);
                Assert.Equal(300, run.RunTime);
            });
        }

        [Fact]
        public void Status_BothPanelsShowTheA5StandInsStateAndReadingsAsTheyChange()
        {
            using (A5Fixture a5 = new A5Fixture())
            {
                OnSta(() =>
                {
                    using (StatusUI status = new StatusUI())
                    using (StatusUI_2 status2 = new StatusUI_2())
                    {
                        status.SetConfigSettings(DefaultConfig());
                        status2.SetConfigSettings(DefaultConfig());
                        // What the host feeds both panels once a second; returns what it fed.
                        Func<Status> feed = () =>
                        {
                            // The XML is built once and handed to both panels, so they always show
                            // the same reading.
                            string xml = StatusXml(a5.Driver.DeviceStatus);
                            status.SetDeviceStatus(xml);
                            status2.SetDeviceStatus(xml);
                            // Parsing the same XML back returns exactly what the panels were
                            // given, not a later driver reading that may have moved on.
                            PumpStatusDataObject fed = new PumpStatusDataObject();
                            PumpStatusDataObject.SetXMLData(ref fed, xml);
                            return fed.DeviceStatus;
                        };
                        feed();
                        // The run state before the device is switched on, compared once the
                        // pressure has risen.
                        string stateBefore = Find<Label>(status2, "labelRunState").Text;

                        Assert.True(a5.Driver.SubmitCmd(new DeviceOn(), true));
                        Status shown = null;
                        // Each poll feeds both panels, so when the nozzle pressure passes 50
                        // within the limit given to Until, the labels hold the values in shown.
                        Assert.True(A5Fixture.Until(() => (shown = feed()).NozzlePresActual > 50, 20000));

                        // The first panel shows pressure to one decimal with the bar unit, the
                        // second without a unit, and the temperature has no decimals.
                        Assert.Equal(string.Format("{0:f1} bar", shown.NozzlePresActual), Find<Label>(status, "labelBackPressureValue").Text);
                        Assert.Equal(string.Format("{0:f1}", shown.NozzlePresActual), Find<Label>(status2, "labelBackPressureValue").Text);
                        Assert.Equal(string.Format("{0:f0}", shown.NozzleTempActual), Find<Label>(status, "labelNozzleTemperatureValue").Text);
                        Assert.NotEqual(stateBefore, Find<Label>(status2, "labelRunState").Text);
                    }
                });
            }
        }

        [Fact]
        public void DirectControl_StatusMenuSendsControlDialogChoicesAndWash_MethodGoesToTheHost()
        {
            List<string> sent = new List<string>();
            HostResources host = new HostResources();
            // The body runs the menu clicks while the second delegate answers each ControlDialog
            // as it appears, with showing counting the appearances.
            A5Fixture.WithDialog<Jalvivex.A5.Editors.ControlDialog, bool>(() =>
            {
                using (Form window = new Form())
                using (StatusUI status = new StatusUI())
                {
                    // The panel is put on a shown window so its context menu has a visible owner
                    // to open against.
                    window.Controls.Add(status);
                    window.Show();
                    // The provider must be set before the Settings item is clicked, since that
                    // item goes to the host's resources.
                    status.SetInterfaceAccessProvider(host);
                    status.DirectControl += id => sent.Add(id);
                    status.SetConfigSettings(DefaultConfig());
                    // The first menu openings happen in standby, where the wash item is expected
                    // to be enabled.
                    status.SetDeviceStatus(StatusXml(new Status { RunState = DrvRunState.RUNSTATE_STANDBY, OnOffStandby = -1 }));

                    // The panel is searched recursively by name, and its context menu is the one
                    // under test.
                    Control owner = status.Controls.Find("panelMenuSelector", true)[0];
                    ContextMenuStrip menu = owner.ContextMenuStrip;
                    foreach (string item in new[] { "toolStripMenuItem_Control", "toolStripMenuItem_Control", "toolStripMenuItem_Control",
                                                     "toolStripMenuItem_InjWash", "toolStripMenuItem_Settings" })
                    {
                        menu.Show(owner, new Point(5, 5));   // Opening enables the items
                        menu.Close();
                        // Three Control clicks open the dialog three times; then the wash item
                        // sends its id, and Settings asks the host to open the method UI.
                        menu.Items[item].PerformClick();
                    }

                    // As the wash icon, the menu offers no wash in pre-run.
                    status.SetDeviceStatus(StatusXml(new Status { RunState = DrvRunState.RUNSTATE_PRERUN, OnOffStandby = 1 }));
                    menu.Show(owner, new Point(5, 5));
                    menu.Close();
                    Assert.False(menu.Items["toolStripMenuItem_InjWash"].Enabled);
                }
                // The value only satisfies the bool result type of WithDialog.
                return true;
            }, (dialog, showing) =>
            {
                // The first showing picks on, the second standby and the third off.
                A5Fixture.Find<RadioButton>(dialog, showing == 1 ? "rbOn" : showing == 2 ? "rbStandby" : "rbOff").PerformClick();
                // Only the third showing ticks depressurize, so off with depressurize sends two
                // ids.
                A5Fixture.Find<CheckBox>(dialog, "chkDepressurize").Checked = showing == 3;
                A5Fixture.Click(dialog, "btnOK");
            });

            // Off with depressurize yields DeviceForceOffID followed by DepressurizeID.
            Assert.Equal(new[] { "DeviceOnID", "DeviceStandbyID", "DeviceForceOffID", "DepressurizeID", "InjWash30SecID" }, sent);
            // Settings goes through the host's resources rather than DirectControl, so it appears
            // here and not in sent.
            Assert.Equal(new[] { "OpenMethodUI" }, host.Actions);
        }

        [Fact]
        public void GenericItems_EachActionRaisesItsId_ControlItemShowsThePluginsControlPane()
        {
            OnSta(() =>
            {
                GenericIF generic = new GenericIF();
                // The host answers only the first requested id, always with success and true.
                generic.DriverRequest += (string[] ids, ref IRCDriverRequest[] requests) =>
                    requests = new IRCDriverRequest[] { new HostAnswer { Identifier = ids[0], ReturnValue = EDriverRequestReturnValue.Success, RequestValue = true } };
                List<string> sent = new List<string>();
                generic.DirectControl += id => sent.Add(id);
                generic.SetConfigSettings(DefaultConfig());

                // Two calls must return the same ids in the same order, as the host may ask for
                // the items more than once.
                generic.GetAllItems(out IRCGenericItemBase[] first);
                generic.GetAllItems(out IRCGenericItemBase[] items);
                Assert.Equal(first.Select(i => i.ID), items.Select(i => i.ID));
                // Every action item is executed; only the three ids below are sent, in this order.
                foreach (IRCGenericItemAction action in items.OfType<IRCGenericItemAction>())
                    action.Execute();
                Assert.Equal(new[] { "TogggleDeviceOnOffID", "ResetCommandID", "InjWash30SecID" }, sent);

                generic.GetItem("ControlID", out IRCGenericItemBase control);
                generic.GetItem("ResetCommandID", out IRCGenericItemBase reset);
                // An unknown id yields null, not an exception.
                generic.GetItem("NoSuchID", out IRCGenericItemBase unknown);
                Assert.IsAssignableFrom<IRCGenericItemUI>(control);
                Assert.IsAssignableFrom<IRCGenericItemAction>(reset);
                Assert.Null(unknown);

                // The host hands the status to every item that takes it; the control item follows it.
                ((IRCGenericItemUI)control).Changed += () => { };
                foreach (IRCGenericItemStatus item in items.OfType<IRCGenericItemStatus>())
                    item.SetDeviceStatus(StatusXml(new Status { RunState = DrvRunState.RUNSTATE_STANDBY, OnOffStandby = -1 }));
                // Standby with OnOffStandby -1 disables the control item; idle with 1 enables it.
                Assert.False(control.Enabled);
                foreach (IRCGenericItemStatus item in items.OfType<IRCGenericItemStatus>())
                    item.SetDeviceStatus(StatusXml(new Status { RunState = DrvRunState.RUNSTATE_IDLE, OnOffStandby = 1 }));
                Assert.True(control.Enabled);

                using (Form details = new Form())
                {
                    // The pane comes from the item itself and is shown in its own window, as a
                    // host would show it.
                    Control pane = (Control)((IRCGenericItemUI)control).CreateControl();
                    details.Controls.Add(pane);
                    details.Show();
                    Assert.IsType<PriviRex.ControlUserControl>(pane);
                    // rbOn is checked because the last status fed to the items was on.
                    Assert.True(Find<RadioButton>(pane, "rbOn").Checked);
                }
            });
        }

        [Fact]
        public void Resources_AnswerFromTheCurrentXml_FollowConfigAndRuntime()
        {
            // No UI is used, so this test runs without OnSta.
            ProcessIF process = new ProcessIF();
            process.GetResourceInterface("config", out IRCResources config);
            process.GetResourceInterface("method", out IRCResources method);
            // Only ComPort differs from a new configuration object, so the port answer can come
            // only from this XML.
            PumpConfigDataObject newConfig = new PumpConfigDataObject();
            newConfig.ConnectConfig.ComPort = "/tmp/a5-resource";
            PumpConfigDataObject.GetXMLData(newConfig, out string xmlConfig);

            process.SetConfigSettings(xmlConfig);
            // 900 seconds of runtime gives a MasterStopTime of 15, that is 900 divided by 60.
            process.SetDeviceRuntime(900);
            config.ExecuteResourceAction("ComPort", null, out IRCKeyValueCollection port);
            method.ExecuteResourceAction("MasterStopTime", null, out IRCKeyValueCollection stop);

            // Each answer is the first entry of the returned collection, a string value.
            Assert.Equal("/tmp/a5-resource", ((IRCKeyValueString)port[0]).Value);
            Assert.Equal("15", ((IRCKeyValueString)stop[0]).Value);
        }

        [Fact]
        public void IsOKToExit_AlwaysLetsTheHostExit()
        {
            // Even in the run state the plug-in lets the host exit, and the reason comes back
            // empty.
            Assert.True(new ProcessIF().IsOKToExit(StatusXml(new Status { RunState = DrvRunState.RUNSTATE_RUN }), out string whyNot));
            Assert.Equal("", whyNot);
        }
    }
}
