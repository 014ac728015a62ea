/*
 * Hosts a ConfigUserControl editor and moves pump configuration between the host's XML and that
 * editor, holding the parsed config in m_ConfigDataObject. SetConfigSettings parses the XML and
 * fills the form from DeviceConfig. GetConfigSettings extracts the form's cookie, deserializes it
 * into DeviceConfig and writes the whole object back as XML. The connection calls read and write
 * only the COM port in ConnectConfig, and the event properties discard their handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NLog;

using Jalvivex.A5.Editors;
using Jalvivex.Utilities;

using Agilent.RapidControl;
using Agilent.RapidControl.Logging;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.UI.ConfigInterfaces;

namespace PriviRex
{
    public class SoftConfigUI : System.Windows.Forms.UserControl, IRCUIConfigBase
    {
        private ConfigUserControl configUserControl1;

        /// <summary>
        /// Starts at defaults, so connection info read before any Set call reports the default COM
        /// port.
        /// </summary>
        private PumpConfigDataObject m_ConfigDataObject = new PumpConfigDataObject();

        public SoftConfigUI()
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
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(SoftConfigUI));
            configUserControl1 = new ConfigUserControl();
            SuspendLayout();
            //
            // configUserControl1
            //
            resources.ApplyResources(configUserControl1, "configUserControl1");
            configUserControl1.Name = "configUserControl1";
            //
            // SoftConfigUI
            //
            Controls.Add(configUserControl1);
            MinimumSize = new Size(474, 673);
            Name = "SoftConfigUI";
            resources.ApplyResources(this, "$this");
            ResumeLayout(false);
        }
        #endregion

        #region IRCUIConfigBase Members

        public event Agilent.RapidControl.Types.LogEntryEventHandler LogEntry
        {
            add { }
            remove { }
        }

        public void SetConfigSettings(string xmlConfigSettings)
        {
            PumpConfigDataObject.SetXMLData(ref this.m_ConfigDataObject, xmlConfigSettings);
            // The form is filled from DeviceConfig only; ConnectConfig is not shown in the editor.
            this.configUserControl1.FillForm(this.m_ConfigDataObject.DeviceConfig.Serialize());
        }

        public void ShowHelp()
        {
        }

        public void GetConfigSettings(out string xmlConfigSettings)
        {
            //extract all control values from user control
            JalvivexCookie Extracted_cookie = this.configUserControl1.ExtractCookie();
            // The cookie is deserialized into DeviceConfig only, so a COM port set through
            // SetConnectionInfo stays in m_ConfigDataObject.
            this.m_ConfigDataObject.DeviceConfig.Deserialize(Extracted_cookie);

            PumpConfigDataObject.GetXMLData(this.m_ConfigDataObject, out xmlConfigSettings);
        }

        public bool ValidateConfigSettings()
        {
            // Always reports valid; nothing is checked.
            return true;
        }
        #endregion
        #region Connection Members

            public void SetConnectionInfo(IRCConnectionInfo ConnectionInfo)
            {
                // Only Address is kept; sub-address, type and other fields of the passed info are
                // not stored.
                this.m_ConfigDataObject.ConnectConfig.ComPort = ConnectionInfo.Address;
            }

            /// <summary>
            /// Reports a dedicated RS232 link on the configured COM port with no sub-address; the
            /// port comes from the last SetConnectionInfo or SetConfigSettings, otherwise the
            /// default config.
            /// </summary>
            public void GetConnectionInfo(out IRCConnectionInfo connectionInfo)
            {
                connectionInfo = new RCConnectionInfoHelper();
                connectionInfo.Address = this.m_ConfigDataObject.ConnectConfig.ComPort;
                // Every field except Address is fixed, whatever was passed to SetConnectionInfo.
                connectionInfo.SubAddress = "";
                connectionInfo.SharedPort = false;
                connectionInfo.Type = "RS232";
                connectionInfo.Details = "none";
            }

        /// <summary>
        /// Handlers are accepted and dropped, so driver requests are never raised by this control.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest
        {
            add { }
            remove { }
        }
        #endregion
    }
}
