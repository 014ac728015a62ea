// Stands in for the RapidControl host (the instrument-control framework that loads the PriviRex
// plug-in), which cannot be had here. It does the host's part and no more, in the host's
// order (config before method, config before status): creates the plug-in's classes by name (ConfigIF,
// SoftConfigUI, ProcessIF, MethodUI, StatusUI, StatusUI_2, GenericIF), shows its UI controls in one
// window, hands the config XML and the method XML between them, answers the plug-in's driver requests,
// prints each direct control action, log entry and resource action it receives, and once a second
// feeds the status panels the status XML it gets from its instrument: a PumpStatusDataObject around
// the DeviceStatus of a JalvivexA5VeltadexDriver (Jalvivex.A5.Driver) connected to the A5 stand-in (stubs/A5Device).
// Direct control actions go on to that instrument.
// Run: stubs/RapidControlHost/run.sh (starts the A5 stand-in too; see README.md), or
//   LD_PRELOAD=stubs/PtyShim/libptyshim.so mono stubs/RapidControlHost/bin/Debug/net48/RapidControlHost.exe --port PORT
// Standard input takes one host action a line (Usage below), besides the window's buttons.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Agilent.RapidControl.ConfigInterfaces;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.InterfaceAccess;
using Agilent.RapidControl.KeyValueInterfaces;
using Agilent.RapidControl.ProcessInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.UI.ConfigInterfaces;
using Agilent.RapidControl.UI.MethodInterfaces;
using Agilent.RapidControl.UI.StatusInterfaces;
using Jalvivex.A5.Driver;
using Jalvivex.A5.Driver.Commands;
using PridaLio;
using PriviRex;

namespace RapidControlHost
{
    static class Program
    {
        internal const string Usage =
@"usage: RapidControlHost.exe --port PORT [--config DIR] [--not-revx]
  PORT: the A5's serial port (the A5 stand-in's --port); DIR: the instrument driver's config folder;
  --not-revx: answer the plug-in's request ""1"" (RevX hardware?) with false.
Standard input, one host action a line:
  apply-config | apply-method | port NAME (the host's connection field) | tab config|method|generic
  set NAME VALUE (type into the field NAME of the plug-in's controls or an open dialog) | click NAME
  (a button, or an item of a status panel's context menu) | execute ID | details (the generic UI item)
  runtime SECONDS (the host's run time) | resource method|config KEY | wait SECONDS | exit";

        [STAThread]
        static int Main(string[] args)
        {
            string port = null, configDir = Path.Combine(Path.GetTempPath(), "RapidControlHost");
            bool revX = true;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = args[++i];
                else if (args[i] == "--config" && i + 1 < args.Length) configDir = args[++i];
                else if (args[i] == "--not-revx") revX = false;
                else { Console.Error.WriteLine(Usage); return 2; }
            }
            if (port == null) { Console.Error.WriteLine(Usage); return 2; }

            HostWindow host = new HostWindow(port, configDir, revX);
            Thread console = new Thread(() => host.ReadCommands(Console.In)) { IsBackground = true };
            host.Shown += (s, e) => console.Start();
            Application.Run(host);
            Console.Out.Flush();
            // The instrument driver is disconnected; nothing else of the host has to finish.
            Environment.Exit(0);
            return 0;
        }
    }

    /// <summary>The host's window: the plug-in's controls, the host's own buttons and its log.</summary>
    sealed class HostWindow : Form, IRCInterfaceAccessProvider, IRCResourcesProvider
    {
        static readonly object PrintLock = new object();
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        readonly string port, configDir;
        readonly bool revX;

        // The plug-in, held as the host holds it: through the SDK's interfaces only.
        readonly IRCConfigIFAuxTrace configIF;
        readonly IRCUIConfigBase softConfigUI;
        readonly IRCProcessIFAuxTrace processIF;
        readonly IRCUIMethodControl methodUI;
        readonly IRCUIStatusControl statusUI, statusUI2;
        readonly IRCGenericIF genericIF;
        IRCGenericItemBase[] items = new IRCGenericItemBase[0];

        string configXml, methodXml, statusXml = "";
        string lastSummary, lastFeedError;
        JalvivexA5VeltadexDriver instrument;

        readonly TabControl tabs;
        readonly TabPage tabConfig, tabMethod, tabGeneric;
        readonly TextBox txtPort, log;
        readonly ListView lvItems;
        readonly Panel pnlDetails;
        readonly System.Windows.Forms.Timer statusTimer;

        public HostWindow(string port, string configDir, bool revX)
        {
            this.port = port;
            this.configDir = configDir;
            this.revX = revX;

            Text = "RapidControl host stand-in - PriviRex";
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);
            ClientSize = new Size(1390, 920);

            tabs = new TabControl { Name = "tabs", Location = new Point(0, 0), Size = new Size(785, 920) };
            tabConfig = new TabPage("Configuration") { Name = "tabConfig", AutoScroll = true };
            tabMethod = new TabPage("Method") { Name = "tabMethod", AutoScroll = true };
            tabGeneric = new TabPage("Generic items") { Name = "tabGeneric", AutoScroll = true };
            tabs.TabPages.AddRange(new[] { tabConfig, tabMethod, tabGeneric });

            // The host's connection field and OK above the plug-in's config page.
            tabConfig.Controls.Add(new Label { Text = "Connection (COM port):", Location = new Point(5, 9), AutoSize = true });
            txtPort = new TextBox { Name = "txtPort", Text = port, Location = new Point(150, 5), Width = 200 };
            tabConfig.Controls.Add(txtPort);
            Button btnApplyConfig = new Button { Name = "btnApplyConfig", Text = "OK (apply configuration)", Location = new Point(370, 4), Width = 180 };
            btnApplyConfig.Click += (s, e) => Guard(ApplyConfig);
            tabConfig.Controls.Add(btnApplyConfig);

            Button btnApplyMethod = new Button { Name = "btnApplyMethod", Text = "OK (apply method)", Location = new Point(5, 4), Width = 180 };
            btnApplyMethod.Click += (s, e) => Guard(ApplyMethod);
            // The host's run time (the sequence's), handed to the device.
            NumericUpDown numRunTime = new NumericUpDown { Name = "numRunTime", Location = new Point(370, 5), Width = 90, Maximum = 99999, Value = 600 };
            Button btnRunTime = new Button { Name = "btnRunTime", Text = "Set run time (s)", Location = new Point(470, 4), Width = 130 };
            btnRunTime.Click += (s, e) => Guard(() => SetRunTime((double)numRunTime.Value));
            tabMethod.Controls.AddRange(new Control[] { btnApplyMethod, numRunTime, btnRunTime });

            lvItems = new ListView { Name = "lvItems", View = View.Details, FullRowSelect = true, MultiSelect = false, Location = new Point(5, 5), Size = new Size(765, 130) };
            lvItems.Columns.Add("ID", 160);
            lvItems.Columns.Add("Name", 170);
            lvItems.Columns.Add("Description", 360);
            lvItems.Columns.Add("Enabled", 70);
            Button btnExecute = new Button { Name = "btnExecute", Text = "Execute", Location = new Point(5, 140) };
            btnExecute.Click += (s, e) => Guard(() => { if (lvItems.SelectedItems.Count > 0) Execute(((IRCGenericItemBase)lvItems.SelectedItems[0].Tag).ID); });
            Button btnDetails = new Button { Name = "btnDetails", Text = "Details", Location = new Point(90, 140) };
            btnDetails.Click += (s, e) => Guard(Details);
            pnlDetails = new Panel { Name = "pnlDetails", Location = new Point(5, 170), Size = new Size(765, 500), BorderStyle = BorderStyle.FixedSingle };
            tabGeneric.Controls.AddRange(new Control[] { lvItems, btnExecute, btnDetails, pnlDetails });

            FlowLayoutPanel pnlStatus = new FlowLayoutPanel { Name = "pnlStatus", Location = new Point(788, 0), Size = new Size(602, 440), AutoScroll = true };
            log = new TextBox { Name = "log", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Location = new Point(788, 445), Size = new Size(602, 475), Font = new Font(FontFamily.GenericMonospace, 7.5f) };
            Controls.AddRange(new Control[] { tabs, pnlStatus, log });

            // 1. The host creates the plug-in's interfaces by class name.
            configIF = Create<IRCConfigIFAuxTrace>("ConfigIF");
            softConfigUI = Create<IRCUIConfigBase>("SoftConfigUI");
            processIF = Create<IRCProcessIFAuxTrace>("ProcessIF");
            methodUI = Create<IRCUIMethodControl>("MethodUI");
            statusUI = Create<IRCUIStatusControl>("StatusUI");
            statusUI2 = Create<IRCUIStatusControl>("StatusUI_2");
            genericIF = Create<IRCGenericIF>("GenericIF");

            ((IRCConfigIFBaseEvents)configIF).LogEntry += LogFrom("ConfigIF");
            ((IRCConfigIFBaseEvents)configIF).DriverRequest += RequestFrom("ConfigIF");
            softConfigUI.LogEntry += LogFrom("SoftConfigUI");
            softConfigUI.DriverRequest += RequestFrom("SoftConfigUI");
            processIF.LogEntry += LogFrom("ProcessIF");
            processIF.DriverRequest += RequestFrom("ProcessIF");
            methodUI.LogEntry += LogFrom("MethodUI");
            methodUI.DriverRequest += RequestFrom("MethodUI");
            methodUI.DirectControl += DirectFrom("MethodUI");
            methodUI.RequestResponse += ResponseFrom("MethodUI");
            methodUI.UpdateExpectedTrace += () => Print("UpdateExpectedTrace from MethodUI");
            foreach (var panel in new[] { Tuple.Create("StatusUI", statusUI), Tuple.Create("StatusUI_2", statusUI2) })
            {
                panel.Item2.LogEntry += LogFrom(panel.Item1);
                panel.Item2.DriverRequest += RequestFrom(panel.Item1);
                panel.Item2.DirectControl += DirectFrom(panel.Item1);
                panel.Item2.RequestResponse += ResponseFrom(panel.Item1);
            }
            ((IRCGenericIFCommonEvents)genericIF).LogEntry += LogFrom("GenericIF");
            ((IRCGenericIFCommonEvents)genericIF).DriverRequest += RequestFrom("GenericIF");
            ((IRCGenericIFCommonControlEvents)genericIF).DirectControl += DirectFrom("GenericIF");
            ((IRCGenericIFCommonControlEvents)genericIF).RequestResponse += ResponseFrom("GenericIF");

            AddPluginControl(tabConfig, softConfigUI, new Point(0, 35));
            AddPluginControl(tabMethod, methodUI, new Point(0, 35));
            pnlStatus.Controls.Add((Control)statusUI);
            pnlStatus.Controls.Add((Control)statusUI2);

            // 2. Config: the plug-in's default, shown in its config page and applied as the user's OK.
            configIF.GetDefaultConfigSettings(out configXml);
            Print("ConfigIF.GetDefaultConfigSettings -> " + configXml.Length + " chars");
            softConfigUI.SetConfigSettings(configXml);
            ApplyConfig();

            // 3. Method: the plug-in's default, shown in its method page.
            processIF.GetDefaultMethodSettings(out methodXml);
            Print("ProcessIF.GetDefaultMethodSettings -> " + methodXml.Length + " chars");
            methodUI.SetMethodSettings(methodXml);
            processIF.SetMethodSettings(methodXml);

            // 4. Status: the host's interfaces for the panel that asks for them.
            if (statusUI is IRCInterfaceAccessConsumer)
                ((IRCInterfaceAccessConsumer)statusUI).SetInterfaceAccessProvider(this);

            // 5. Generic items.
            LoadItems();

            statusTimer = new System.Windows.Forms.Timer { Interval = 1000 };
            statusTimer.Tick += (s, e) => FeedStatus();
            Shown += (s, e) => Guard(ConnectInstrument);
            FormClosing += OnClosing;
            FormClosed += (s, e) =>
            {
                statusTimer.Stop();
                if (instrument != null) { instrument.Disconnect(); Print("instrument disconnected"); }
            };
        }

        T Create<T>(string className) where T : class
        {
            T created = (T)Activator.CreateInstance("PriviRex", "PriviRex." + className).Unwrap();
            Print("created PriviRex." + className);
            return created;
        }

        static void AddPluginControl(TabPage page, object control, Point at)
        {
            Control c = (Control)control;
            c.Location = at;
            page.Controls.Add(c);
        }

        public void Print(string line, bool toWindow = true)
        {
            lock (PrintLock) { Console.WriteLine(line); Console.Out.Flush(); }
            if (!toWindow || IsDisposed) return;
            if (InvokeRequired) { BeginInvoke((Action)(() => log.AppendText(line + Environment.NewLine))); return; }
            log.AppendText(line + Environment.NewLine);
        }

        void Guard(Action action)
        {
            try { action(); }
            catch (Exception ex) { Print("host action failed: " + ex); }
        }

        static string Num(double v) { return v.ToString("0.###", Inv); }

        #region Events from the plug-in

        LogEntryEventHandler LogFrom(string who)
        {
            return (level, message) => Print("LogEntry from " + who + ": " + level + " " + message);
        }

        RequestResponseEventHandler ResponseFrom(string who)
        {
            return xml => Print("RequestResponse from " + who + ": " + xml);
        }

        DriverRequestEventHandler RequestFrom(string who)
        {
            return (string[] identifiers, ref IRCDriverRequest[] requests) => Answer(who, identifiers, ref requests);
        }

        /// <summary>
        /// The host answers in a new array: the plug-in's own may be typed as its request helper,
        /// which cannot hold the host's answer objects.
        /// </summary>
        void Answer(string who, string[] identifiers, ref IRCDriverRequest[] requests)
        {
            IRCDriverRequest[] answers = new IRCDriverRequest[identifiers.Length];
            for (int i = 0; i < identifiers.Length; i++)
            {
                if (identifiers[i] == "1")
                    answers[i] = new HostBooleanAnswer { Identifier = identifiers[i], ReturnValue = EDriverRequestReturnValue.Success, RequestValue = revX };
                else
                    answers[i] = new HostAnswer { Identifier = identifiers[i], ReturnValue = EDriverRequestReturnValue.Failed };
                Print("DriverRequest from " + who + ": \"" + identifiers[i] + "\" -> " + answers[i].ReturnValue +
                      (answers[i] is IRCDriverRequestBoolean ? " " + ((IRCDriverRequestBoolean)answers[i]).RequestValue : ""));
            }
            requests = answers;
        }

        DirectControlEventHandler DirectFrom(string who)
        {
            return actionId => Guard(() => DirectControl(who, actionId));
        }

        /// <summary>Prints the action and sends it on to the instrument.</summary>
        void DirectControl(string who, string actionId)
        {
            Command cmd = null;
            switch (actionId)
            {
                case "DeviceOnID": cmd = new DeviceOn(); break;
                case "DeviceStandbyID": cmd = new DeviceStandby(); break;
                case "DeviceForceOffID": cmd = new DeviceForceOff(); break;
                case "DepressurizeID": cmd = new HomeBprCommand(); break;
                case "TogggleDeviceOnOffID": cmd = new TogggleDeviceOnOff(); break;
                case "ResetCommandID": cmd = new ResetCommand(); break;
                case "InjWash30SecID": cmd = new TextCommand("wash 30"); break;
            }
            string sent = cmd == null ? "not an instrument action"
                : instrument == null ? "no instrument"
                : "instrument " + (instrument.SubmitCmd(cmd, false) ? "took it" : "refused it");
            Print("DirectControl from " + who + ": " + actionId + " (" + sent + ")");
        }

        #endregion

        #region The host's interfaces (StatusUI asks for them)

        public void GetResourceInterface(string identifier, out IRCResources resources)
        {
            Print("host GetResourceInterface(\"" + identifier + "\")");
            resources = new HostResources(this);
        }

        /// <summary>The host's own resource actions; OpenMethodUI brings up the method page.</summary>
        sealed class HostResources : IRCResources
        {
            readonly HostWindow host;
            public HostResources(HostWindow host) { this.host = host; }

            public IRCResourceResult ExecuteResourceAction(string actionId, IRCKeyValueCollection parameters, out IRCKeyValueCollection returnValues)
            {
                returnValues = new HostKeyValues();
                bool known = actionId == "OpenMethodUI";
                host.Print("ResourceAction \"" + actionId + "\" (" + (parameters == null ? 0 : parameters.Count) + " parameters)" +
                           (known ? ": method page shown" : ": unknown to the host"));
                if (known) host.tabs.SelectedTab = host.tabMethod;
                return new HostResult { ResourceResult = known ? EResourceResult.eSucceeded : EResourceResult.eFailed, ResultString = known ? "" : "unknown action" };
            }
        }

        #endregion

        #region The host's order

        /// <summary>The user's OK on the config page: validate, take the config and connection, hand them on.</summary>
        void ApplyConfig()
        {
            bool valid = softConfigUI.ValidateConfigSettings();
            Print("SoftConfigUI.ValidateConfigSettings -> " + valid);
            if (!valid) return;
            softConfigUI.SetConnectionInfo(new HostConnectionInfo { Address = txtPort.Text, SubAddress = "", Type = "RS232", Details = "" });
            softConfigUI.GetConfigSettings(out configXml);
            Print("SoftConfigUI.GetConfigSettings -> " + configXml.Length + " chars");
            IRCConnectionInfo ci;
            softConfigUI.GetConnectionInfo(out ci);
            Print("SoftConfigUI.GetConnectionInfo -> " + Describe(ci));

            configIF.SetConfigSettings(configXml);
            IRCConfigOptions o;
            configIF.GetConfigOptions(out o);
            Print("ConfigIF.GetConfigOptions -> tab \"" + o.TabLabel + "\" module \"" + o.ModuleID + "\" storage \"" + o.UniqueStorageName +
                  "\" serial \"" + o.SerialNumber + "\" firmware \"" + o.FirmwareRevision + "\" download tab " + o.WantDownloadTabSupport +
                  " upload method " + o.WantUploadMethodSupport + " hide expected trace " + o.HideExpectedTraceGraph);
            configIF.GetConnectionInfo(out ci);
            Print("ConfigIF.GetConnectionInfo -> " + Describe(ci));
            int n = configIF.GetTotalNumberOfAuxTraces();
            Print("ConfigIF.GetTotalNumberOfAuxTraces -> " + n);
            for (int i = 1; i <= n; i++)
            {
                IRCAuxTraceInfo t;
                configIF.GetAuxTraceInfo(i, out t);
                Print("  aux trace " + i + ": \"" + t.TraceName + "\" [" + t.YAxisTitle + "] x" + Num(t.YAxisMult) + " detector \"" + t.DetectorName + "\"");
            }
            IRCConfigIFMonitorTrace monitor = (IRCConfigIFMonitorTrace)configIF;
            n = monitor.GetTotalNumberOfMonitorTraces();
            Print("ConfigIF.GetTotalNumberOfMonitorTraces -> " + n);
            for (int i = 1; i <= n; i++)
            {
                IRCMonitorTraceInfo t;
                monitor.GetMonitorTraceInfo(i, out t);
                Print("  monitor trace " + i + ": \"" + t.TraceName + "\" [" + t.YAxisTitle + "] x" + Num(t.YAxisMult) + " position " + t.DetectorPositionID + " signal " + t.SignalIndex);
            }

            // Config goes to every other part before method and status use it.
            processIF.SetConfigSettings(configXml);
            methodUI.SetConfigSettings(configXml);
            statusUI.SetConfigSettings(configXml);
            statusUI2.SetConfigSettings(configXml);
            genericIF.SetConfigSettings(configXml);
            Print("config handed to ProcessIF, MethodUI, StatusUI, StatusUI_2, GenericIF");
        }

        static string Describe(IRCConnectionInfo ci)
        {
            return ci.Type + " \"" + ci.Address + "\" sub \"" + ci.SubAddress + "\" shared " + ci.SharedPort + " details \"" + ci.Details + "\"";
        }

        /// <summary>The user's OK on the method page: validate, take the method, audit it and hand it on.</summary>
        void ApplyMethod()
        {
            bool valid = methodUI.ValidateMethodSettings();
            Print("MethodUI.ValidateMethodSettings -> " + valid);
            if (!valid) return;
            string newXml;
            methodUI.GetMethodSettings(out newXml);
            Print("MethodUI.GetMethodSettings -> " + newXml.Length + " chars");
            string trail = processIF.GetMethodSettingsAuditTrail(methodXml, newXml);
            Print("ProcessIF.GetMethodSettingsAuditTrail -> \"" + trail + "\"");
            processIF.SetMethodSettings(newXml);
            methodXml = newXml;

            string inconsistencies;
            EConsistentMethod consistent = ((IRCProcessIFMethodResolution)processIF).IsConsistentMethod(methodXml, out inconsistencies);
            Print("ProcessIF.IsConsistentMethod -> " + consistent + " \"" + inconsistencies + "\"");
            Print("ProcessIF.ValidateEntireMethod -> " + processIF.ValidateEntireMethod());
            Print("ProcessIF.FormatMethodSettings ->");
            foreach (string line in ((IRCProcessIFFormatMethodSettings)processIF).FormatMethodSettings().TrimEnd('\n').Split('\n'))
                Print("  " + line);

            IRCProcessDeviceGroupRuntime runtime = (IRCProcessDeviceGroupRuntime)processIF;
            double seconds;
            string group;
            runtime.GetDeviceRuntime(out seconds, out group);
            Print("ProcessIF.GetDeviceMaximumRunTime -> " + Num(runtime.GetDeviceMaximumRunTime()) + " s; GetDeviceRuntime -> " + Num(seconds) + " s \"" + group + "\"");
            foreach (string key in new[] { "NozzlePres", "NozzleTemp", "StopTime" })
                Resource("method", key);
            Resource("config", "ComPort");
            AuxTraceRunInfo();
        }

        /// <summary>The host's run time to the device, which keeps it as its master stop time.</summary>
        void SetRunTime(double seconds)
        {
            ((IRCProcessDeviceGroupRuntime)processIF).SetDeviceRuntime(seconds);
            Print("ProcessIF.SetDeviceRuntime(" + Num(seconds) + ")");
            Resource("method", "MasterStopTime");
            AuxTraceRunInfo();
        }

        void AuxTraceRunInfo()
        {
            int n = configIF.GetTotalNumberOfAuxTraces();
            for (int i = 1; i <= n; i++)
            {
                IRCAuxTraceRunInfo r;
                processIF.GetAuxTraceRunInfo(i, out r);
                Print("ProcessIF.GetAuxTraceRunInfo(" + i + ") -> \"" + r.TraceName + "\" run " + Num(r.RunTime) + " s at " + Num(r.SampleFreq) + " Hz x" + Num(r.YAxisMult) + " [" + r.YAxisTitle + "] signal " + r.SignalIndex);
            }
        }

        void Resource(string which, string key)
        {
            IRCResources res;
            ((IRCResourcesProvider)processIF).GetResourceInterface(which, out res);
            if (res == null) { Print("ProcessIF.GetResourceInterface(\"" + which + "\") -> none"); return; }
            IRCKeyValueCollection values;
            IRCResourceResult r = res.ExecuteResourceAction(key, null, out values);
            Print("ProcessIF resource \"" + which + "\" " + key + " -> " + r.ResourceResult +
                  (values != null && values.Count > 0 && values[0] is IRCKeyValueString ? " \"" + ((IRCKeyValueString)values[0]).Value + "\"" : "") +
                  (string.IsNullOrEmpty(r.ResultString) ? "" : " (" + r.ResultString + ")"));
        }

        void LoadItems()
        {
            genericIF.GetAllItems(out items);
            Print("GenericIF.GetAllItems -> " + items.Length + " items");
            foreach (IRCGenericItemBase item in items)
            {
                IRCGenericItemBase it = item;
                string kind = item is IRCGenericItemUI ? "UI" : item is IRCGenericItemAction ? "action" : "item";
                Print("  " + kind + " " + item.ID + " \"" + item.Name + "\" - " + item.Description + " (enabled " + item.Enabled + ")");
                lvItems.Items.Add(new ListViewItem(new[] { item.ID, item.Name, item.Description, item.Enabled.ToString() }) { Tag = item, Name = item.ID });
                if (item is IRCGenericItemObjectChangedEvent)
                    ((IRCGenericItemObjectChangedEvent)item).Changed += () =>
                    {
                        Print("item " + it.ID + " Changed: enabled " + it.Enabled);
                        lvItems.Items[it.ID].SubItems[3].Text = it.Enabled.ToString();
                    };
                if (item is IRCGenericItemUI)
                    ((IRCGenericItemUI)item).Close += () =>
                    {
                        bool canClose = ((IRCGenericItemUI)it).CanClose();
                        Print("item " + it.ID + " Close (CanClose " + canClose + ")");
                        if (canClose) pnlDetails.Controls.Clear();
                    };
            }
        }

        void Execute(string id)
        {
            IRCGenericItemAction action = items.FirstOrDefault(i => i.ID == id) as IRCGenericItemAction;
            if (action == null) { Print("no action item " + id); return; }
            Print("Execute " + id);
            action.Execute();
        }

        void Details()
        {
            IRCGenericItemUI ui = items.OfType<IRCGenericItemUI>().FirstOrDefault();
            if (ui == null) { Print("no UI item"); return; }
            tabs.SelectedTab = tabGeneric;
            Control c = (Control)ui.CreateControl();
            Print("CreateControl " + ui.ID + " \"" + ui.Caption + "\" (" + ui.Mode + ") -> " + c.GetType().FullName);
            pnlDetails.Controls.Clear();
            pnlDetails.Controls.Add(c);
        }

        void ConnectInstrument()
        {
            string dir = configDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? configDir : configDir + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            instrument = new JalvivexA5VeltadexDriver();
            DEVICEPARAMS dp = new DEVICEPARAMS { sConnectionInfo = "", sProductID = "A5", nDeviceID = 1, nInstrumentID = 1, sConfigPath = dir, sExtendedParam = "" };
            instrument.SetDeviceParams(ref dp);
            Print("instrument Connect(\"" + port + "\") -> " + instrument.Connect(port));
            statusTimer.Start();
        }

        /// <summary>Once a second: the instrument's status, as the plug-in's status XML, to every part that shows it.</summary>
        void FeedStatus()
        {
            try
            {
                PumpStatusDataObject wrapped = new PumpStatusDataObject { DeviceStatus = instrument.DeviceStatus };
                PumpStatusDataObject.GetXMLData(wrapped, out statusXml);
                statusUI.SetDeviceStatus(statusXml);
                statusUI2.SetDeviceStatus(statusXml);
                methodUI.SetDeviceStatus(statusXml);
                foreach (IRCGenericItemStatus item in items.OfType<IRCGenericItemStatus>())
                    item.SetDeviceStatus(statusXml);
                var st = wrapped.DeviceStatus;
                string summary = "status " + st.RunState + " on/off/standby " + st.OnOffStandby + " " + st.ErrorState +
                                 " back " + st.NozzlePresActual.ToString("f1", Inv) + " bar booster " + st.BoosterPres.ToString("f1", Inv) +
                                 " bar nozzle " + st.NozzleTempActual.ToString("f1", Inv) + " C chiller " + st.ChillerTempActual.ToString("f1", Inv) + " C";
                if (summary != lastSummary) Print(summary, false);
                lastSummary = summary;
                lastFeedError = null;
            }
            catch (Exception ex)
            {
                if (ex.Message != lastFeedError) Print("status feed failed: " + ex);
                lastFeedError = ex.Message;
            }
        }

        void OnClosing(object sender, FormClosingEventArgs e)
        {
            string whyNot;
            bool ok = processIF.IsOKToExit(statusXml, out whyNot);
            Print("ProcessIF.IsOKToExit -> " + ok + " \"" + whyNot + "\"");
            if (!ok) e.Cancel = true;
        }

        #endregion

        #region Standard input

        public void ReadCommands(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null)
            {
                string[] w = line.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                Print("> " + line.Trim(), false);
                if (w[0] == "wait" && w.Length > 1) { Thread.Sleep((int)(double.Parse(w[1], Inv) * 1000)); continue; }
                // Not waited for: an action may open a modal dialog the next lines work in.
                BeginInvoke((Action)(() => Guard(() => Run(w))));
            }
        }

        void Run(string[] w)
        {
            string arg = w.Length > 1 ? w[1] : null, rest = w.Length > 2 ? w[2] : null;
            switch (w[0])
            {
                case "apply-config": tabs.SelectedTab = tabConfig; ApplyConfig(); break;
                case "apply-method": tabs.SelectedTab = tabMethod; ApplyMethod(); break;
                case "port": txtPort.Text = arg; break;
                case "tab": tabs.SelectedTab = arg == "method" ? tabMethod : arg == "generic" ? tabGeneric : tabConfig; break;
                case "set": SetField(arg, rest); break;
                case "click": ClickNamed(arg); break;
                case "execute": tabs.SelectedTab = tabGeneric; Execute(arg); break;
                case "details": Details(); break;
                case "resource": Resource(arg, rest); break;
                case "runtime": tabs.SelectedTab = tabMethod; SetRunTime(double.Parse(arg, Inv)); break;
                case "exit": Close(); break;
                default: Print("unknown host action \"" + w[0] + "\"\n" + Program.Usage); break;
            }
        }

        /// <summary>The named control, newest open window (a dialog) first.</summary>
        static Control FindControl(string name)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse())
            {
                Control c = f.Controls.Find(name, true).FirstOrDefault();
                if (c != null) return c;
            }
            return null;
        }

        /// <summary>Types value into the field, as the user would.</summary>
        void SetField(string name, string value)
        {
            Control c = FindControl(name);
            if (c == null) { Print("no field " + name); return; }
            if (c is NumericUpDown) ((NumericUpDown)c).Value = decimal.Parse(value, Inv);
            else if (c is CheckBox) ((CheckBox)c).Checked = bool.Parse(value);
            else if (c is RadioButton) ((RadioButton)c).Checked = true;
            else c.Text = value;
            Print("set " + name + " = " + value);
        }

        /// <summary>Clicks a button, or opens the context menu holding the item and clicks that.</summary>
        void ClickNamed(string name)
        {
            Control c = FindControl(name);
            if (c is ButtonBase)
            {
                Print("click " + name);
                if (c is Button) ((Button)c).PerformClick();
                else if (c is RadioButton) ((RadioButton)c).Checked = true;
                else ((CheckBox)c).Checked = !((CheckBox)c).Checked;
                return;
            }
            foreach (Control owner in AllControls(this).Where(x => x.ContextMenuStrip != null))
            {
                ToolStripItem item = owner.ContextMenuStrip.Items.Find(name, true).FirstOrDefault();
                if (item == null) continue;
                ContextMenuStrip menu = owner.ContextMenuStrip;
                menu.Show(owner, new Point(5, 5));
                Print("click " + name + " (\"" + item.Text + "\", enabled " + item.Enabled + ")");
                menu.Close();
                item.PerformClick();
                return;
            }
            Print("nothing to click named " + name);
        }

        static IEnumerable<Control> AllControls(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c)) yield return d;
            }
        }

        #endregion
    }

    // The host's side of the SDK's data objects.
    sealed class HostAnswer : IRCDriverRequest
    {
        public string Identifier { get; set; }
        public EDriverRequestReturnValue ReturnValue { get; set; }
    }

    sealed class HostBooleanAnswer : IRCDriverRequestBoolean
    {
        public string Identifier { get; set; }
        public EDriverRequestReturnValue ReturnValue { get; set; }
        public bool RequestValue { get; set; }
    }

    sealed class HostConnectionInfo : IRCConnectionInfo
    {
        public string Address { get; set; }
        public string SubAddress { get; set; }
        public string Type { get; set; }
        public string Details { get; set; }
        public bool SharedPort { get; set; }
    }

    sealed class HostResult : IRCResourceResult
    {
        public EResourceResult ResourceResult { get; set; }
        public string ResultString { get; set; }
    }

    sealed class HostKeyValues : List<IRCKeyValue>, IRCKeyValueCollection { }
}
