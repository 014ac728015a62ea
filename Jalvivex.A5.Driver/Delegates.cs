/*
 * Declares the callback signatures for passing log text, signals, spectra, actual values and
 * configuration commands. Most sit in the global namespace, and CommandComplete_delegate sits in
 * the driver namespace and hands a finished Command to its handler.
 */
using System;
using Jalvivex.A5.Driver.Commands;

/// <summary>
/// Takes an op code and four ref object slots, so the handler can replace any argument and also
/// return an int.
/// </summary>
public delegate int DoExtendedCommand_delagate(int lOpCode, ref object param1, ref object param2, ref object param3, ref object param4);
public delegate void LogEvent_delagate(string sLogbookText);
public delegate void MonitorClearSignalData_delagate(short nSignalID);
/// <summary>
/// The ref struct parameters pass PridaLio records, so their layout must match the host's
/// definition.
/// </summary>
public delegate void MonitorRegisterSignal_delagate(ref PridaLio.MONITOR_SIGNAL SIGNAL);
/// <summary>
/// This has the same signature as the Long variant, so only the name separates them, and the
/// untyped Array does not check element types at compile time.
/// </summary>
public delegate void MonitorSendSignalDataDouble_delagate(short nSignalID, Array saXData, Array saYData);
public delegate void MonitorSendSignalDataLong_delagate(short nSignalID, Array saXData, Array saYData);
public delegate void MonitorSetRunMarker_delagate(short nSignalID);
public delegate void MonitorUnregisterSignal_delagate(short nSignalID);
/// <summary>
/// The information comes back through the ref argument rather than a return value.
/// </summary>
public delegate void QueryInformation_delagate(int lCode, ref object information);
public delegate void RawdataRegisterSignal_delagate(ref PridaLio.RAWDATA_SIGNAL SIGNAL);
public delegate void RawdataSendSignalDataDouble_delagate(short nSignalID, Array saXData, Array saYData);
public delegate void RawdataSendSignalDataLong_delagate(short nSignalID, Array saXData, Array saYData);
public delegate void RawdataUnregisterSignal_delagate(short nSignalID);
public delegate void RegisterActual_delagate(ref PridaLio.ACTUAL ACTUAL);
public delegate void RegisterConfigurationCommand_delagate(ref PridaLio.CONFIGCOMMAND cmd);
public delegate void RegisterSignal_delagate(ref PridaLio.SIGNAL SIGNAL);
public delegate void RegisterSpectrum_delagate(ref PridaLio.SPECTRUM SPECTRUM);
/// <summary>
/// The actual value is boxed as object, so its runtime type is not fixed by the signature.
/// </summary>
public delegate void SendActual_delagate(short nActualID, object vActual);
public delegate void SendSignalDataEx_delagate(short nSignalID, Array saXData, Array saYData);
public delegate void SendSignalData_delagate(short nSignalID, Array saXData, Array saYData);
/// <summary>
/// The spectrum parameters are passed by ref as a PridaLio record, and the data itself is passed as
/// an untyped Array.
/// </summary>
public delegate void SendSpectraData_delagate(short nSpectrumID, ref PridaLio.SPECPARAMS @params, Array saData);
public delegate void SetSignalStartTime_delagate(short nSignalID, double dSignalStartTimeSec);
public delegate void UnregisterConfigurationCommand_delagate(short nCommandID);
public delegate void UnregisterSignal_delagate(short nSignalID);
public delegate void UnregisterSpectrum_delagate(short nSpectrumID);

namespace Jalvivex.A5.Driver {
    /// <summary>
    /// Takes the Command after its response has been handled.
    /// </summary>
    public delegate void CommandComplete_delegate(Command cmd);
}
