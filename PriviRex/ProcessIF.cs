/*
 * Acts as the non-visual process side of the pump driver, holding the current method and config as
 * parsed data objects. These are mirrored by MethodResources and ConfigResources, which
 * GetResourceInterface hands out by name. The Set*Settings calls update the local copy first and
 * then push the same XML to the resource object, while the resources' change events copy XML
 * edited through them back into the local copy. Runtime is exchanged with the host in seconds,
 * while the method stores minutes. The same state also feeds the audit trail between two method
 * XMLs, the printable method summary and the description of each auxiliary trace.
 */
using System;
using System.Collections.Generic;

using Agilent.RapidControl;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.ProcessInterfaces;

using Agilent.RapidControl.ResourceInterfaces;

using NLog;

namespace PriviRex
{
    /// <summary>
    /// One object implements every host process interface listed here, so all of them share the two
    /// data objects and the two resource objects below.
    /// </summary>
    public class ProcessIF : IRCProcessIFAuxTrace, IRCProcessIFMethodResolution, IRCProcessDeviceGroupRuntime, IRCProcessIFFormatMethodSettings, IRCResourcesProvider
    {
        /// <summary>
        /// Created once in the constructor and handed out by GetResourceInterface; each keeps its
        /// own XML copy of the settings.
        /// </summary>
        private ConfigResources m_ConfigResources;
        private MethodResources m_MethodResources;

        /// <summary>
        /// Local parsed copies read by runtime, aux trace and formatting calls; they start at the
        /// data objects' defaults.
        /// </summary>
        private PumpConfigDataObject m_ConfigDataObject = new PumpConfigDataObject();
        private PumpMethodDataObject m_MethodDataObject = new PumpMethodDataObject();

        public ProcessIF()
        {
            string xmlConfigSettings;

            // Seeding each resource from the default objects' XML makes the resources and the
            // local copies agree before any Set call arrives.
            PumpConfigDataObject.GetXMLData(this.m_ConfigDataObject, out xmlConfigSettings);
            this.m_ConfigResources = new ConfigResources(xmlConfigSettings);
            // Subscribing here lets config changes made through the resource object flow back into
            // m_ConfigDataObject.
            this.m_ConfigResources.ConfigChanged += new ConfigResources.ConfigChangedEventHandler(this.m_ConfigResources_ConfigChanged);


            string xmlMethodSettings;

            PumpMethodDataObject.GetXMLData(this.m_MethodDataObject, out xmlMethodSettings);
            this.m_MethodResources = new MethodResources(xmlMethodSettings);
            // Likewise, method edits made through the resource object are copied back into
            // m_MethodDataObject.
            this.m_MethodResources.MethodChanged += new MethodResources.MethodChangedEventHandler(this.m_MethodResources_MethodChanged);

        }

        /// <summary>
        /// Only the local copy is replaced; nothing is pushed back to m_MethodResources from this
        /// handler.
        /// </summary>
        private void m_MethodResources_MethodChanged(string xmlMethodSettings)
        {
            PumpMethodDataObject.SetXMLData(ref this.m_MethodDataObject, xmlMethodSettings);

        }

        /// <summary>
        /// Mirrors the method handler for config: the local copy is replaced from the resource's
        /// XML.
        /// </summary>
        private void m_ConfigResources_ConfigChanged(string xmlConfigSettings)
        {
            PumpConfigDataObject.SetXMLData(ref this.m_ConfigDataObject, xmlConfigSettings);
        }
#region Events

        /// <summary>
        /// Handlers are accepted and discarded; this class never raises log entries or driver
        /// requests.
        /// </summary>
        public event Agilent.RapidControl.Types.LogEntryEventHandler LogEntry
        {
            add { }
            remove { }
        }

        public event Agilent.RapidControl.Types.DriverRequestEventHandler DriverRequest
        {
            add { }
            remove { }
        }
#endregion

#region IRCProcessDeviceGroupRuntime, etc
        /// <summary>
        /// A fixed value is returned whatever the current method holds.
        /// </summary>
        public double GetDeviceMaximumRunTime()
        {
            return 99999.9;
        }

        /// <summary>
        /// Always false, whatever device type and data are passed.
        /// </summary>
        public bool IsTargetDevice(int lDeviceType, int lData)
        {
            return false;
        }

        /// <summary>
        /// Exit is always allowed with an empty reason; the status XML is not examined.
        /// </summary>
        public bool IsOKToExit(string xmlStatus, out string strWhyNot)
        {
            strWhyNot = "";
            return true;
        }

        public void SetConfigSettings(string xmlConfigSettings)
        {
            PumpConfigDataObject.SetXMLData(ref this.m_ConfigDataObject, xmlConfigSettings);
            // The resource object receives the same XML after the local copy, keeping both views
            // consistent.
            this.m_ConfigResources.SetConfigData(xmlConfigSettings);
        }

        public bool ValidateEntireMethod()
        {
            // Always reports the method as valid.
            return true;
        }

        /// <summary>
        /// Create an audit trail by comparing the old method to the new method, parameter by parameter. An audit message
        /// is generated for each difference and appended into a string which represents the entire audit message.
        /// </summary>
        /// <param name="xmlOldMethodSettings">a string containing the XML-serialized old device method</param>
        /// <param name="xmlNewMethodSettings">a string containing the XML-serialized new device method</param>
        /// <returns>A string describing the changes between the old method and the new method, or an empty
        /// string if no audited parameter changed.</returns>
        public string GetMethodSettingsAuditTrail(string xmlOldMethodSettings, string xmlNewMethodSettings)
        {
            // Messages are appended in a fixed order: nozzle pressure, nozzle temperature,
            // stop-time mode, stop time, extended ready; each resource string carries its own
            // separators.
            string strOutMsg = "";

            // Both sides are parsed into fresh objects, so building the audit trail never changes
            // m_MethodDataObject.
            PumpMethodDataObject OldMethodDataObject = new PumpMethodDataObject();
            PumpMethodDataObject.SetXMLData(ref OldMethodDataObject, xmlOldMethodSettings);

            PumpMethodDataObject NewMethodDataObject = new PumpMethodDataObject();
            PumpMethodDataObject.SetXMLData(ref NewMethodDataObject, xmlNewMethodSettings);


            //Nozzle Pressure
            if (OldMethodDataObject.DeviceMethod.NozzlePres != NewMethodDataObject.DeviceMethod.NozzlePres)
                strOutMsg += string.Format(Properties.Resources.STR_NozzlePressureChanged,
                                                                            OldMethodDataObject.DeviceMethod.NozzlePres, Properties.Resources.STR_BAR,
                                                                            NewMethodDataObject.DeviceMethod.NozzlePres, Properties.Resources.STR_BAR);
            //Nozzle Temperature
            if (OldMethodDataObject.DeviceMethod.NozzleTemp != NewMethodDataObject.DeviceMethod.NozzleTemp)
                strOutMsg += string.Format(Properties.Resources.STR_NozzleTemperatureChanged,
                                                                            OldMethodDataObject.DeviceMethod.NozzleTemp, Properties.Resources.STR_C,
                                                                            NewMethodDataObject.DeviceMethod.NozzleTemp, Properties.Resources.STR_C);
            //Use Local Stop Time
            if (OldMethodDataObject.DeviceMethod.UseLocalStopTime != NewMethodDataObject.DeviceMethod.UseLocalStopTime)
            {
                // The two flags are known to differ here, so an old value of true means the new
                // one is false, and the message names that direction.
                if (OldMethodDataObject.DeviceMethod.UseLocalStopTime)
                    strOutMsg += Properties.Resources.STR_StoptimeUsageChangedFromLocalToMaster;
                else
                    strOutMsg += Properties.Resources.STR_StoptimeUsageChangedFromMasterToLocal;

            }
            // Stop time is compared only when the new method uses local stop time. For example,
            // old local at 10 and new master at 12 yields only the local-to-master message, while
            // old master and new local at a different stop time yields both messages.
            if (NewMethodDataObject.DeviceMethod.UseLocalStopTime)
                if (OldMethodDataObject.DeviceMethod.StopTime != NewMethodDataObject.DeviceMethod.StopTime)
                    strOutMsg += string.Format(Properties.Resources.STR_StoptimeChanged,
                                                                            OldMethodDataObject.DeviceMethod.StopTime,
                                                                            NewMethodDataObject.DeviceMethod.StopTime);
            //Use Extended Ready
            if (OldMethodDataObject.DeviceMethod.UseExtendedReadyBand != NewMethodDataObject.DeviceMethod.UseExtendedReadyBand)
            {
                // As with stop-time usage, the old flag alone picks which of the two direction
                // messages is appended.
                if (OldMethodDataObject.DeviceMethod.UseExtendedReadyBand)
                    strOutMsg += Properties.Resources.STR_UseScreeningReadyCriteriaChangedFromCheckedToUnchecked;
                else
                    strOutMsg += Properties.Resources.STR_UseScreeningReadyCriteriaChangedFromUncheckedToChecked;
            }


            // Identical old and new values for all audited fields give an empty string.
            return strOutMsg;
        }

        public void SetMethodSettings(string xmlMethodSettings)
        {
            // Local copy first, then the resource object, as in SetConfigSettings.
            PumpMethodDataObject.SetXMLData(ref this.m_MethodDataObject, xmlMethodSettings);
            this.m_MethodResources.SetMethodData(xmlMethodSettings);
        }

        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // Reflects the last SetMethodSettings, resource change or SetDeviceRuntime, whichever
            // came last.
            PumpMethodDataObject.GetXMLData(this.m_MethodDataObject, out xmlMethodSettings);
        }

        public void GetDefaultMethodSettings(out string xmlMethodSettings)
        {
            // A fresh object supplies the defaults, independent of the current method.
            PumpMethodDataObject defaultMethodDataObject = new PumpMethodDataObject();
            PumpMethodDataObject.GetXMLData(defaultMethodDataObject, out xmlMethodSettings);
        }

        public void GetDeviceRuntime(out double Runtime, out string ManufacturerDeviceGroupID)
        {
            // StopTime is in minutes and the host wants seconds, for example 12.5 minutes becomes
            // 750.0. When the method follows the master time, StopTime gives the master stop time.
            Runtime = this.m_MethodDataObject.DeviceMethod.StopTime * 60.0;
            // A fixed group identifier is reported for every call.
            ManufacturerDeviceGroupID = "Agilent";
        }

        public void SetDeviceRuntime(double Runtime)
        {
            // Seconds become minutes, e.g. 750 s is stored as 12.5; only MasterStopTime changes,
            // and StopTime is left as it was.
            this.m_MethodDataObject.DeviceMethod.MasterStopTime = Runtime / 60.0;
            string xmlMethodSettings;
            // The whole method is re-serialized and pushed, so the resource object sees the new
            // master stop time too.
            PumpMethodDataObject.GetXMLData(this.m_MethodDataObject, out xmlMethodSettings);
            this.m_MethodResources.SetMethodData(xmlMethodSettings);
        }

        public EConsistentMethod IsConsistentMethod(string methodSettings, out string inconsistencies)
        {
            inconsistencies = "";
            // The method text is not inspected; the host is told the check is not implemented,
            // with no inconsistencies listed.
            return EConsistentMethod.notImplemented;
        }

        public void AutomaticallyResolveMethod(string oldMethod, out string resolvedMethod)
        {
            // The old method is returned unchanged as the resolved one.
            resolvedMethod = oldMethod;
        }
        #endregion

#region Aux Trace Info
        public void GetAuxTraceRunInfo(int nTraceNumber, out Agilent.RapidControl.DataInterfaces.IRCAuxTraceRunInfo traceRunInfo)
        {
            RCAuxTraceRunInfoHelper tempRunInfo = new RCAuxTraceRunInfoHelper();

            int traceIndex = nTraceNumber;
            // Without the aux pressure sensor, host trace numbers above 2 shift up by one, so
            // trace 3 maps to case 4 (motor position), trace 14 to case 15, and case 3 is never
            // reached; traces 1 and 2 map unchanged. With the sensor installed, trace n maps to
            // case n.
            if ((this.m_ConfigDataObject.DeviceConfig.InstalledOptions.AuxPresSensor == false) &&
                (nTraceNumber > 2))
            {
                traceIndex++;
            }
            //Determine runTime
            if (this.m_MethodDataObject.DeviceMethod.UseLocalStopTime)
                tempRunInfo.RunTime = this.m_MethodDataObject.DeviceMethod.StopTime * 60.0;
            else
                tempRunInfo.RunTime = this.m_MethodDataObject.DeviceMethod.MasterStopTime * 60.0;

            // RunTime was set above from StopTime or MasterStopTime, minutes times 60, e.g. 12.5
            // gives 750.0. An index that matches no case leaves every other field of the helper as
            // constructed.
            switch (traceIndex)
            {
                // Pressure traces sample at 20 and scale by 1/1000 onto a bar axis; AdjustRunTime
                // and post-run acquisition stay off for every trace.
                case 1: //PressureTrace
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq = 20;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    tempRunInfo.TraceName = Properties.Resources.STR_BackPressure;
                    tempRunInfo.YAxisMult = 1.0/1000.0;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_BAR;
                    // DetectorPositionID runs A to O in step with the case number, not with the
                    // host's trace number.
                    tempRunInfo.DetectorPositionID = "A";
                    tempRunInfo.DeviceShortName = "SFC";
                    // SignalID reuses the resource-string trace name, so it matches whatever text
                    // that resource holds.
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    // SignalIndex keeps the host's unshifted number, so without the aux sensor
                    // case 4 reports index 3.
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;
                case 2: //PressureTrace
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq = 20;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    tempRunInfo.TraceName = Properties.Resources.STR_BoosterPressure;
                    tempRunInfo.YAxisMult = 1.0/1000.0;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_BAR;
                    tempRunInfo.DetectorPositionID = "B";
                    tempRunInfo.DeviceShortName = "SFC";
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;
                case 3: //PressureTrace
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq = 20;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    tempRunInfo.TraceName = Properties.Resources.STR_AuxPressure;
                    tempRunInfo.YAxisMult = 1.0 / 1000.0;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_BAR;
                    tempRunInfo.DetectorPositionID = "C";
                    tempRunInfo.DeviceShortName = "SFC";
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;
                // Motor position samples at 1 with no scaling and uses a steps axis.
                case 4:
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq = 1;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    tempRunInfo.TraceName = Properties.Resources.STR_MotorPosition;
                    tempRunInfo.YAxisMult = 1;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_Steps;
                    tempRunInfo.DetectorPositionID = "D";
                    tempRunInfo.DeviceShortName = "SFC";
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;
                case 5:
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq =  1;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    tempRunInfo.TraceName = Properties.Resources.STR_NozzleTemp;
                    // Temperature traces scale by 1/10 onto a degrees axis.
                    tempRunInfo.YAxisMult = 1.0/10.0;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_C;
                    tempRunInfo.DetectorPositionID = "E";
                    tempRunInfo.DeviceShortName = "SFC";
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;
                case 6: //PressureTrace
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq =  20;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    tempRunInfo.TraceName = Properties.Resources.STR_ReferencePressure;
                    tempRunInfo.YAxisMult = 1.0 / 1000.0;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_BAR;
                    tempRunInfo.DetectorPositionID = "F";
                    tempRunInfo.DeviceShortName = "SFC";
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;
                case 7: //PressureTrace
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq =  20;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    tempRunInfo.TraceName = Properties.Resources.STR_DeltaPressure;
                    tempRunInfo.YAxisMult = 1.0/1000.0;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_BAR;
                    tempRunInfo.DetectorPositionID = "G";
                    tempRunInfo.DeviceShortName = "SFC";
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;
                case 8:
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq =  1;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    // Booster speed setpoint is shown unscaled on an rpm axis.
                    tempRunInfo.TraceName = Properties.Resources.STR_BoosterRpmSetpt;
                    tempRunInfo.YAxisMult = 1;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_Rpm;
                    tempRunInfo.DetectorPositionID = "H";
                    tempRunInfo.DeviceShortName = "SFC";
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;
                case 9:
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq =  1;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    tempRunInfo.TraceName = Properties.Resources.STR_ChillerTemp;
                    tempRunInfo.YAxisMult = 1.0/10.0;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_C;
                    tempRunInfo.DetectorPositionID = "I";
                    tempRunInfo.DeviceShortName = "SFC";
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;
                case 10:
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq =  1;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    // Duty-cycle traces are unscaled on a percent-on axis.
                    tempRunInfo.TraceName = Properties.Resources.STR_NozzleTempDutyCycle;
                    tempRunInfo.YAxisMult = 1;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_PERCENTON;
                    tempRunInfo.DetectorPositionID = "J";
                    tempRunInfo.DeviceShortName = "SFC";
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;
                case 11:
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq =  1;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    tempRunInfo.TraceName = Properties.Resources.STR_ChillerDutyCycle;
                    tempRunInfo.YAxisMult = 1;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_PERCENTON;
                    tempRunInfo.DetectorPositionID = "K";
                    tempRunInfo.DeviceShortName = "SFC";
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;
                case 12: //PressureTrace
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq =  20;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    tempRunInfo.TraceName = Properties.Resources.STR_CO2SupplyPressure;
                    tempRunInfo.YAxisMult = 1.0/1000.0;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_BAR;
                    tempRunInfo.DetectorPositionID = "L";
                    tempRunInfo.DeviceShortName = "SFC";
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;
                case 13:
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq =  20;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    // Diagnostic traces 13 to 15 sample at 20, unscaled on an arbitrary-units
                    // axis.
                    tempRunInfo.TraceName = Properties.Resources.STR_Diagnostic2;
                    tempRunInfo.YAxisMult = 1;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_Arb;
                    tempRunInfo.DetectorPositionID = "M";
                    tempRunInfo.DeviceShortName = "SFC";
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;
                case 14:
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq =  20;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    tempRunInfo.TraceName = Properties.Resources.STR_Diagnostic3;
                    tempRunInfo.YAxisMult = 1;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_Arb;
                    tempRunInfo.DetectorPositionID = "N";
                    tempRunInfo.DeviceShortName = "SFC";
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;
                case 15:
                    tempRunInfo.AdjustRunTime = false;
                    tempRunInfo.SampleFreq =  20;
                    tempRunInfo.Scaling = null;
                    tempRunInfo.PostRunACQ.ClearData = false;
                    tempRunInfo.PostRunACQ.EnablePostRunACQ = false;
                    tempRunInfo.TraceName = Properties.Resources.STR_Diagnostic4;
                    tempRunInfo.YAxisMult = 1;
                    tempRunInfo.YAxisTitle = Properties.Resources.STR_Arb;
                    tempRunInfo.DetectorPositionID = "O";
                    tempRunInfo.DeviceShortName = "SFC";
                    tempRunInfo.SignalID = tempRunInfo.TraceName;
                    tempRunInfo.SignalIndex = nTraceNumber;
                    break;

            }

            // Assigned whether or not a case matched, so the out parameter is never left unset.
            traceRunInfo = tempRunInfo;
        }
#endregion

#region IRCProcessIFFormatMethodSettings Members

        /// <summary>
        /// This explicit implementation can be reached only through an
        /// IRCProcessIFFormatMethodSettings reference; the config's RemoteWashControl flag decides
        /// what PrintMethod adds.
        /// </summary>
        string IRCProcessIFFormatMethodSettings.FormatMethodSettings()
        {
            List<string> outLines = new List<string>();
            this.m_MethodDataObject.DeviceMethod.PrintMethod(ref outLines,
                this.m_ConfigDataObject.DeviceConfig.InstalledOptions.RemoteWashControl);

			string outMsg = string.Empty;
            
            // Every line, the last included, ends in "\n"; an empty list yields an empty string.
            foreach (string line in outLines)
            {
                outMsg += line;
                outMsg += "\n";
            }

            return outMsg;
        }

        #endregion

#region IRCProcessIFBaseEvents Members

        /// <summary>
        /// Explicit base-interface events, separate from the public ones above; these too accept
        /// and drop handlers.
        /// </summary>
        event DriverRequestEventHandler IRCProcessIFBaseEvents.DriverRequest
        {
            add { }
            remove { }
        }

        event LogEntryEventHandler IRCProcessIFBaseEvents.LogEntry
        {
            add { }
            remove { }
        }
        #endregion

        #region IRCResourcesProvider Members

        public void GetResourceInterface(string identifier, out IRCResources resources)
        {
            resources = null;

            // Matching ignores case, so "Method" and "METHOD" also return the method resources.
            if (String.Equals(identifier, "method", StringComparison.InvariantCultureIgnoreCase))
            {
                resources = m_MethodResources;
            }

            if (String.Equals(identifier, "config", StringComparison.InvariantCultureIgnoreCase))
            {
                // Any identifier other than these two, null included, leaves resources null.
                resources = m_ConfigResources;
            }
        }

        #endregion

        /// <summary>
        /// One NLog logger is shared by all instances of this class.
        /// </summary>
        private static Logger nlogger = LogManager.GetCurrentClassLogger();
    }
}
