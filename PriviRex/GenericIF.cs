/*
 * Exposes a pump driver's generic items to the host through the RapidControl generic-interface
 * contract. GetAllItems first raises DriverRequest with request "1" and, only when the reply is a
 * successful boolean true, rebuilds a shared list with one UI item and three action items. GetItem
 * searches that same list, so it finds nothing until GetAllItems has filled it. Each action item
 * is given GenericItemAction, which passes the action ID on to the host through DirectControl.
 * Three data classes pair public fields with static XmlSerializer helpers that turn config, method
 * and status objects into XML strings and back.
 */
using Agilent.RapidControl;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.Types;
using Jalvivex.A5.Objects;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PriviRex
{
    /// <summary>
    /// Its signature matches GenericItemAction, so that method can be wrapped and handed to each
    /// action item.
    /// </summary>
    internal delegate void GenericItemActionDelegate(string GenericItemActionID);
    public class GenericIF : Agilent.RapidControl.GenericInterfaces.IRCGenericIF, IRCGenericIFCommonControl, IRCIFBase, IRCGenericIFCommonEvents, IRCGenericIFCommonControlEvents
    {
        /// <summary>
        /// Holds the configuration last parsed by SetConfigSettings and starts out with the
        /// constructor defaults.
        /// </summary>
        private PumpConfigDataObject m_ConfigDataObject = new PumpConfigDataObject();

        /// <summary>
        /// Written only by GetAllItems and read by GetItem, so the order of those calls decides
        /// what GetItem can find.
        /// </summary>
        private List<IRCGenericItemBase> actionsList = new List<IRCGenericItemBase>();

        public GenericIF()
        {
        }

        /// <summary>
        /// Target of the delegate given to every action item. It raises DirectControl with the
        /// given ID, and with no subscriber the action is dropped without any error.
        /// </summary>
        public void GenericItemAction(string GenericItemActionID)
        {
            if (DirectControl != null)
            {
                DirectControl(GenericItemActionID);
            }
        }


        #region IRCGenericIF Members

        public void GetAllItems(out IRCGenericItemBase[] genericItems)
        {
            bool bIsRevX = false;
            // The element is typed as the interface and passed by ref, so a subscriber may replace
            // it. The answer is always read back from drRequests[0].
            IRCDriverRequest[] drRequests = new RCDriverRequestHelper[1];
            drRequests[0] = new RCDriverRequestHelper("1");
            DriverRequest(new string[1] { "1" }, ref drRequests);
            // The flag becomes true only for a Success reply whose object also implements the
            // boolean request interface. Any other reply leaves bIsRevX false.
            if (drRequests[0].ReturnValue == EDriverRequestReturnValue.Success)
            {
                if (drRequests[0] is IRCDriverRequestBoolean)
                {
                    bIsRevX = (drRequests[0] as IRCDriverRequestBoolean).RequestValue;
                }
            }

            // When the answer is false the list is left untouched, so items from an earlier true
            // call are still returned.
            if (bIsRevX == true){
                // Clearing first keeps repeated true calls from adding each item a second time.
                actionsList.Clear();
                actionsList.Add(new RCGenericItemUIHelper(this));
                // These ID strings are what GetItem matches against and what DirectControl
                // receives when an action fires.
                actionsList.Add(new RCGenericItemActionHelper("TogggleDeviceOnOffID", Properties.Resources.STR_TogggleOnOff, Properties.Resources.STR_ToggleBraveTiaOnOff, new GenericItemActionDelegate(GenericItemAction)));
                actionsList.Add(new RCGenericItemActionHelper("ResetCommandID", Properties.Resources.STR_Reset, Properties.Resources.STR_ResetBraveTiaDevice, new GenericItemActionDelegate(GenericItemAction)));
                actionsList.Add(new RCGenericItemActionHelper("InjWash30SecID", Properties.Resources.STR_InjWash30Sec, Properties.Resources.STR_InjWash30SecDesc, new GenericItemActionDelegate(GenericItemAction)));

            }

            // A new array is built on every call. If the list was never filled, the caller gets an
            // empty array.
            genericItems = actionsList.ToArray();
            return;
        }

        /// <summary>
        /// Scans the list in order with an ordinal string compare and returns the first item whose
        /// ID matches. It yields null when nothing matches, including before GetAllItems has run.
        /// </summary>
        public void GetItem(string identifier, out IRCGenericItemBase genericItem)
        {
            genericItem = null;


            foreach (IRCGenericItemBase item in actionsList)
            {
                if (identifier == item.ID)
                {
                    genericItem = item;
                    return;
                }
            }
        }

        public void SetConfigSettings(string xmlConfig)
        {
            // The field is passed by ref, so a successful parse swaps in a new instance. If the
            // XML is malformed, the exception is caught before the assignment, so the previous
            // config stays and the false result is ignored.
            PumpConfigDataObject.SetXMLData(ref m_ConfigDataObject, xmlConfig);
        }

        public void ReturnedRequestResponse(string xmlResponse)
        {
        }


 
        #endregion

        #region IRCGenericIFCommonEvents Members

        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// The empty accessors discard every subscriber, so this event can never reach anyone.
        /// </summary>
        public event LogEntryEventHandler LogEntry
        {
            add { }
            remove { }
        }

        public event DirectControlEventHandler DirectControl;

        /// <summary>
        /// As with LogEntry, subscriptions are ignored.
        /// </summary>
        public event RequestResponseEventHandler RequestResponse
        {
            add { }
            remove { }
        }

        #endregion
    }

    #region Config Data Object
    /// <summary>
    /// XmlSerializer writes and reads the public fields here, so renaming a field changes the XML
    /// element name that stored settings must use.
    /// </summary>
    public class PumpConfigDataObject
    {
        public ConnectionConfig ConnectConfig;
        public Config DeviceConfig;

        public string strDeviceName;
        public bool bIsDiagnosticEnabled;

        public PumpConfigDataObject()
        {
            ConnectConfig = new ConnectionConfig();
            DeviceConfig = new Config();

            // These defaults stay in place whenever SetConfigSettings receives XML that cannot be
            // deserialized.
            strDeviceName = "SFC";
            bIsDiagnosticEnabled = false;
        }

        /// <summary>
        /// Serializes with Formatting.None, so the result is a single line. It always returns true,
        /// and any serializer exception reaches the caller.
        /// </summary>
        public static bool GetXMLData(PumpConfigDataObject ConfigObj, out string xmlSettings)
        {
            XmlSerializer xmlSerial = new XmlSerializer(typeof(PumpConfigDataObject));
            XmlSerializerNamespaces xmlNamespaces = new XmlSerializerNamespaces();
            xmlNamespaces.Add("d", "PriviRex:PumpConfig");
            xmlNamespaces.Add("x", "PriviRex:PumpConfigXML");
            System.IO.StringWriter sWriter = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(sWriter);
            xmlWriter.Formatting = System.Xml.Formatting.None;
            xmlSerial.Serialize(xmlWriter, ConfigObj);
            // The string is taken from the StringWriter before the writers are closed.
            xmlSettings = sWriter.ToString();
            xmlWriter.Close();
            sWriter.Close();
            return true;
        }

        /// <summary>
        /// Every exception is caught and turned into a false result. Because the assignment comes
        /// after Deserialize, a failed parse leaves the caller's reference unchanged.
        /// </summary>
        public static bool SetXMLData(ref PumpConfigDataObject ConfigObj, string xmlSettings)
        {
            bool bResult = false;
            try
            {
                XmlSerializer xmlSerial = new XmlSerializer(typeof(PumpConfigDataObject));
                System.IO.StringReader sReader = new System.IO.StringReader(xmlSettings);
                ConfigObj = (PumpConfigDataObject)xmlSerial.Deserialize(sReader);
                sReader.Close();

                bResult = true;
            }
            catch (Exception)
            {
                bResult = false;
            }
            return bResult;
        }
    }
    #endregion

    #region Control Data Object
    /// <summary>
    /// Same XML round-trip pattern as the config class, applied to a single Method field.
    /// </summary>
    public class PumpMethodDataObject
    {
        public Method DeviceMethod;

        public PumpMethodDataObject()
        {
            DeviceMethod = new Method();
        }

        public static bool GetXMLData(PumpMethodDataObject MethodObj, out string xmlSettings)
        {
            XmlSerializer xmlSerial = new XmlSerializer(typeof(PumpMethodDataObject));
            XmlSerializerNamespaces xmlNamespaces = new XmlSerializerNamespaces();
            xmlNamespaces.Add("d", "PriviRex:PumpMethod");
            xmlNamespaces.Add("x", "PriviRex:PumpMethodXML");
            System.IO.StringWriter sWriter = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(sWriter);
            xmlWriter.Formatting = System.Xml.Formatting.None;
            xmlSerial.Serialize(xmlWriter, MethodObj);
            xmlSettings = sWriter.ToString();
            xmlWriter.Close();
            sWriter.Close();
            return true;
        }

        /// <summary>
        /// The catch-all returns false and leaves the caller's object as it was when the XML is
        /// invalid.
        /// </summary>
        public static bool SetXMLData(ref PumpMethodDataObject MethodObj, string xmlSettings)
        {
            bool bResult = false;
            try
            {
                XmlSerializer xmlSerial = new XmlSerializer(typeof(PumpMethodDataObject));
                System.IO.StringReader sReader = new System.IO.StringReader(xmlSettings);
                MethodObj = (PumpMethodDataObject)xmlSerial.Deserialize(sReader);
                sReader.Close();
                bResult = true;
            }
            catch (Exception)
            {
                bResult = false;
            }
            return bResult;
        }
    }
    #endregion

    #region Status Data Object
    /// <summary>
    /// Same pattern again, wrapping a single Status field.
    /// </summary>
    public class PumpStatusDataObject
    {
        public Status DeviceStatus;

        public PumpStatusDataObject()
        {
            DeviceStatus = new Status();
        }

        public static bool GetXMLData(PumpStatusDataObject StatusObj, out string xmlSettings)
        {
            XmlSerializer xmlSerial = new XmlSerializer(typeof(PumpStatusDataObject));
            XmlSerializerNamespaces xmlNamespaces = new XmlSerializerNamespaces();
            xmlNamespaces.Add("d", "PriviRex:PumpStatus");
            xmlNamespaces.Add("x", "PriviRex:PumpStatusXML");
            System.IO.StringWriter sWriter = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(sWriter);
            xmlWriter.Formatting = System.Xml.Formatting.None;
            xmlSerial.Serialize(xmlWriter, StatusObj);
            xmlSettings = sWriter.ToString();
            xmlWriter.Close();
            sWriter.Close();
            return true;
        }

        /// <summary>
        /// Returns true only if deserialization completes. Otherwise StatusObj keeps the reference
        /// it was passed in with.
        /// </summary>
        public static bool SetXMLData(ref PumpStatusDataObject StatusObj, string xmlSettings)
        {
            bool bResult = false;
            try
            {
                XmlSerializer xmlSerial = new XmlSerializer(typeof(PumpStatusDataObject));
                System.IO.StringReader sReader = new System.IO.StringReader(xmlSettings);
                StatusObj = (PumpStatusDataObject)xmlSerial.Deserialize(sReader);
                sReader.Close();
                bResult = true;
            }
            catch (Exception)
            {
                bResult = false;
            }
            return bResult;
        }
    }
    #endregion


}
