/*
 * Drives the PriviRex plug-in classes as a RapidControl host would. Default config XML from
 * ConfigIF and status XML from a fresh PumpStatusDataObject feed every config, method and status
 * UI. ProcessIF is then checked for its aux trace title, its audit trail of method changes, and
 * its Method resource interface. GenericIF's items are checked against the host's answer to a
 * driver request. Tests that build WinForms controls run their body through Ui.OnSta, which
 * rethrows any exception on the test thread. The resource test needs SetMethodSettings before
 * GetResourceInterface, because the resource answers from the method that was set.
 */
using System;
using System.IO;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.KeyValueInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using PriviRex;
using Xunit;

using static Jalvivex.Tests.Ui;

namespace Jalvivex.Tests
{
    /// <summary>
    /// The RapidControl plug-in as the host drives it (host order: config, method, status).
    /// WinForms parts run on an STA thread under Xvfb.
    /// </summary>
    public class PriviRexTests
    {

        [Fact]
        public void HostCreatesEveryPluginClass_ResourcesLoad()
        {
            OnSta(() =>
            {
                // One default config document is produced and handed to every UI below, so each
                // one parses the same XML.
                new ConfigIF().GetDefaultConfigSettings(out string xmlConfig);
                // GetXMLData is static and takes the object to write, here a freshly built status
                // object with its initial values.
                PumpStatusDataObject.GetXMLData(new PumpStatusDataObject(), out string xmlStatus);
                // Each control is disposed right after use; the test passes if constructing,
                // parsing config and parsing status throw nothing.
                using (SoftConfigUI soft = new SoftConfigUI())
                    soft.SetConfigSettings(xmlConfig);
                using (MethodUI method = new MethodUI())
                    method.SetConfigSettings(xmlConfig);
                using (StatusUI status = new StatusUI())
                {
                    status.SetConfigSettings(xmlConfig);
                    status.SetDeviceStatus(xmlStatus);   // sets the state text and icons from Properties.Resources
                }
                using (StatusUI_2 status2 = new StatusUI_2())
                    status2.SetDeviceStatus(xmlStatus);
                // GenericIF takes the same config with no UI of its own.
                new GenericIF().SetConfigSettings(xmlConfig);

                ProcessIF process = new ProcessIF();
                // Aux trace 1 reports its Y axis as "b", the same pressure unit the audit trail
                // writes ("100 b").
                process.GetAuxTraceRunInfo(1, out IRCAuxTraceRunInfo info);
                Assert.Equal("b", info.YAxisTitle);
                // The pen cursor StatusUI shows over the set points.
                ResourceManager rm = new ResourceManager("PriviRex.Properties.Resources", typeof(ProcessIF).Assembly);
                // GetObject returns the resource's bytes; if "Pen3" were missing, the cast would
                // give null and the MemoryStream constructor would throw, failing the test.
                using (Cursor pen = new Cursor(new MemoryStream((byte[])rm.GetObject("Pen3")))) { }
            });
        }

        [Fact]
        public void AuditTrail_NamesChangedNozzlePressureAndTemperature()
        {
            ProcessIF process = new ProcessIF();
            // The old method is the defaults, so the expected "from" values, 100 b and 60 C, are
            // the default nozzle pressure and nozzle temperature.
            process.GetDefaultMethodSettings(out string xmlOld);
            PumpMethodDataObject changed = new PumpMethodDataObject();
            changed.DeviceMethod.NozzlePres = 150;
            changed.DeviceMethod.NozzleTemp = 45;
            PumpMethodDataObject.GetXMLData(changed, out string xmlNew);

            // The trail is matched by substring, so the order of its entries and any other text in
            // it are left free.
            string trail = process.GetMethodSettingsAuditTrail(xmlOld, xmlNew);

            Assert.Contains("changed from 100 b to 150 b", trail);
            Assert.Contains("changed from 60 C to 45 C", trail);
        }

        [Fact]
        public void MethodResource_AnswersFromTheMethodSet_UnknownSettingFails()
        {
            ProcessIF process = new ProcessIF();
            PumpMethodDataObject method = new PumpMethodDataObject();
            method.DeviceMethod.NozzlePres = 123;
            PumpMethodDataObject.GetXMLData(method, out string xmlMethod);
            // The resource interface answers from this method, so the value 123 must be set before
            // GetResourceInterface is called.
            process.SetMethodSettings(xmlMethod);
            process.GetResourceInterface("Method", out IRCResources resources);

            // The value comes back as the first entry of a key-value collection, a string entry
            // whose text is "123" with no decimal part.
            IRCResourceResult found = resources.ExecuteResourceAction("NozzlePres", null, out IRCKeyValueCollection values);
            IRCResourceResult missing = resources.ExecuteResourceAction("NoSuchSetting", null, out IRCKeyValueCollection none);

            Assert.Equal(EResourceResult.eSucceeded, found.ResourceResult);
            Assert.Equal("123", ((IRCKeyValueString)values[0]).Value);
            Assert.Equal(EResourceResult.eFailed, missing.ResourceResult);
            // An unknown name fails with an empty collection rather than null, since Assert.Empty
            // would throw on null.
            Assert.Empty(none);
        }

        // The host's answer to the plug-in's driver request "1" (is this hardware a RevX?).
        private class HostBooleanAnswer : IRCDriverRequestBoolean
        {
            /// <summary>
            /// Echoes the identifier the plug-in asked about, so the plug-in can match the answer
            /// to its request.
            /// </summary>
            public string Identifier { get; set; }
            public EDriverRequestReturnValue ReturnValue { get; set; }
            public bool RequestValue { get; set; }
        }

        [Fact]
        public void GenericItems_OnlyForRevX_ControlPaneOkSendsChosenActions()
        {
            OnSta(() =>
            {
                bool isRevX = false;
                GenericIF generic = new GenericIF();
                // The handler swaps the request array for a single answer. It reads isRevX when
                // the request arrives, because the lambda captures the variable, not its value at
                // this point.
                generic.DriverRequest += (string[] ids, ref IRCDriverRequest[] requests) =>
                    requests = new IRCDriverRequest[] { new HostBooleanAnswer { Identifier = ids[0], RequestValue = isRevX } };
                string sent = "";
                generic.DirectControl += id => sent += id + ";";

                // With the host answering false, no generic items are offered.
                generic.GetAllItems(out IRCGenericItemBase[] items);
                Assert.Empty(items);
                isRevX = true;
                generic.GetAllItems(out items);
                // Once the answer is true, the same call offers four items.
                Assert.Equal(4, items.Length);

                // The first item is taken to be the control item with a UI pane.
                IRCGenericItemUI controlItem = (IRCGenericItemUI)items[0];
                bool closed = false;
                controlItem.Close += () => closed = true;
                using (UserControl pane = (UserControl)controlItem.CreateControl())
                {
                    ((RadioButton)pane.Controls.Find("rbStandby", true)[0]).Checked = true;
                    ((CheckBox)pane.Controls.Find("chkDepressurize", true)[0]).Checked = true;
                    ((Button)pane.Controls.Find("buttonOK", true)[0]).PerformClick();
                }
                // Standby is sent before depressurize, each ID followed by ';', and clicking OK
                // also raises Close.
                Assert.Equal("DeviceStandbyID;DepressurizeID;", sent);
                Assert.True(closed);
            });
        }
    }
}
