/*
 * Hosts a MethodUserControl editor and moves pump method settings between the host's XML strings
 * and that editor, with m_MethodDataObject as the go-between. SetMethodSettings parses the XML
 * into the data object and fills the form from its serialized device method. GetMethodSettings
 * runs the other way: it extracts the form's cookie, deserializes it into the device method and
 * writes the whole object back out as XML. SetConfigSettings parses config XML, disables editor
 * entries for options that are not installed and passes on the firmware version. The event
 * properties accept and drop handlers, so this control never raises them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using NLog;

using Jalvivex.A5.Editors;
using Jalvivex.A5.Objects;
using Jalvivex.Utilities;

using Agilent.RapidControl;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.Logging;
using Agilent.RapidControl.UI.MethodInterfaces;

namespace PriviRex
{
    /// <summary>
    /// Parsed copies of config, method and status are held per instance and are replaced whenever
    /// the matching Set call arrives.
    /// </summary>
    public class MethodUI : System.Windows.Forms.UserControl, IRCUIMethodControl
    {
        private HelpProvider helpProvider1;
        private MethodUserControl methodUserControl1;

        /// <summary>
        /// Starts at the data object's defaults, so editor state derived from config assumes
        /// defaults until SetConfigSettings runs.
        /// </summary>
        private PumpConfigDataObject m_ConfigDataObject = new PumpConfigDataObject();
        private PumpMethodDataObject m_MethodDataObject = new PumpMethodDataObject();
        private PumpStatusDataObject m_StatusDataObject = new PumpStatusDataObject();

        public MethodUI()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(MethodUI));
            methodUserControl1 = new MethodUserControl();
            helpProvider1 = new HelpProvider();
            SuspendLayout();
            //
            // methodUserControl1
            //
            resources.ApplyResources(methodUserControl1, "methodUserControl1");
            methodUserControl1.MinimumSize = new Size(439, 316);
            methodUserControl1.Name = "methodUserControl1";
            //
            // helpProvider1
            //
            resources.ApplyResources(helpProvider1, "helpProvider1");
            //
            // MethodUI
            //
            Controls.Add(methodUserControl1);
            helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            helpProvider1.SetHelpNavigator(this, (HelpNavigator)(resources.GetObject("$this.HelpNavigator")));
            MinimumSize = new Size(435, 320);
            Name = "MethodUI";
            helpProvider1.SetShowHelp(this, (bool)(resources.GetObject("$this.ShowHelp")));
            resources.ApplyResources(this, "$this");
            ResumeLayout(false);
        }
        #endregion

        #region Events

        /// <summary>
        /// Add and remove do nothing, so subscribed handlers are never stored or invoked.
        /// </summary>
        public event LogEntryEventHandler LogEntry
        {
            add { }
            remove { }
        }

        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace
        {
            add { }
            remove { }
        }

        public event DriverRequestEventHandler DriverRequest
        {
            add { }
            remove { }
        }
        #endregion

        #region IRCUIMethodControl Members

            /// <summary>
            /// Get Method from user interface and put it into a string
            /// </summary>
            public void GetMethodSettings(out string xmlMethodSettings)
            {
                //extract all control values from user control
                JalvivexCookie Extracted_cookie = this.methodUserControl1.ExtractCookie();
                // The cookie is deserialized only into DeviceMethod; any other part of
                // m_MethodDataObject keeps what the last SetMethodSettings loaded.
                this.m_MethodDataObject.DeviceMethod.Deserialize(Extracted_cookie);

                // The XML is written from the whole data object, so it reflects both the form
                // values and anything else previously loaded into it.
                PumpMethodDataObject.GetXMLData(this.m_MethodDataObject, out xmlMethodSettings);
            }

            public void ShowHelp()
            {
                // The help file comes from helpProvider1.HelpNamespace, which InitializeComponent
                // sets from resources; the topic name is fixed.
                Help.ShowHelp(null, helpProvider1.HelpNamespace, HelpNavigator.Topic, "BraveTia.Method.htm");

            }
            /// <summary>
            /// Tab activation requests are ignored.
            /// </summary>
            public void ActivateTab(int nDeviceType, int nData)
            {
            }

            public void SetMethodSettings(string xmlMethodSettings)
            {
                // The parsed copy must be updated before FillForm, because the form is filled from
                // its serialized device method.
                PumpMethodDataObject.SetXMLData(ref m_MethodDataObject, xmlMethodSettings);
                this.methodUserControl1.FillForm(this.m_MethodDataObject.DeviceMethod.Serialize());
            }

            public bool ValidateMethodSettings()
            {
                // Always reports valid; no range checks are made here.
                return true;
            }
            public void SetConfigSettings(string xmlConfigSettings)
            {
                PumpConfigDataObject.SetXMLData(ref this.m_ConfigDataObject, xmlConfigSettings);

                // Entries are only disabled here; this method never re-enables them when a later
                // config has the option installed.
                if (!this.m_ConfigDataObject.DeviceConfig.cInstalledOptions.ExtendedReadyBands)
                    this.methodUserControl1.DisableExtendedReadyEntries();
                
                if (!this.m_ConfigDataObject.DeviceConfig.InstalledOptions.RemoteWashControl)
                    this.methodUserControl1.DisableRemoteWashControl();

                // Forwarded on every call so the editor sees the firmware version of the most
                // recently applied config.
                this.methodUserControl1.SetFirmwareVersion(this.m_ConfigDataObject.DeviceConfig.FWVer);
            }

            /// <summary>
            /// Both events discard their handlers, like the other events of this control.
            /// </summary>
            public event Agilent.RapidControl.Types.DirectControlEventHandler DirectControl { add { } remove { } }
            public event Agilent.RapidControl.Types.RequestResponseEventHandler RequestResponse { add { } remove { } }

            #endregion

        #region UI from Device

        public void SetDeviceStatus(string xmlStatus)
        {
            // Status XML is only parsed and stored; it does not update the editor.
            PumpStatusDataObject.SetXMLData(ref this.m_StatusDataObject, xmlStatus);
        }

        /// <summary>
        /// Request responses are ignored.
        /// </summary>
        public void ReturnedRequestResponse(string xmlResponse)
        {
        }

        #endregion

    }
}
