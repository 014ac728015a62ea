#pragma warning disable 108
#pragma warning disable 114

namespace PriviRex {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Jalvivex.A5.Objects;
    using Agilent.RapidControl.ConfigInterfaces;
    using Agilent.RapidControl.DataInterfaces;
    using Agilent.RapidControl.GenericInterfaces;
    using Agilent.RapidControl.Types;

    
    /// <summary>
    /// Every query reads the single configuration object held here. So the settings last loaded
    /// through SetConfigSettings decide the trace counts, labels, serial number, firmware revision
    /// and port until the next load. Handlers attached to the base events are accepted but
    /// discarded.
    /// </summary>
    public class ConfigIF    :  IRCConfigIFAuxTrace
                               , IRCConfigIFMonitorTrace
                               , IRCConfigIFBaseEvents
    {
        // internal member variable definitions.

        // PumpConfigDataObject class contains all of the relevant
        // data for this config IF and related tabs (Status and Control).
        // It also provides methods to
        // serialize/deserialize this object in XML format.
        private PumpConfigDataObject m_ConfigDataObject = new PumpConfigDataObject();


        #region Constructors and Destructors

        /// <summary>
        /// Does no work of its own, because the configuration field is already built by its
        /// initializer. Every query therefore answers from that object's constructor values before
        /// any settings are loaded.
        /// </summary>
        public ConfigIF()
        {            
        }

        #endregion

        
        #region event handler .NET declarations for IRCConfigIFBaseEvents interface

        /// <summary>
        /// Expose the event handler .NET definitions for use in connecting to a Driver object and hooking up events.
        /// </summary>
        // empty event handler definitions since we are not using response code for this event
        public event LogEntryEventHandler LogEntry
        {
            // The accessor returns without storing the handler, so subscribing has no effect and
            // no log entries ever reach a subscriber from this class.
            add
            {
                return;
            }
            // Removing is likewise a no-op, which matches add storing nothing: there is never
            // anything to detach.
            remove
            {

                return;
            }
        }

        /// <summary>
        /// Same pattern as LogEntry: handlers are neither stored nor raised, so a driver connected
        /// to this object receives no requests through this event.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest
        {
            add
            {
                return;
            }
            remove
            {
                return;
            }
        }

        #endregion

        //        
        //--------INPUT AND OUTPUT METHODS--------------
        //       

        #region IRCConfigIFBase methods

        /// <summary>
        /// Retrieves a description of what your config IF supports regarding configuration options.  Since configuration
        /// options are part of the serialized configuration (GetDefaultConfigSettings/SetConfigSettings), the instrument-specific
        /// parts of your configuration information must be defined by IRCConfigIFBase method GetDefaultConfigSettings 
        /// (and written to initialize and persist your instrument specific config data) and also from SetConfigSettings (so
        /// that it can be read in when ChemStation requests your IF object to deserialize configuration information
        /// back into your IF object).
        /// </summary>
        /// <param name="configOptions"></param>
        // Fill an IRCConfigOptions object and return it
        public void GetConfigOptions(out IRCConfigOptions configOptions)
        {
            // Each call creates a fresh helper, so no two calls share one options object. The
            // options this method never assigns (baseline check, system check, system suitability,
            // method volume) stay at their default false.
            configOptions = new RCConfigOptionsHelper();

            // Constant text, independent of the loaded configuration, so every instance of this
            // class reports the same storage name.
            configOptions.UniqueStorageName = "BraveTia";
            // The tab and tray labels follow strDeviceName in whatever configuration is held at
            // call time. Calling this before SetConfigSettings therefore reports the name from the
            // freshly constructed object.
            configOptions.TabLabel = m_ConfigDataObject.strDeviceName;	//Overri this on config IF creation
            configOptions.ASTrayLabel = m_ConfigDataObject.strDeviceName; //Override this on config IF creation

            configOptions.WantFractionCollection = false;          // with fraction collection?            
            configOptions.WantPrePostSequencePhases = false;       // do you have separate sequence phases for pre and post run activities?
            // Download tab and upload method support are switched on here, while fraction
            // collection, pre/post sequence phases, PDA and SEC are all reported off.
            configOptions.WantDownloadTabSupport =true;           // supports a download control activity tab
            configOptions.WantUploadMethodSupport = true;         // supports upload method     
            configOptions.HideExpectedTraceGraph = true;           // for GC the expected method uses a trace graph

            configOptions.EnablePDA = false;                       // with PDA?
            configOptions.EnableSEC = false;                       // with SEC      

            //
            configOptions.SerialNumber = m_ConfigDataObject.DeviceConfig.SerialNumber;
            // The module ID is fixed text. The serial number and firmware revision come from
            // DeviceConfig, so they reflect the last loaded settings rather than anything read
            // from the device at this point.
            configOptions.ModuleID = "SFC Fusion A5";
            configOptions.FirmwareRevision = m_ConfigDataObject.DeviceConfig.FwVersion;
            // Sample identification is the only identification option turned on, and it is set
            // unconditionally.
            configOptions.SampleIdentification = true;

                        
        }


        /// <summary>
        ///		Method to determine the key(s) that shall be locked when the client (here: HP-ChemStation) is in run mode. The GC combines the information from all configuration interface DLLs in use
        ///		to generate an union of all the "keys" and locks them during run mode. The device can unlock these keys once in a while, in a synchronized matter, to enable the user to do some quick changes
        ///		while the system is running (e.g. change the name of the data file, ...).
        ///		Return value:	if ( nSlots == null ) => No keys will be locked.
        ///						if ( nSlots[0] != -1 ) => Only the entries of this array will be locked (array specifies the "index of the key", -1 in this array releases all the locks.
        ///														keyboards key #1 = 0, key #2 = 1, knob = 10, ...).
        /// </summary>
        /// <param name="nSlots">Integer array.</param>	
        public void GetKeySlots(out int[] nSlots)
        {
            // A null array, rather than an empty one, selects the no-lock case described above, so
            // this interface asks for no keys to be locked during a run.
            nSlots = null;
        }
       

        /// <summary>
        /// Returns the default configuration settings of your control as an XML string. These settings are the default
        /// settings governing how your control configuration dialog should be initialized when it is first opened, and
        /// that it likely should be initialized to prior to attempting to connect/communicate with your instrument.
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        // Fill a string with an XMLserialized version of the config IF object
        // and return it
        public void GetDefaultConfigSettings(out string xmlConfigSettings)
        {
            // uses friend function serialization toXML
            PumpConfigDataObject.GetXMLData(m_ConfigDataObject, out xmlConfigSettings);
        }


        /// <summary>
        /// Reads the configuration settings from an XML string back into the config IF object.
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The object is passed by ref so the deserializer can replace the held instance.
            // Everything read afterwards sees the new settings at once: options, connection, trace
            // counts and trace mapping. From then on GetDefaultConfigSettings serializes these
            // loaded settings rather than the constructor values.
            PumpConfigDataObject.SetXMLData(ref m_ConfigDataObject, xmlConfigSettings);
        }


        /// <summary>
        /// Returns a connection info structure so therequesting caller knows how your instrument will connect to the GC system (e.g. RS-232C or LAN).
        /// </summary>
        /// <param name="connectionInfo"></param>
        // Fill an IRCConnectionInfo object and return it
        public void GetConnectionInfo(out IRCConnectionInfo connectionInfo)
        {
            // add the code to set operational items on the configuration tab
            connectionInfo = new RCConnectionInfoHelper();
            // The COM port from the loaded connection settings becomes the address. The remaining
            // fields are constants describing a serial link that is not shared and has an empty
            // sub-address.
            connectionInfo.Address = m_ConfigDataObject.ConnectConfig.ComPort;
            connectionInfo.SubAddress = "";
            connectionInfo.SharedPort = false;
            // The type stays serial whatever value the configured port holds, so a port setting
            // alone cannot switch this to another transport.
            connectionInfo.Type = "RS232";
            connectionInfo.Details = "none";
        }

        #endregion

        #region IRCConfigIFAuxTrace methods

        /// <summary>
        /// Override this to return the total number of Aux traces you support for
        /// methods and data files. 
        /// </summary>
        /// <returns></returns>
        public int GetTotalNumberOfAuxTraces()
        {
            // return 0 if you have no AuxTraces

            //Always have back and booster pressure
            //

            //Diagnostics will add the following traces
            //
            if(m_ConfigDataObject.bIsDiagnosticEnabled == false)
            {
                // Without diagnostics only the pressure traces are counted. Back and booster
                // pressure are always present, and aux pressure is added when the sensor is
                // installed, giving 3 with the sensor or 2 without.
                if(m_ConfigDataObject.DeviceConfig.InstalledOptions.AuxPresSensor == true)
                {
                    return 3;
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                // With diagnostics the twelve further descriptions, indices 4 to 15 (motor
                // position through diagnostic 4), are added. That gives 3 + 12 = 15 with the aux
                // sensor and 2 + 12 = 14 without.
                if(m_ConfigDataObject.DeviceConfig.InstalledOptions.AuxPresSensor == true)
                {
                    // Fifteen is also the largest index the trace switch handles, so with the
                    // sensor every advertised number maps to its own case with no shift.
                    return 15;
                }
                else
                {
                    // Without the sensor, number 14 is shifted to index 15 in GetAuxTraceInfo, so
                    // the last advertised trace is still diagnostic 4.
                    return 14;
                }
            }
        }


        /// <summary>
        /// Override to allow a caller to request the IRCAuxTraceInfo for the specified trace number.
        /// </summary>
        /// <param name="nTraceNumber"></param>
        /// <param name="traceInfoObj"></param>
        // Note that both the Rapid Control IF interface and (where appropriate)
        // the Chemstation Data file save interface must be exactly synchronized,
        // since .CH data files are stored in a table of named buffers.
        public void GetAuxTraceInfo(int nTraceNumber, out IRCAuxTraceInfo traceInfoObj)
        {
            // A new helper is created per call, and its nested storage-info helper is created with
            // it, so the writes below need no extra allocation.
            RCAuxTraceInfoHelper traceinfo = new RCAuxTraceInfoHelper();

            // TraceIndex only chooses which description to return. nTraceNumber stays unchanged
            // and is the value stored as the signal index.
            int TraceIndex = nTraceNumber;

            // Without the aux sensor, numbers from 3 up shift by one to skip the aux pressure
            // case. Example: trace 3 becomes index 4 (motor position), and trace 14, the last of
            // 14, becomes index 15 (diagnostic 4).
            if(m_ConfigDataObject.DeviceConfig.InstalledOptions.AuxPresSensor == false)
            {
                if(nTraceNumber >= 3)
                {
                    // The monitor path applies the same shift. Keep both in step, or the aux and
                    // monitor lists will describe different signals for the same number.
                    TraceIndex = TraceIndex + 1;
                }
            }

            // Cases start at 1. A number that maps outside 1 to 15 (zero, negative, or beyond the
            // advertised count) matches no case, so the helper goes out with its field defaults.
            switch(TraceIndex)
            {
                case 1:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_BackPressure;
                    // Pressure traces use a multiplier of 0.001 with the bar axis title.
                    // Temperatures use 0.1, while steps, rpm, percentages and the diagnostic
                    // traces use 1.0.
                    traceinfo.YAxisMult = 0.001d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_BAR;
                    traceinfo.DetectorName = "SFC";

                    // The storage entry reuses the trace name as its signal ID and the detector
                    // name as its storage name. Changing a trace-name resource string therefore
                    // also changes the stored signal ID, which the note above requires to stay in
                    // sync with the data file.
                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    // The caller's number is stored, not TraceIndex. Example: without the aux
                    // sensor, motor position is stored with index 3; with the sensor it is stored
                    // with index 4.
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;

                    break;
                case 2:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_BoosterPressure;
                    traceinfo.YAxisMult = 0.001d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_BAR;
                    traceinfo.DetectorName = "SFC";

                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;

                    break;
                case 3:
                    // Reached only when the aux sensor is installed, because without it the shift
                    // turns number 3 into index 4 and no number ever lands on 3.
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_AuxPressure;
                    traceinfo.YAxisMult = 0.001d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_BAR;
                    traceinfo.DetectorName = "SFC";

                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;
                    break;

                // Indices 4 onward are the diagnostic traces. The switch maps them for any number
                // passed in, but the count methods only advertise them when bIsDiagnosticEnabled
                // is true.
                case 4:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_MotorPosition;
                    traceinfo.YAxisMult = 1.0d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_Steps;
                    traceinfo.DetectorName = "SFC";

                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;
                    break;
                case 5:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_NozzleTemp;
                    traceinfo.YAxisMult = 0.1d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_C;
                    traceinfo.DetectorName = "SFC";

                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;
                    break;
                case 6:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_ReferencePressure;
                    traceinfo.YAxisMult = 0.001d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_BAR;
                    traceinfo.DetectorName = "SFC";

                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;
                    break;
                case 7:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_DeltaPressure;
                    traceinfo.YAxisMult = 0.001d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_BAR;
                    traceinfo.DetectorName = "SFC";

                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;
                    break;
                case 8:
                    // The booster rpm setpoint is reported unscaled, with the rpm axis title.
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_BoosterRpmSetpt;
                    traceinfo.YAxisMult = 1.0d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_Rpm;
                    traceinfo.DetectorName = "SFC";

                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;
                    break;
                case 9:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_ChillerTemp;
                    traceinfo.YAxisMult = 0.1d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_C;
                    traceinfo.DetectorName = "SFC";

                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;
                    break;
                case 10:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_NozzleTempDutyCycle;
                    traceinfo.YAxisMult = 1.0d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_PERCENTON;
                    traceinfo.DetectorName = "SFC";

                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;
                    break;
                case 11:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_ChillerDutyCycle;
                    traceinfo.YAxisMult = 1.0d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_PERCENTON;
                    traceinfo.DetectorName = "SFC";

                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;
                    break;
                case 12:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_CO2SupplyPressure;
                    traceinfo.YAxisMult = 0.001d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_BAR;
                    traceinfo.DetectorName = "SFC";

                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;
                    break;

                case 13:
                    // The three diagnostic traces share the STR_Arb axis title and a multiplier of
                    // 1.0, and differ only in their name resource.
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_Diagnostic2;
                    traceinfo.YAxisMult = 1.0d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_Arb;
                    traceinfo.DetectorName = "SFC";

                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;
                    break;

                case 14:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_Diagnostic3;
                    traceinfo.YAxisMult = 1.0d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_Arb;
                    traceinfo.DetectorName = "SFC";

                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;
                    break;

                case 15:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_Diagnostic4;
                    traceinfo.YAxisMult = 1.0d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_Arb;
                    traceinfo.DetectorName = "SFC";

                    traceinfo.ChemStationTraceInfo.SignalID = traceinfo.TraceName;
                    traceinfo.ChemStationTraceInfo.SignalIndex = nTraceNumber;
                    traceinfo.ChemStationTraceInfo.StorageName = traceinfo.DetectorName;
                    break;

            }
            // Assigned after the switch, so the out parameter is set on every path, including
            // unmatched numbers.
            traceInfoObj = traceinfo;

        }
        #endregion

        #region IRCConfigIFMonitorTrace methods

        /// <summary>
        /// Override this to define your instrument compatibility with Agilent trace plot.
        /// </summary>
        /// <returns></returns>
        public int GetTotalNumberOfMonitorTraces()
        {
            // return 0 if you have no AuxTraces

            //Always have back and booster pressure
            //

            //Diagnostics will add the following traces
            //
            if (m_ConfigDataObject.bIsDiagnosticEnabled == false)
            {
                // Same counts as GetTotalNumberOfAuxTraces: 2 or 3 without diagnostics, 14 or 15
                // with them. Both count methods must change together with the mappings in the two
                // trace-info methods.
                if (m_ConfigDataObject.DeviceConfig.InstalledOptions.AuxPresSensor == true)
                {
                    return 3;
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                if (m_ConfigDataObject.DeviceConfig.InstalledOptions.AuxPresSensor == true)
                {
                    return 15;
                }
                else
                {
                    return 14;
                }
            }
        }


        /// <summary>
        /// Override this device to provide a method for identifying the Trace Names (readbacks) and Y axis labeling you wish to show on 
        /// the trace plot.
        /// </summary>
        /// <param name="nTraceNumber"></param>
        /// <param name="traceInfoObj"></param>
        // Note that both the Rapid Control IF interface and (where appropriate)
        // the Chemstation Data file save interface must be exactly synchronized,
        // since .CH data files are stored in a table of named buffers.
        public void GetMonitorTraceInfo(int nTraceNumber, out IRCMonitorTraceInfo traceInfoObj)
        {
            // The monitor helper holds the signal ID and index itself instead of in a nested
            // storage object, and adds a position ID and a device short name.
            RCMonitorTraceInfoHelper traceinfo = new RCMonitorTraceInfoHelper();

            int TraceIndex = nTraceNumber;

            // Same shift as in GetAuxTraceInfo: without the aux sensor, numbers from 3 up move up
            // by one. Trace 3 therefore gets the motor position description and position ID D.
            if (m_ConfigDataObject.DeviceConfig.InstalledOptions.AuxPresSensor == false)
            {
                if(nTraceNumber >= 3)
                {
                    TraceIndex++;
                }
            }

            // Unmatched numbers keep the helper's defaults, so such a trace is reported as name
            // "test", position A and signal ID "none".
            switch(TraceIndex)
            {
                case 1:
                    // Monitor traces use the SFC-prefixed resource strings, separate from the
                    // names used for aux traces, so the two lists can be relabelled independently.
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCBackPressure;
                    traceinfo.YAxisMult = 0.001d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_BAR;
                    traceinfo.DetectorName = "SFC";
                    // Position IDs run from A to O and follow the remapped index, one letter per
                    // description. A letter therefore stays with its signal whether or not the
                    // missing aux sensor shifts the numbering.
                    traceinfo.DetectorPositionID = "A";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    // As in the aux path, the index is the caller's number, so the letter and the
                    // index can be one step apart. Without the aux sensor, position D carries
                    // index 3.
                    traceinfo.SignalIndex = nTraceNumber;
                    break;
                case 2:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCBoosterPressure;
                    traceinfo.YAxisMult = 0.001d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_BAR;
                    traceinfo.DetectorName = "SFC";
                    traceinfo.DetectorPositionID = "B";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    traceinfo.SignalIndex = nTraceNumber;
                    break;
                case 3:
                    // Like the aux case, this is reachable only with the aux sensor installed, so
                    // letter C never appears without it.
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCAuxPressure;
                    traceinfo.YAxisMult = 0.001d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_BAR;
                    traceinfo.DetectorName = "SFC";
                    traceinfo.DetectorPositionID = "C";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    traceinfo.SignalIndex = nTraceNumber;
                    break;

                case 4:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCMotorPosition;
                    traceinfo.YAxisMult = 1.0d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_Steps;
                    traceinfo.DetectorName = "SFC";
                    traceinfo.DetectorPositionID = "D";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    traceinfo.SignalIndex = nTraceNumber;
                    break;

                case 5:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCNozzleTemp;
                    traceinfo.YAxisMult = 0.1d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_C;
                    traceinfo.DetectorName = "SFC";
                    traceinfo.DetectorPositionID = "E";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    traceinfo.SignalIndex = nTraceNumber;
                    break;
                case 6:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCReferencePressure;
                    traceinfo.YAxisMult = 0.001d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_BAR;
                    traceinfo.DetectorName = "SFC";
                    traceinfo.DetectorPositionID = "F";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    traceinfo.SignalIndex = nTraceNumber;
                    break;

                case 7:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCDeltaPressure;
                    traceinfo.YAxisMult = 0.001d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_BAR;
                    traceinfo.DetectorName = "SFC";
                    traceinfo.DetectorPositionID = "G";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    traceinfo.SignalIndex = nTraceNumber;
                    break;
                case 8:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCBoosterRpmSetpt;
                    traceinfo.YAxisMult = 1.0d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_Rpm;
                    traceinfo.DetectorName = "SFC";
                    traceinfo.DetectorPositionID = "H";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    traceinfo.SignalIndex = nTraceNumber;
                    break;
                case 9:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCChillerTemp;
                    traceinfo.YAxisMult = 0.1d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_C;
                    traceinfo.DetectorName = "SFC";
                    traceinfo.DetectorPositionID = "I";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    traceinfo.SignalIndex = nTraceNumber;
                    break;
                case 10:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCNozzleTempDutyCycle;
                    traceinfo.YAxisMult = 1.0d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_PERCENTON;
                    traceinfo.DetectorName = "SFC";
                    traceinfo.DetectorPositionID = "J";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    traceinfo.SignalIndex = nTraceNumber;
                    break;
                case 11:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCChillerDutyCycle;
                    traceinfo.YAxisMult = 1.0d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_PERCENTON;
                    traceinfo.DetectorName = "SFC";
                    traceinfo.DetectorPositionID = "K";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    traceinfo.SignalIndex = nTraceNumber;
                    break;
                case 12:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCCO2SupplyPressure;
                    traceinfo.YAxisMult = 0.001d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_BAR;
                    traceinfo.DetectorName = "SFC";
                    traceinfo.DetectorPositionID = "L";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    traceinfo.SignalIndex = nTraceNumber;
                    break;

                // Positions M, N and O are the diagnostic traces. The counts advertise them only
                // when diagnostics are on, but this switch maps them whatever the flag.
                case 13:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCDiagnostic2;
                    traceinfo.YAxisMult = 1.0d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_Arb;
                    traceinfo.DetectorName = "SFC";
                    traceinfo.DetectorPositionID = "M";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    traceinfo.SignalIndex = nTraceNumber;
                    break;

                case 14:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCDiagnostic3;
                    traceinfo.YAxisMult = 1.0d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_Arb;
                    traceinfo.DetectorName = "SFC";
                    traceinfo.DetectorPositionID = "N";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    traceinfo.SignalIndex = nTraceNumber;
                    break;

                case 15:
                    traceinfo.TraceName = PriviRex.Properties.Resources.STR_SFCDiagnostic4;
                    traceinfo.YAxisMult = 1.0d;
                    traceinfo.YAxisTitle = PriviRex.Properties.Resources.STR_Arb;
                    traceinfo.DetectorName = "SFC";
                    traceinfo.DetectorPositionID = "O";
                    traceinfo.DeviceShortName = "SFC";
                    traceinfo.SignalID = traceinfo.TraceName;
                    traceinfo.SignalIndex = nTraceNumber;
                    break;
            }
            // Set once after the switch, so the out parameter is assigned even when no case
            // matched.
            traceInfoObj = traceinfo;
        }

        #endregion
    }

    #region ConnectionInfoHelper used to marshall out data for IRCConfigIFBase GetConnectionInfo
    /// <summary>
    /// Helper object, marshalls the connection data
    /// required by the IRCConfigIFBase interface.
    /// </summary>
    internal class RCConnectionInfoHelper : IRCConnectionInfo
    {
        #region IRCConnectionInfo Members

        /// <summary>
        /// Backing fields store values unchecked. GetConnectionInfo sets every property on each
        /// call, so a caller never sees values left from an earlier query.
        /// </summary>
        private string m_Address;

        public string Address
        {
            get
            {
                return m_Address;
            }
            set
            {
                m_Address = value;
            }
        }

        private string m_Details;

        public string Details
        {
            get
            {
                return m_Details;
            }
            set
            {
                m_Details = value;
            }
        }

        private bool m_SharedPort;

        public bool SharedPort
        {
            get
            {
                return m_SharedPort;
            }
            set
            {
                m_SharedPort = value;
            }
        }

        private string m_SubAddress;

        public string SubAddress
        {
            get
            {
                return m_SubAddress;
            }
            set
            {
                m_SubAddress = value;
            }
        }

        private string m_Type;

        public string Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        #endregion
    }
    #endregion

    #region ConfigOptionsHelper used to marshall out data for IRCConfigIFBase GetConfigOptions
    /// <summary>
    /// Helper object, marshalls the configuration options
    /// required by the IRCConfigIFBase interface.
    /// </summary>
    internal class RCConfigOptionsHelper : IRCConfigMethodVolumeOption,
        IRCConfigPretreatmentOption,
        IRCConfigOptions
    {
        #region IRCConfigOptions Members

        /// <summary>
        /// Properties that GetConfigOptions does not assign keep their type defaults: false for the
        /// flags, null for the strings.
        /// </summary>
        private string m_ASTrayLabel;

        public string ASTrayLabel
        {
            get
            {
                return m_ASTrayLabel;
            }
            set
            {
                m_ASTrayLabel = value;
            }
        }

        /// <summary>
        /// Never assigned in GetConfigOptions, so baseline check is reported as false; the same
        /// holds for system check and system suitability below.
        /// </summary>
        private bool m_EnableBaselineCheck;

        public bool EnableBaselineCheck
        {
            get
            {
                return m_EnableBaselineCheck;
            }
            set
            {
                m_EnableBaselineCheck = value;
            }
        }

        private bool m_EnablePDA;

        public bool EnablePDA
        {
            get
            {
                return m_EnablePDA;
            }
            set
            {
                m_EnablePDA = value;
            }
        }

        private bool m_EnableSEC;

        public bool EnableSEC
        {
            get
            {
                return m_EnableSEC;
            }
            set
            {
                m_EnableSEC = value;
            }
        }

        private bool m_EnableSystemCheck;

        public bool EnableSystemCheck
        {
            get
            {
                return m_EnableSystemCheck;
            }
            set
            {
                m_EnableSystemCheck = value;
            }
        }

        private bool m_EnableSystemSuitability;

        public bool EnableSystemSuitability
        {
            get
            {
                return m_EnableSystemSuitability;
            }
            set
            {
                m_EnableSystemSuitability = value;
            }
        }

        /// <summary>
        /// Filled from the loaded configuration's firmware version; it is null if that setting is
        /// null, since it is copied without any check.
        /// </summary>
        private string m_FirmwareRevision;

        public string FirmwareRevision
        {
            get
            {
                return m_FirmwareRevision;
            }
            set
            {
                m_FirmwareRevision = value;
            }
        }

        private bool m_HideExpectedTraceGraph;

        public bool HideExpectedTraceGraph
        {
            get
            {
                return m_HideExpectedTraceGraph;
            }
            set
            {
                m_HideExpectedTraceGraph = value;
            }
        }

        private string m_ModuleID;

        public string ModuleID
        {
            get
            {
                return m_ModuleID;
            }
            set
            {
                m_ModuleID = value;
            }
        }

        private bool m_SampleIdentification;

        public bool SampleIdentification
        {
            get
            {
                return m_SampleIdentification;
            }
            set
            {
                m_SampleIdentification = value;
            }
        }

        private string m_SerialNumber;

        public string SerialNumber
        {
            get
            {
                return m_SerialNumber;
            }
            set
            {
                m_SerialNumber = value;
            }
        }

        private string m_TabLabel;

        public string TabLabel
        {
            get
            {
                return m_TabLabel;
            }
            set
            {
                m_TabLabel = value;
            }
        }

        /// <summary>
        /// Receives the fixed storage name from GetConfigOptions; it has no default here.
        /// </summary>
        private string m_UniqueStorageName;

        public string UniqueStorageName
        {
            get
            {
                return m_UniqueStorageName;
            }
            set
            {
                m_UniqueStorageName = value;
            }
        }

        private bool m_WantDownloadTabSupport;

        public bool WantDownloadTabSupport
        {
            get
            {
                return m_WantDownloadTabSupport;
            }
            set
            {
                m_WantDownloadTabSupport = value;
            }
        }

        private bool m_WantFractionCollection;

        public bool WantFractionCollection
        {
            get
            {
                return m_WantFractionCollection;
            }
            set
            {
                m_WantFractionCollection = value;
            }
        }

        private bool m_WantPrePostSequencePhases;

        public bool WantPrePostSequencePhases
        {
            get
            {
                return m_WantPrePostSequencePhases;
            }
            set
            {
                m_WantPrePostSequencePhases = value;
            }
        }

        private bool m_WantUploadMethodSupport;

        public bool WantUploadMethodSupport
        {
            get
            {
                return m_WantUploadMethodSupport;
            }
            set
            {
                m_WantUploadMethodSupport = value;
            }
        }

        #endregion

        #region IRCConfigMethodVolumeOption Members

        /// <summary>
        /// Also never set in GetConfigOptions, so it reports false unless a caller assigns it.
        /// </summary>
        private bool m_MethodVolumeOption;

        public bool MethodVolumeOption
        {
            get
            {
                return m_MethodVolumeOption;
            }
            set
            {
                m_MethodVolumeOption = value;
            }
        }

        #endregion

        #region IRCConfigPretreatmentOption Members

        /// <summary>
        /// Read-only and fixed at false, so unlike the other options it cannot be turned on through
        /// this helper.
        /// </summary>
        public bool EnablePretreatment
        {
            get
            {
                return false;
            }
        }

        #endregion
    }
    #endregion

    #region MonitorTraceHelpers used to marshall out data for IRCConfigIFMonitorTrace GetMonitorTraceInfo
    /// <summary>
    /// Example helper function, helps you provide status information
    /// required by the IRCConfigIFMonitorTrace interface.
    /// </summary>
    internal class RCMonitorTraceInfoHelper : IRCMonitorTraceInfo
    {
        #region IRCMonitorTraceInfo Members

        /// <summary>
        /// These defaults show only when GetMonitorTraceInfo's switch matches no case, because
        /// every matched case overwrites all eight members.
        /// </summary>
        private string m_DetectorName = "SFC";

        public string DetectorName
        {
            get
            {
                return m_DetectorName;
            }
            set
            {
                m_DetectorName = value;
            }
        }

        /// <summary>
        /// This default name is what an unmatched trace number is reported with.
        /// </summary>
        private string m_TraceName = "test";

        public string TraceName
        {
            get
            {
                return m_TraceName;
            }
            set
            {
                m_TraceName = value;
            }
        }

        private double m_YAxisMult = 1.0D;

        public double YAxisMult
        {
            get
            {
                return m_YAxisMult;
            }
            set
            {
                m_YAxisMult = value;
            }
        }

        private string m_YAxisTitle = "";

        public string YAxisTitle
        {
            get
            {
                return m_YAxisTitle;
            }
            set
            {
                m_YAxisTitle = value;
            }
        }

        #endregion

        #region IRCTraceInfoEx Members

        /// <summary>
        /// Position ID, short name, signal ID and index form the extended part of the interface,
        /// and GetMonitorTraceInfo assigns all four in every matched case.
        /// </summary>
        private string m_DetectorPositionID = "A";

        public string DetectorPositionID
        {
            get
            {
                return m_DetectorPositionID;
            }
            set
            {
                m_DetectorPositionID=value;
            }
        }

        private string m_DeviceShortName = "SFC";

        public string DeviceShortName
        {
            get
            {
                return m_DeviceShortName;
            }
            set
            {
                m_DeviceShortName=value;
            }
        }

        /// <summary>
        /// The default signal ID "none" and index 1 likewise appear only for unmatched trace
        /// numbers.
        /// </summary>
        private string m_SignalID = "none";

        public string SignalID
        {
            get
            {
                return m_SignalID;
            }
            set
            {
                m_SignalID=value;
            }
        }

        private int m_SignalIndex = 1;

        public int SignalIndex
        {
            get
            {
                return m_SignalIndex;
            }
            set
            {
                m_SignalIndex=value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Example helper object, showing a possible way to marshall the needed
    /// output data to the IRCMonitorTraceInfo structure.
    /// </summary>
    internal class RCMonitorTraceDataInfoHelper : IRCMonitorTraceDataInfo
    {
        #region IRCMonitorTraceDataInfo Members

        /// <summary>
        /// Both flags start false and the start index at zero, so a new instance reports no reset
        /// and no start until a caller sets them.
        /// </summary>
        private bool m_bResetData = false;

        public bool ResetData
        {
            get
            {
                return m_bResetData;
            }
            set
            {
                m_bResetData = value;
            }
        }

        private bool m_bContainsStart = false;

        public bool ContainsStart
        {
            get
            {
                return m_bContainsStart;
            }
            set
            {
                m_bContainsStart = value;
            }
        }

        private int m_nStartIndex = 0;

        public int StartIndex
        {
            get
            {
                return m_nStartIndex;
            }
            set
            {
                m_nStartIndex = value;
            }
        }

        /// <summary>
        /// The name and axis title start empty rather than null, so readers get an empty string
        /// until a caller sets them.
        /// </summary>
        private string m_TraceName = "";

        public string TraceName
        {
            get
            {
                return m_TraceName;
            }
            set
            {
                m_TraceName = value;
            }
        }

        /// <summary>
        /// The multiplier defaults to 1.0, which leaves values unscaled until a caller sets it.
        /// </summary>
        private double m_dYAxisMult = 1.0d;

        public double YAxisMult
        {
            get
            {
                return m_dYAxisMult;
            }
            set
            {
                m_dYAxisMult = value;
            }
        }

        private string m_YAxisTitle = "";

        public string YAxisTitle
        {
            get
            {
                return m_YAxisTitle;
            }
            set
            {
                m_YAxisTitle = value;
            }
        }

        #endregion
    }
    #endregion
    
    #region AuxTraceHelpers used to marshall out data for IRCConfigIFAuxTrace GetAuxTraceInfo
    /// <summary>
    /// Example helper function, helps you provide status information
    /// required by the IRCConfigIFAuxTrace interface.
    /// </summary>
    internal class RCAuxTraceInfoHelper : IRCAuxTraceInfo
    {
        #region IRCTraceInfoBase Members
        /// <summary>
        /// Each aux helper owns its own nested helper, created here, so GetAuxTraceInfo can write
        /// into it straight away. If this property were set to null, those writes would throw
        /// NullReferenceException.
        /// </summary>
        private IRCChemStationTraceInfo m_ChemStationTraceInfo = new RCChemStationTraceInfoHelper();

        public IRCChemStationTraceInfo ChemStationTraceInfo
        {
            get
            {
                return m_ChemStationTraceInfo;
            }
            set
            {
                m_ChemStationTraceInfo = value;
            }
        }

        private string m_DetectorName = "SFC";

        public string DetectorName
        {
            get
            {
                return m_DetectorName;
            }
            set
            {
                m_DetectorName = value;
            }
        }

        /// <summary>
        /// Defaults survive only for numbers the GetAuxTraceInfo switch does not match; each
        /// matched case sets the name, multiplier, title and detector.
        /// </summary>
        private string m_TraceName = "test";

        public string TraceName
        {
            get
            {
                return m_TraceName;
            }
            set
            {
                m_TraceName = value;
            }
        }

        private double m_YAxisMult = 1.0D;

        public double YAxisMult
        {
            get
            {
                return m_YAxisMult;
            }
            set
            {
                m_YAxisMult = value;
            }
        }

        private string m_YAxisTitle = "";

        public string YAxisTitle
        {
            get
            {
                return m_YAxisTitle;
            }
            set
            {
                m_YAxisTitle = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Example helper object, showing a possible way to marshall the needed
    /// output data to the IRCAuxTraceInfo structure.
    /// </summary>
    internal class RCChemStationTraceInfoHelper : IRCChemStationTraceInfo
    {
        #region IRCChemStationTraceInfo Members

        /// <summary>
        /// These defaults stand until GetAuxTraceInfo copies in the trace name, the caller's trace
        /// number and the detector name.
        /// </summary>
        private string m_SignalID = "sig";

        public string SignalID
        {
            get
            {
                return m_SignalID;
            }
            set
            {
                m_SignalID = value;
            }
        }

        private int m_SignalIndex = 1;

        public int SignalIndex
        {
            get
            {
                return m_SignalIndex;
            }
            set
            {
                m_SignalIndex = value;
            }
        }

        private string m_StorageName = "SFC";

        public string StorageName
        {
            get
            {
                return m_StorageName;
            }
            set
            {
                m_StorageName = value;
            }
        }

        #endregion
    }


    /// <summary>
    /// Example helper object, showing a possible way to marshall the needed
    /// output data to the IRCAuxTraceDataInfo structure.
    /// </summary>
    internal class RCAuxTraceDataInfoHelper : IRCAuxTraceDataInfo
    {
        #region IRCAuxTraceDataInfo Members

        /// <summary>
        /// Starts false, so an instance reports no end of data until a caller sets it.
        /// </summary>
        private bool m_bEndOfData = false;

        public bool EndOfData
        {
            get
            {
                return m_bEndOfData;
            }
            set
            {
                m_bEndOfData = value;
            }
        }

        #endregion
    }
    #endregion



#region Helper Classes

/// <summary>
/// Helper class object, used to aid in implemnting the
/// IRCGenericItemActions interface.
/// </summary>
internal class RCGenericItemActionHelper : IRCGenericItem,
	IRCGenericItemStatus,
	IRCGenericItemAction,
	IRCGenericItemObjectChangedEvent
{
    /// <summary>
    /// Execute invokes this callback with the item's ID. It must be non-null, because Execute calls
    /// it without a check.
    /// </summary>
    private GenericItemActionDelegate m_ExecutionCall;   
    
    // constructor
	public RCGenericItemActionHelper( string pID, string pName, string pDescription, GenericItemActionDelegate pExecutionCall)
	{
        // The values are assigned through the properties, which store them straight into the
        // backing fields. Enabled, IsCheckStyleItem and CheckState keep their defaults: true,
        // false and Mixed.
        ID = pID;
        Name = pName;
        Description = pDescription;
        m_ExecutionCall = pExecutionCall;
	}


    #region IRCGenericItemAction Members
    /// <summary>
    /// Mixed until a caller assigns a state; nothing in this class changes it.
    /// </summary>
    private EItemCheckState m_CheckState = EItemCheckState.Mixed;

    public EItemCheckState CheckState
    {
        get
        {
            return m_CheckState;
        }
        set
        {
            m_CheckState = value;
        }
    }

    /// <summary>
    /// The ID is read at call time, so changing ID after construction changes what the callback
    /// receives. A null callback throws NullReferenceException here.
    /// </summary>
    public void Execute()
	{
		m_ExecutionCall(m_ID);
	}
	#endregion

	#region IRCGenericItemBase Members
    private string m_Description;
    public string Description
    {
        get
        {
            return m_Description;
        }
        set
        {
            m_Description = value;
        }
    }

    /// <summary>
    /// Starts true, so the item reads as enabled until the first status update that has a Changed
    /// subscriber. SetDeviceStatus writes this field directly rather than through the setter.
    /// </summary>
    private bool m_Enabled = true;
    public bool Enabled
    {
        get
        {
            return m_Enabled;
        }
        set
        {
            m_Enabled = value;
        }
    }

    private string m_ID;

    public string ID
    {
        get
        {
            return m_ID;
        }
        set
        {
            m_ID = value;
        }
    }

    /// <summary>
    /// Never set in this class, so the item is not check-style unless a caller assigns it.
    /// </summary>
    private bool m_IsCheckStyleItem;

    public bool IsCheckStyleItem
    {
        get
        {
            return m_IsCheckStyleItem;
        }
        set
        {
            m_IsCheckStyleItem = value;
        }
    }

    private string m_Name;

    public string Name
    {
        get
        {
            return m_Name;
        }
        set
        {
            m_Name = value;
        }
    }
	#endregion

	#region IRCGenericItemObjectChangedEvent Members
    /// <summary>
    /// Records whether Enabled has been set from status at least once. This lets the first update
    /// always raise Changed and later ones raise it only on a real change.
    /// </summary>
    private bool m_EnabledInitialized = false;

	/// <summary>
	/// Raised with no arguments from SetDeviceStatus. A handler must be attached before status
	/// arrives for updates to touch Enabled at all.
	/// </summary>
	public event Agilent.RapidControl.GenericInterfaces.ObjectChangedEventHandler Changed;

	#endregion

	#region IRCGenericItemStatus Members

	/// <summary>
	/// Each call works out the enabled state afresh from the status it receives, without looking at
	/// earlier status strings.
	/// </summary>
	public void SetDeviceStatus(string xmlStatus)
	{
		bool bEnabled;

		//Deserialize status information..
		PumpStatusDataObject statusdataobj = new PumpStatusDataObject();
		// The ref argument lets the deserializer replace the instance just created, and the run
		// state is read from whatever object it leaves behind.
		PumpStatusDataObject.SetXMLData(ref statusdataobj, xmlStatus);

		// manage your commands as can be done from the generic tab.
        // get the state of the instrument        
        bEnabled = (   (statusdataobj.DeviceStatus.RunState != Jalvivex.A5.Objects.DrvRunState.RUNSTATE_IDLE) && 
            (statusdataobj.DeviceStatus.RunState != Jalvivex.A5.Objects.DrvRunState.RUNSTATE_OFFLINE));
		// The state computed above is true for any run state other than idle and offline. With no
		// subscriber the method returns without changing Enabled or the initialized flag, so the
		// first update after someone subscribes still counts as the first one.
		if((Changed != null))
		{
			// Test for if the enabled state has been initialized.  When true, compare the state
			// to fire an event for when there has been a change in the items state.  Otherwise when
			// not initialized, run the routine below that fires an event anyway.
			if(m_EnabledInitialized)
			{
				// Only a real change is written and announced, so repeated identical status
				// updates raise no events.
				if( bEnabled != m_Enabled )
				{
					m_Enabled = bEnabled;
					Changed();
				}
			}
			else
			{
				// The flag is set before the event is raised. A handler that synchronously feeds
				// another status update therefore takes the compare path instead of firing again
				// unconditionally.
				m_EnabledInitialized = true;
				m_Enabled = bEnabled;
				// The first update with a subscriber raises Changed even when the new state equals
				// the default true, so every subscriber gets an initial notification.
				Changed();
			}
		}
	}
	#endregion
}
#endregion

}
