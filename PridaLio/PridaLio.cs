/*
 * Declares a COM dispatch interface whose 25 methods carry the signal, spectrum, actual-value,
 * configuration, logbook and query calls, and a set of delegate types whose parameter lists repeat
 * 21 of those methods. Each delegate copies its method's parameter types and marshalling
 * attributes exactly, so a handler of the delegate type accepts the same arguments as the
 * interface method. Both sides rely on the struct types SIGNAL, SPECTRUM, SPECPARAMS,
 * CONFIGCOMMAND, ACTUAL, MONITOR_SIGNAL and RAWDATA_SIGNAL being laid out exactly as the COM side
 * expects.
 */
namespace PridaLio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceType value 2 is ComInterfaceType.InterfaceIsIDispatch, so calls are bound by
    /// DispId, not by vtable slot. Reordering the members is therefore harmless, but changing any
    /// DispId breaks the match with the COM side.
    /// </summary>
    [ComImport, Guid("487C8F6B-36DC-4772-AECD-67C87A042803"), TypeLibType((short) 0x1000), InterfaceType((short) 2)]
    public interface _IGCI_DDCOMEvents
    {
        /// <summary>
        /// The struct is passed by reference but marked In, so the callee receives the caller's
        /// values and nothing is marshalled back. Every Register call is keyed by the short ID
        /// inside its struct, which the matching Unregister and Send calls repeat.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterSignal([In] ref SIGNAL SIGNAL);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void UnregisterSignal([In] short nSignalID);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterSpectrum([In] ref SPECTRUM SPECTRUM);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void UnregisterSpectrum([In] short nSpectrumID);
        /// <summary>
        /// In and Out on the Array parameters make the marshaller copy any changes the callee makes
        /// to the X and Y arrays back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void SendSignalData([In] short nSignalID, [In, Out] Array saXData, [In, Out] Array saYData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void SendSpectraData([In] short nSpectrumID, [In] ref SPECPARAMS @params, [In, Out] Array saData);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterConfigurationCommand([In] ref CONFIGCOMMAND cmd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void UnregisterConfigurationCommand();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void RegisterActual([In] ref ACTUAL ACTUAL);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void SendActual([In] short nActualID, [In, MarshalAs(UnmanagedType.Struct)] object vActual);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void LogEvent([In, MarshalAs(UnmanagedType.BStr)] string sLogbookText);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void QueryInformation([In] int lCode, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object information);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void SendSignalDataEx([In] short nSignalID, [In, Out] Array saXData, [In, Out] Array saYData);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void SetSignalStartTime([In] short nSignalID, [In] double dSignalStartTimeSec);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void MonitorRegisterSignal([In] ref MONITOR_SIGNAL SIGNAL);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        void MonitorUnregisterSignal([In] short nSignalID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        void MonitorSendSignalDataLong([In] short nSignalID, [In, Out] Array saXData, [In, Out] Array saYData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        void MonitorSendSignalDataDouble([In] short nSignalID, [In, Out] Array saXData, [In, Out] Array saYData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
        void RawdataRegisterSignal([In] ref RAWDATA_SIGNAL SIGNAL);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void RawdataUnregisterSignal([In] short nSignalID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
        void RawdataSendSignalDataLong([In] short nSignalID, [In, Out] Array saXData, [In, Out] Array saYData);
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
        void RawdataSendSignalDataDouble([In] short nSignalID, [In, Out] Array saXData, [In, Out] Array saYData);
        /// <summary>
        /// 0x17 is 23, so the DispIds run on without a gap from 22. This is the only method with a
        /// return value, and each of its four VARIANT parameters is by reference in both
        /// directions, so any of them can carry a result back.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        int DoExtendedCommand([In] int lOpCode, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object param1, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object param2, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object param3, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object param4);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        void MonitorClearSignalData([In] short nSignalID);
        /// <summary>
        /// DispId 0x19 (25) is the highest in the interface.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        void MonitorSetRunMarker([In] short nSignalID);
    }

    /// <summary>
    /// ComVisible(false) hides these delegate types from COM. Their signatures, down to ref and the
    /// In and Out flags, must stay identical to the interface methods of the same name, or a
    /// handler would not accept the same arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_MonitorClearSignalDataEventHandler([In] short nSignalID);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_MonitorRegisterSignalEventHandler([In] ref MONITOR_SIGNAL SIGNAL);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_MonitorSendSignalDataDoubleEventHandler([In] short nSignalID, [In, Out] Array saXData, [In, Out] Array saYData);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_MonitorSendSignalDataLongEventHandler([In] short nSignalID, [In, Out] Array saXData, [In, Out] Array saYData);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_MonitorSetRunMarkerEventHandler([In] short nSignalID);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_MonitorUnregisterSignalEventHandler([In] short nSignalID);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_RawdataRegisterSignalEventHandler([In] ref RAWDATA_SIGNAL SIGNAL);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_RawdataSendSignalDataDoubleEventHandler([In] short nSignalID, [In, Out] Array saXData, [In, Out] Array saYData);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_RawdataSendSignalDataLongEventHandler([In] short nSignalID, [In, Out] Array saXData, [In, Out] Array saYData);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_RawdataUnregisterSignalEventHandler([In] short nSignalID);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_RegisterActualEventHandler([In] ref ACTUAL ACTUAL);

    /// <summary>
    /// The delegate matching RegisterConfigurationCommand takes the command struct by reference as
    /// input only.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_RegisterConfigurationCommandEventHandler([In] ref CONFIGCOMMAND cmd);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_RegisterSignalEventHandler([In] ref SIGNAL SIGNAL);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_RegisterSpectrumEventHandler([In] ref SPECTRUM SPECTRUM);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_SendSignalDataEventHandler([In] short nSignalID, [In, Out] Array saXData, [In, Out] Array saYData);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_SendSignalDataExEventHandler([In] short nSignalID, [In, Out] Array saXData, [In, Out] Array saYData);

    /// <summary>
    /// SPECPARAMS keeps the by-reference, input-only passing of SendSpectraData.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_SendSpectraDataEventHandler([In] short nSpectrumID, [In] ref SPECPARAMS @params, [In, Out] Array saData);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_SetSignalStartTimeEventHandler([In] short nSignalID, [In] double dSignalStartTimeSec);

    /// <summary>
    /// This handler takes no arguments because UnregisterConfigurationCommand carries no ID.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_UnregisterConfigurationCommandEventHandler();

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_UnregisterSignalEventHandler([In] short nSignalID);

    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_UnregisterSpectrumEventHandler([In] short nSpectrumID);
}
