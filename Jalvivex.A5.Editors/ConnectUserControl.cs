/*
 * A WinForms control that lists the serial ports a registry lookup reports as active and maps the
 * chosen port to and from a ConnectionConfig kept as text. The list is replaced with the active
 * ports when the control loads and again each time the drop-down opens. FillForm deserializes a
 * saved text into the shared ConfigObj and selects its port. ExtractCookie and ComPort write the
 * current selection back into that same object. If FillForm runs before the Load event, Load's
 * clearing of the list removes the port that FillForm appended and its selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalvivex.A5.Objects;
using Jalvivex.Utilities;
using NLog;
using System.Diagnostics;

namespace Jalvivex.A5.Editors
{
    /// <summary>
    /// Lets an installer choose the device's serial port and converts that choice to and from a
    /// stored configuration text.
    /// </summary>
    public class ConnectUserControl : UserControl
    {
        private static Logger nlogger = LogManager.GetCurrentClassLogger();

        private IContainer components;
        internal ComboBox cbxComPort;
        internal Label lblComPort;

        /// <summary>
        /// Holds the configuration from the last FillForm between calls. Only its ComPort is
        /// changed here, by ExtractCookie and the ComPort getter.
        /// </summary>
        private ConnectionConfig ConfigObj = new ConnectionConfig();

        public ConnectUserControl()
        {
            InitializeComponent();
        }

        public void FillForm(String DataCookie)
        {
            nlogger.Trace("connect FillForm");
            this.ConfigObj.Deserialize(DataCookie);

            // A stored port that is not in the current list is appended, so a saved choice still
            // appears when that port is not active now.
            if (!String.IsNullOrEmpty(ConfigObj.ComPort) && cbxComPort.FindStringExact(ConfigObj.ComPort) == ListBox.NoMatches)
            {
                cbxComPort.Items.Add(ConfigObj.ComPort);
            }
            // Because this runs after the append, a non-empty stored port is always in the list
            // and becomes selected.
            cbxComPort.SelectedItem = ConfigObj.ComPort;
        }

        public String ExtractCookie()
        {
            String datacookie = "";

            try
            {
                nlogger.Trace("connect ExtractCookie");
                if (cbxComPort.SelectedItem != null)
                {
                    this.ConfigObj.ComPort = cbxComPort.SelectedItem.ToString();
                }
                else
                {
                    // With nothing selected, the first listed port is saved; with an empty list,
                    // the port from the last FillForm is kept.
                    if (cbxComPort.Items.Count >= 1)
                    {
                        this.ConfigObj.ComPort = cbxComPort.Items[0].ToString();
                    }
                }

                // Serialize writes the whole ConfigObj, so anything Deserialize loaded is written
                // back along with the port.
                datacookie = this.ConfigObj.Serialize();
            }
            catch (Exception ex)
            {
                // On any exception the method returns the empty string, and the failure goes only
                // to the diagnostics trace, not to nlogger.
                Trace.WriteLine("ConnectUserControl:ExtractCookie Exception " + ex.Message);
            }

            return datacookie;
        }

        private void ConnectUserControl_Load(object sender, EventArgs e)
        {
            nlogger.Trace("connect Config_Dialog_Load");
            List<String> Ports;
            RegistryLookup.GetAllActiveA5Ports(out Ports);
            // Clearing first replaces the designer's preset ports with those reported as active.
            this.cbxComPort.Items.Clear();

            foreach (String portname in Ports)
            {
                this.cbxComPort.Items.Add(portname);
            }
        }

        public String ComPort
        {
            // Reading this property also stores the selection in ConfigObj. With nothing selected,
            // it returns the port from the last FillForm or ExtractCookie, which may be null.
            get { if (this.cbxComPort.SelectedItem != null) this.ConfigObj.ComPort = this.cbxComPort.SelectedItem.ToString(); return this.ConfigObj.ComPort; }
        }

        private void cbxComPort_DropDown(object sender, EventArgs e)
        {
            nlogger.Trace("connect Config_Dialog_ReLoad");
            List<String> Ports;
            RegistryLookup.GetAllActiveA5Ports(out Ports);
            // Reopening the list rebuilds it from the active ports, which clears the current
            // selection and drops any stored port that FillForm appended.
            this.cbxComPort.Items.Clear();

            foreach (String portname in Ports)
            {
                this.cbxComPort.Items.Add(portname);
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Wires the Load and DropDown handlers that replace the seven preset port names below with
        /// the active ports.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxComPort = new ComboBox();
            this.lblComPort = new Label();
            this.SuspendLayout();
            // 
            // cbxComPort
            // 
            this.cbxComPort.FormattingEnabled = true;
            this.cbxComPort.Items.AddRange(new object[] {
                "COM1",
                "COM2",
                "COM3",
                "COM4",
                "COM5",
                "COM6",
                "COM16"});
            this.cbxComPort.Location = new Point(123, 14);
            this.cbxComPort.Name = "cbxComPort";
            this.cbxComPort.Size = new Size(113, 21);
            this.cbxComPort.TabIndex = 3;
            this.cbxComPort.DropDown += new EventHandler(this.cbxComPort_DropDown);
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.ImeMode = ImeMode.NoControl;
            this.lblComPort.Location = new Point(17, 17);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new Size(103, 13);
            this.lblComPort.TabIndex = 2;
            this.lblComPort.Text = "Jalvivex A5 COM Port";
            // 
            // ConnectUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cbxComPort);
            this.Controls.Add(this.lblComPort);
            this.Name = "ConnectUserControl";
            this.Size = new Size(257, 141);
            this.Load += new EventHandler(this.ConnectUserControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
