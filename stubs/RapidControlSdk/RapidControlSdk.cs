// Stands in for the RapidControl host's SDK (Agilent.RapidControl.*), which cannot be had here.
// Declares only the interfaces, enums and delegates the PriviRex plug-in names, with the
// members its classes implement or call. The host program itself is not part of this stand-in.
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.KeyValueInterfaces;
using Agilent.RapidControl.Types;

namespace Agilent.RapidControl
{
    /// <summary>Marker of every object the host hosts (controls, interfaces).</summary>
    public interface IRCIFBase { }
}

namespace Agilent.RapidControl.Logging
{
    /// <summary>Severity of a log entry sent to the host.</summary>
    public enum ERCLogLevel { Information, Warning, Error }
}

namespace Agilent.RapidControl.Types
{
    public delegate void DirectControlEventHandler(string actionId);
    public delegate void DriverRequestEventHandler(string[] identifiers, ref IRCDriverRequest[] requests);
    public delegate void LogEntryEventHandler(Agilent.RapidControl.Logging.ERCLogLevel level, string message);
    public delegate void RequestResponseEventHandler(string xmlRequest);
    public delegate void UpdateExpectedTraceEventHandler();
}

namespace Agilent.RapidControl.DataInterfaces
{
    public enum EDriverRequestReturnValue { Success, Failed }
    public interface IRCDriverRequest
    {
        string Identifier { get; set; }
        EDriverRequestReturnValue ReturnValue { get; set; }
    }
    /// <summary>The host answers a boolean request with this.</summary>
    public interface IRCDriverRequestBoolean : IRCDriverRequest
    {
        bool RequestValue { get; }
    }
    public interface IRCConnectionInfo
    {
        string Address { get; set; }
        string SubAddress { get; set; }
        string Type { get; set; }
        string Details { get; set; }
        bool SharedPort { get; set; }
    }
    public interface IRCTraceRunInfoPostRunACQ
    {
        bool ClearData { get; set; }
        bool EnablePostRunACQ { get; set; }
    }
    public interface IRCTraceRunInfoScaling
    {
        double TraceMaxScaleRange { get; set; }
        double TraceMinScaleRange { get; set; }
        int TraceScaleType { get; set; }
    }
    public interface IRCAuxTraceRunInfo
    {
        bool AdjustRunTime { get; set; }
        IRCTraceRunInfoPostRunACQ PostRunACQ { get; set; }
        IRCTraceRunInfoScaling Scaling { get; set; }
        double RunTime { get; set; }
        double SampleFreq { get; set; }
        string TraceName { get; set; }
        double YAxisMult { get; set; }
        string YAxisTitle { get; set; }
        string DetectorPositionID { get; set; }
        string DeviceShortName { get; set; }
        string SignalID { get; set; }
        int SignalIndex { get; set; }
    }
    public interface IRCChemStationTraceInfo
    {
        string SignalID { get; set; }
        int SignalIndex { get; set; }
        string StorageName { get; set; }
    }
    public interface IRCAuxTraceInfo
    {
        IRCChemStationTraceInfo ChemStationTraceInfo { get; set; }
        string DetectorName { get; set; }
        string TraceName { get; set; }
        double YAxisMult { get; set; }
        string YAxisTitle { get; set; }
    }
    public interface IRCAuxTraceDataInfo
    {
        bool EndOfData { get; set; }
    }
    public interface IRCMonitorTraceInfo
    {
        string DetectorName { get; set; }
        string TraceName { get; set; }
        double YAxisMult { get; set; }
        string YAxisTitle { get; set; }
        string DetectorPositionID { get; set; }
        string DeviceShortName { get; set; }
        string SignalID { get; set; }
        int SignalIndex { get; set; }
    }
    public interface IRCMonitorTraceDataInfo
    {
        bool ResetData { get; set; }
        bool ContainsStart { get; set; }
        int StartIndex { get; set; }
        string TraceName { get; set; }
        double YAxisMult { get; set; }
        string YAxisTitle { get; set; }
    }
}

namespace Agilent.RapidControl.ConfigInterfaces
{
    public interface IRCConfigIFBase
    {
        void GetConfigOptions(out IRCConfigOptions configOptions);
        void GetKeySlots(out int[] nSlots);
        void GetDefaultConfigSettings(out string xmlConfigSettings);
        void SetConfigSettings(string xmlConfigSettings);
        void GetConnectionInfo(out IRCConnectionInfo connectionInfo);
    }
    public interface IRCConfigIFBaseEvents
    {
        event LogEntryEventHandler LogEntry;
        event DriverRequestEventHandler DriverRequest;
    }
    public interface IRCConfigIFAuxTrace : IRCConfigIFBase
    {
        int GetTotalNumberOfAuxTraces();
        void GetAuxTraceInfo(int nTraceNumber, out IRCAuxTraceInfo traceInfoObj);
    }
    public interface IRCConfigIFMonitorTrace : IRCConfigIFBase
    {
        int GetTotalNumberOfMonitorTraces();
        void GetMonitorTraceInfo(int nTraceNumber, out IRCMonitorTraceInfo traceInfoObj);
    }
    public interface IRCConfigOptions
    {
        string ASTrayLabel { get; set; }
        string FirmwareRevision { get; set; }
        string ModuleID { get; set; }
        string SerialNumber { get; set; }
        string TabLabel { get; set; }
        string UniqueStorageName { get; set; }
        bool EnableBaselineCheck { get; set; }
        bool EnablePDA { get; set; }
        bool EnableSEC { get; set; }
        bool EnableSystemCheck { get; set; }
        bool EnableSystemSuitability { get; set; }
        bool HideExpectedTraceGraph { get; set; }
        bool SampleIdentification { get; set; }
        bool WantDownloadTabSupport { get; set; }
        bool WantFractionCollection { get; set; }
        bool WantPrePostSequencePhases { get; set; }
        bool WantUploadMethodSupport { get; set; }
    }
    public interface IRCConfigMethodVolumeOption
    {
        bool MethodVolumeOption { get; set; }
    }
    public interface IRCConfigPretreatmentOption
    {
        bool EnablePretreatment { get; }
    }
}

namespace Agilent.RapidControl.GenericInterfaces
{
    public enum EUIMode { eDetailsControl, eDialog }
    public enum EItemCheckState { Unchecked, Checked, Mixed }
    public delegate void ObjectChangedEventHandler();
    public delegate void CloseEventHandler();

    public interface IRCGenericIF
    {
        void GetAllItems(out IRCGenericItemBase[] genericItems);
        void GetItem(string identifier, out IRCGenericItemBase genericItem);
        void SetConfigSettings(string xmlConfig);
        void ReturnedRequestResponse(string xmlResponse);
    }
    public interface IRCGenericIFCommonControl { }
    public interface IRCGenericIFCommonEvents
    {
        event DriverRequestEventHandler DriverRequest;
        event LogEntryEventHandler LogEntry;
    }
    public interface IRCGenericIFCommonControlEvents
    {
        event DirectControlEventHandler DirectControl;
        event RequestResponseEventHandler RequestResponse;
    }
    public interface IRCGenericItemBase
    {
        string ID { get; }
        string Name { get; }
        string Description { get; }
        bool Enabled { get; }
        bool IsCheckStyleItem { get; }
    }
    public interface IRCGenericItem : IRCGenericItemBase { }
    public interface IRCGenericItemAction
    {
        EItemCheckState CheckState { get; set; }
        void Execute();
    }
    public interface IRCGenericItemStatus
    {
        void SetDeviceStatus(string xmlStatus);
    }
    public interface IRCGenericItemObjectChangedEvent
    {
        event ObjectChangedEventHandler Changed;
    }
    public interface IRCGenericItemObjectClosedEvent
    {
        event CloseEventHandler Close;
    }
    public interface IRCGenericItemUI : IRCGenericItemBase, IRCGenericItemObjectChangedEvent, IRCGenericItemObjectClosedEvent
    {
        bool CanClose();
        string Caption { get; }
        IRCIFBase CreateControl();
        EUIMode Mode { get; }
    }
}

namespace Agilent.RapidControl.ProcessInterfaces
{
    public enum EConsistentMethod { notImplemented, consistent, inconsistent }

    public interface IRCProcessIFBaseEvents
    {
        event DriverRequestEventHandler DriverRequest;
        event LogEntryEventHandler LogEntry;
    }
    public interface IRCProcessIFBase : IRCProcessIFBaseEvents
    {
        bool IsTargetDevice(int lDeviceType, int lData);
        bool IsOKToExit(string xmlStatus, out string strWhyNot);
        void SetConfigSettings(string xmlConfigSettings);
        bool ValidateEntireMethod();
        string GetMethodSettingsAuditTrail(string xmlOldMethodSettings, string xmlNewMethodSettings);
        void SetMethodSettings(string xmlMethodSettings);
        void GetMethodSettings(out string xmlMethodSettings);
        void GetDefaultMethodSettings(out string xmlMethodSettings);
    }
    public interface IRCProcessIFAuxTrace : IRCProcessIFBase
    {
        void GetAuxTraceRunInfo(int nTraceNumber, out IRCAuxTraceRunInfo traceRunInfo);
    }
    public interface IRCProcessIFMethodResolution
    {
        EConsistentMethod IsConsistentMethod(string methodSettings, out string inconsistencies);
        void AutomaticallyResolveMethod(string oldMethod, out string resolvedMethod);
    }
    public interface IRCProcessDeviceGroupRuntime
    {
        double GetDeviceMaximumRunTime();
        void GetDeviceRuntime(out double Runtime, out string ManufacturerDeviceGroupID);
        void SetDeviceRuntime(double Runtime);
    }
    public interface IRCProcessIFFormatMethodSettings
    {
        string FormatMethodSettings();
    }
}

namespace Agilent.RapidControl.KeyValueInterfaces
{
    public interface IRCKeyValue { string ID { get; set; } }
    public interface IRCKeyValueInt : IRCKeyValue { int Value { get; set; } }
    public interface IRCKeyValueBool : IRCKeyValue { bool Value { get; set; } }
    public interface IRCKeyValueDouble : IRCKeyValue { double Value { get; set; } }
    public interface IRCKeyValueString : IRCKeyValue { string Value { get; set; } }
    /// <summary>Key/value pairs passed to and returned from a resource action.</summary>
    public interface IRCKeyValueCollection : System.Collections.Generic.IList<IRCKeyValue> { }
}

namespace Agilent.RapidControl.KeyValueIdentificationInterfaces
{
    public interface IRCKeyIdentification
    {
        string ID { get; set; }
        string Name { get; set; }
    }
    public interface IRCKeyIdentificationBool : IRCKeyIdentification { }
    public interface IRCKeyIdentificationDouble : IRCKeyIdentification { }
    public interface IRCKeyIdentificationInt : IRCKeyIdentification { }
    public interface IRCKeyIdentificationString : IRCKeyIdentification { }
}

namespace Agilent.RapidControl.ResourceInterfaces
{
    public enum EResourceResult { eFailed, eSucceeded }
    public interface IRCResourceResult
    {
        EResourceResult ResourceResult { get; set; }
        string ResultString { get; set; }
    }
    public interface IRCResources
    {
        IRCResourceResult ExecuteResourceAction(string actionId, IRCKeyValueCollection parameters, out IRCKeyValueCollection returnValues);
    }
    public interface IRCResourcesProvider
    {
        void GetResourceInterface(string identifier, out IRCResources resources);
    }
}

namespace Agilent.RapidControl.InterfaceAccess
{
    public interface IRCInterfaceAccessProvider { }
    public interface IRCInterfaceAccessConsumer
    {
        void SetInterfaceAccessProvider(IRCInterfaceAccessProvider interfaceAccess);
    }
}

namespace Agilent.RapidControl.UI.ConfigInterfaces
{
    public interface IRCUIConfigBase
    {
        event LogEntryEventHandler LogEntry;
        event DriverRequestEventHandler DriverRequest;
        void SetConfigSettings(string xmlConfigSettings);
        void ShowHelp();
        void GetConfigSettings(out string xmlConfigSettings);
        bool ValidateConfigSettings();
        void SetConnectionInfo(IRCConnectionInfo ConnectionInfo);
        void GetConnectionInfo(out IRCConnectionInfo connectionInfo);
    }
}

namespace Agilent.RapidControl.UI.MethodInterfaces
{
    public interface IRCUIMethodControl
    {
        event LogEntryEventHandler LogEntry;
        event UpdateExpectedTraceEventHandler UpdateExpectedTrace;
        event DriverRequestEventHandler DriverRequest;
        event DirectControlEventHandler DirectControl;
        event RequestResponseEventHandler RequestResponse;
        void GetMethodSettings(out string xmlMethodSettings);
        void ShowHelp();
        void ActivateTab(int nDeviceType, int nData);
        void SetMethodSettings(string xmlMethodSettings);
        bool ValidateMethodSettings();
        void SetConfigSettings(string xmlConfigSettings);
        void SetDeviceStatus(string xmlStatus);
        void ReturnedRequestResponse(string xmlResponse);
    }
}

namespace Agilent.RapidControl.UI.StatusInterfaces
{
    public interface IRCUIStatusControl
    {
        event LogEntryEventHandler LogEntry;
        event DriverRequestEventHandler DriverRequest;
        event DirectControlEventHandler DirectControl;
        event RequestResponseEventHandler RequestResponse;
        void ShowHelp();
        void SetDeviceStatus(string xmlStatus);
        void SetConfigSettings(string xmlConfigSettings);
        void ReturnedRequestResponse(string xmlResponse);
    }
}
