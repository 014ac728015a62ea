using System;
using Agilent.RapidControl.GenericInterfaces ;
using PriviRex.Properties ;

namespace PriviRex
{
    /// <summary>
    /// Details-panel item for the pump control; it keeps the last parsed status so the panel can be
    /// filled from it and Enabled can follow the run state.
    /// </summary>
    class RCGenericItemUIHelper : IRCGenericItemUI, IRCGenericItemStatus
    {
        GenericIF m_GenericIF;
		ControlUserControl controlUserControl = new ControlUserControl();
		PumpStatusDataObject m_StatusDataObject = new PumpStatusDataObject();

        bool m_Enabled = true;
        bool m_EnabledInitialized = false;

        public RCGenericItemUIHelper(GenericIF GenericIF)
        {
            m_GenericIF = GenericIF;
        }


        #region Public Functions


        /// <summary>
        /// Parses the status XML into the kept object and raises Changed only when the enabled
        /// state really flips, except for the first status, which always raises it.
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            PumpStatusDataObject.SetXMLData(ref m_StatusDataObject, xmlStatus);

            // The item is enabled in every run state except off and standby.
            bool newEnabled = m_StatusDataObject.DeviceStatus.RunState != Jalvivex.A5.Objects.DrvRunState.RUNSTATE_POWEROFF &&
                    m_StatusDataObject.DeviceStatus.RunState != Jalvivex.A5.Objects.DrvRunState.RUNSTATE_STANDBY ;

            // With no subscriber nothing is recorded, so the first status seen after someone
            // subscribes still counts as the first and raises Changed.
            if (Changed != null)
            {
                if (m_EnabledInitialized)
                {
                    if (newEnabled != m_Enabled)
                    {
                        m_Enabled = newEnabled;
                        Changed();
                    }
                }
                else
                {
                    // Marking the state initialized here makes later calls compare against this
                    // value instead of the default true.
                    m_EnabledInitialized = true;
                    m_Enabled = newEnabled;
                    Changed();
                }
            }
        }


        #endregion

        #region IRCGenericItemUI members

        /// <summary>
        /// This method will be called when the user clicks the Close button of the property sheet
        /// </summary>
        /// <returns></returns>
        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// The caption on the first column of the display table.
        /// </summary>
        public string Caption
        {
            get { return Resources.STR_BraveTiaControl; }
        }

        /// <summary>
        /// This method will be called when the user clicks the "Details" button.
        /// It should return a context sensitive control that gets placed on the Details pane.
        /// </summary>
        /// <returns></returns>
        public Agilent.RapidControl.IRCIFBase CreateControl()
        {
			// A new control is built on every Details click, and the field points at the newest
			// one, which is the one DoOK reads from.
			controlUserControl = new ControlUserControl();
			// The form starts from the on/off/standby value of the most recent status.
			controlUserControl.controlUserControl1.FillForm(m_StatusDataObject.DeviceStatus.OnOffStandby);
            controlUserControl.buttonOK.Click += new EventHandler(DoOK);
            controlUserControl.buttonCancel.Click += new EventHandler(DoCancel);
            return controlUserControl; ;
        }

        /// <summary>
        /// Sends one power action chosen from the form (1 is on, 0 is force off, anything else is
        /// standby), then an optional depressurize action, then closes.
        /// </summary>
        void DoOK(object o, EventArgs e)
        {

			if (controlUserControl.controlUserControl1.DeSerialize() == 1)	// on
            {
                m_GenericIF.GenericItemAction("DeviceOnID");
            }
            else if (controlUserControl.controlUserControl1.DeSerialize() == 0)	// force off
				m_GenericIF.GenericItemAction("DeviceForceOffID");
			else		// standby
				m_GenericIF.GenericItemAction("DeviceStandbyID");

 
			// Depressurize is sent after the power action, so both requests can go out from a
			// single OK.
			if (controlUserControl.controlUserControl1.Depressurize())	// depressurize
				m_GenericIF.GenericItemAction("DepressurizeID");

            if (Close != null)
            {
                Close();
            }
        }

        /// <summary>
        /// Cancel sends no action and only closes the panel.
        /// </summary>
        void DoCancel(object o, EventArgs e)
        {
            if (Close != null)
            {
                Close();
            }
        }

        /// <summary>
        /// This function is no longer used.  It is provided here for backwards compatibility.
        /// </summary>
        public Agilent.RapidControl.GenericInterfaces.EUIMode Mode
        {
            get { return Agilent.RapidControl.GenericInterfaces.EUIMode.eDetailsControl; }
        }

        #region IRCGenericItemObjectChangedEvent Members
        /// <summary>
        /// Raised when Enabled property value changes
        /// </summary>
        public event Agilent.RapidControl.GenericInterfaces.ObjectChangedEventHandler Changed;

        /// <summary>
        /// Description for this item. It is displayed on the bottom status bar of the property sheet
        /// </summary>
        public string Description
        {
            get { return Resources.STR_ControlBraveTia; }
        }

        /// <summary>
        /// False means user is not allowed to change the value.
        /// </summary>
        public bool Enabled
        {
            get { return m_Enabled; }
        }
        #endregion

        #region IRCGenericItemObjectClosedEvent Members

        /// <summary>
        /// Raised when the Close button is clicked.
        /// </summary>
        public event Agilent.RapidControl.GenericInterfaces.CloseEventHandler Close;

        #endregion

        /// <summary>
        /// A unique ID for this item. The ID values will be used to match between property sheet and our module.
        /// When user selects this item and clicks the Details button, a notification will be sent to our module with
        /// this ID. Our module uses its internal logic to handle various user actions, such as populate the controls
        /// in the details pane.
        /// </summary>
        public string ID
        {
            get { return "ControlID"; }
        }

        /// <summary>
        /// This property is applicable to type ECheckBox only
        /// </summary>
        public bool IsCheckStyleItem
        {
            get { return false; }
        }

        /// <summary>
        /// The name of this item.
        /// </summary>
        public string Name
        {
            get { return Resources.STR_Control; }
        }

        #endregion


    }
}
