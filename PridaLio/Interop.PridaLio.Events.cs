/*
 * Declares the COM interop types through which managed code subscribes to events of the DDCOM COM
 * object. Three coclass interfaces pair an interface GUID with a creatable class, and four
 * delegates give handler signatures together with their marshalling. _IGCI_DDCOMEvents_Event lists
 * 25 events; CGCI_DDCOMClass declares them extern, and the event provider implements each one by
 * forwarding add and remove to its own add_/remove_ methods. The provider holds a connection point
 * and the sink helpers advised on it. ReleaseConnections unadvises each helper by its cookie under
 * a lock, then releases the connection point and clears both fields.
 */
namespace PridaLio
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    // The coclass interfaces, the managed event interface and the four event delegates that the
    // interop files above name; in the same interop form as the types beside them.

    [ComImport, Guid("BC5ACC56-B396-4B2F-BC15-D28516FE565C"), CoClass(typeof(CGCI_DDCOMClass))]
    public interface CGCI_DDCOM : IGCI_DDCOM, _IGCI_DDCOMEvents_Event
    {
    }

    /// <summary>
    /// The CoClass attribute lets C# code write new CGCI_DDCOMCluster() and get an instance of
    /// CGCI_DDCOMClusterClass. Unlike CGCI_DDCOM, this interface does not inherit the event
    /// interface, so it exposes no events.
    /// </summary>
    [ComImport, Guid("1663F686-7CA2-4D69-A136-2B2F30D9E122"), CoClass(typeof(CGCI_DDCOMClusterClass))]
    public interface CGCI_DDCOMCluster : IGCI_DDCOMCluster
    {
    }

    /// <summary>
    /// Same pattern for the injector: new on the interface creates CGCI_DDCOMInjectorClass, and no
    /// events are reachable through it.
    /// </summary>
    [ComImport, Guid("2E14919D-89E6-4AF4-B096-D8000A5B5E3E"), CoClass(typeof(CGCI_DDCOMInjectorClass))]
    public interface CGCI_DDCOMInjector : IGCI_DDCOMInjector
    {
    }

    /// <summary>
    /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so vActual may hold
    /// any VARIANT-typed value. The ID arrives as a 16-bit short.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_SendActualEventHandler([In] short nActualID, [In, MarshalAs(UnmanagedType.Struct)] object vActual);

    /// <summary>
    /// The logbook text arrives as a BSTR and is handed to the handler as a managed string.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_LogEventEventHandler([In, MarshalAs(UnmanagedType.BStr)] string sLogbookText);

    /// <summary>
    /// information is an in/out VARIANT passed by ref, so whatever the handler assigns to it is
    /// marshalled back to the COM caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IGCI_DDCOMEvents_QueryInformationEventHandler([In] int lCode, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object information);

    /// <summary>
    /// This is the only delegate declared here with a return value. The handler's int goes back to
    /// the caller, and each of the four ref VARIANT parameters can be read and replaced.
    /// </summary>
    [ComVisible(false)]
    public delegate int _IGCI_DDCOMEvents_DoExtendedCommandEventHandler([In] int lOpCode, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object param1, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object param2, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object param3, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object param4);

    /// <summary>
    /// ComEventInterface names the source interface and the provider type that the runtime uses to
    /// connect handlers added to these events. FHidden hides the interface in type browsers, and
    /// ComVisible(false) keeps it out of COM.
    /// </summary>
    [ComEventInterface(typeof(_IGCI_DDCOMEvents), typeof(_IGCI_DDCOMEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IGCI_DDCOMEvents_Event
    {
        /// <summary>
        /// Every event declared here has a matching extern event on CGCI_DDCOMClass and an explicit
        /// accessor on the provider. Any event that is added, removed or retyped must change in all
        /// three places with the same delegate type.
        /// </summary>
        event _IGCI_DDCOMEvents_RegisterSignalEventHandler RegisterSignal;
        event _IGCI_DDCOMEvents_UnregisterSignalEventHandler UnregisterSignal;
        event _IGCI_DDCOMEvents_RegisterSpectrumEventHandler RegisterSpectrum;
        event _IGCI_DDCOMEvents_UnregisterSpectrumEventHandler UnregisterSpectrum;
        event _IGCI_DDCOMEvents_SendSignalDataEventHandler SendSignalData;
        event _IGCI_DDCOMEvents_SendSpectraDataEventHandler SendSpectraData;
        event _IGCI_DDCOMEvents_RegisterConfigurationCommandEventHandler RegisterConfigurationCommand;
        event _IGCI_DDCOMEvents_UnregisterConfigurationCommandEventHandler UnregisterConfigurationCommand;
        event _IGCI_DDCOMEvents_RegisterActualEventHandler RegisterActual;
        event _IGCI_DDCOMEvents_SendActualEventHandler SendActual;
        event _IGCI_DDCOMEvents_LogEventEventHandler LogEvent;
        event _IGCI_DDCOMEvents_QueryInformationEventHandler QueryInformation;
        event _IGCI_DDCOMEvents_SendSignalDataExEventHandler SendSignalDataEx;
        event _IGCI_DDCOMEvents_SetSignalStartTimeEventHandler SetSignalStartTime;
        event _IGCI_DDCOMEvents_MonitorRegisterSignalEventHandler MonitorRegisterSignal;
        event _IGCI_DDCOMEvents_MonitorUnregisterSignalEventHandler MonitorUnregisterSignal;
        event _IGCI_DDCOMEvents_MonitorSendSignalDataLongEventHandler MonitorSendSignalDataLong;
        event _IGCI_DDCOMEvents_MonitorSendSignalDataDoubleEventHandler MonitorSendSignalDataDouble;
        event _IGCI_DDCOMEvents_RawdataRegisterSignalEventHandler RawdataRegisterSignal;
        event _IGCI_DDCOMEvents_RawdataUnregisterSignalEventHandler RawdataUnregisterSignal;
        event _IGCI_DDCOMEvents_RawdataSendSignalDataLongEventHandler RawdataSendSignalDataLong;
        event _IGCI_DDCOMEvents_RawdataSendSignalDataDoubleEventHandler RawdataSendSignalDataDouble;
        event _IGCI_DDCOMEvents_DoExtendedCommandEventHandler DoExtendedCommand;
        event _IGCI_DDCOMEvents_MonitorClearSignalDataEventHandler MonitorClearSignalData;
        event _IGCI_DDCOMEvents_MonitorSetRunMarkerEventHandler MonitorSetRunMarker;
    }

    public partial class CGCI_DDCOMClass
    {
        /// <summary>
        /// These are the same 25 events as in _IGCI_DDCOMEvents_Event, in the same order. Being
        /// virtual extern, they have no accessor bodies in C# and are bound by the runtime.
        /// </summary>
        public virtual extern event _IGCI_DDCOMEvents_RegisterSignalEventHandler RegisterSignal;
        public virtual extern event _IGCI_DDCOMEvents_UnregisterSignalEventHandler UnregisterSignal;
        public virtual extern event _IGCI_DDCOMEvents_RegisterSpectrumEventHandler RegisterSpectrum;
        public virtual extern event _IGCI_DDCOMEvents_UnregisterSpectrumEventHandler UnregisterSpectrum;
        public virtual extern event _IGCI_DDCOMEvents_SendSignalDataEventHandler SendSignalData;
        public virtual extern event _IGCI_DDCOMEvents_SendSpectraDataEventHandler SendSpectraData;
        public virtual extern event _IGCI_DDCOMEvents_RegisterConfigurationCommandEventHandler RegisterConfigurationCommand;
        public virtual extern event _IGCI_DDCOMEvents_UnregisterConfigurationCommandEventHandler UnregisterConfigurationCommand;
        public virtual extern event _IGCI_DDCOMEvents_RegisterActualEventHandler RegisterActual;
        public virtual extern event _IGCI_DDCOMEvents_SendActualEventHandler SendActual;
        public virtual extern event _IGCI_DDCOMEvents_LogEventEventHandler LogEvent;
        public virtual extern event _IGCI_DDCOMEvents_QueryInformationEventHandler QueryInformation;
        public virtual extern event _IGCI_DDCOMEvents_SendSignalDataExEventHandler SendSignalDataEx;
        public virtual extern event _IGCI_DDCOMEvents_SetSignalStartTimeEventHandler SetSignalStartTime;
        public virtual extern event _IGCI_DDCOMEvents_MonitorRegisterSignalEventHandler MonitorRegisterSignal;
        public virtual extern event _IGCI_DDCOMEvents_MonitorUnregisterSignalEventHandler MonitorUnregisterSignal;
        public virtual extern event _IGCI_DDCOMEvents_MonitorSendSignalDataLongEventHandler MonitorSendSignalDataLong;
        public virtual extern event _IGCI_DDCOMEvents_MonitorSendSignalDataDoubleEventHandler MonitorSendSignalDataDouble;
        public virtual extern event _IGCI_DDCOMEvents_RawdataRegisterSignalEventHandler RawdataRegisterSignal;
        public virtual extern event _IGCI_DDCOMEvents_RawdataUnregisterSignalEventHandler RawdataUnregisterSignal;
        public virtual extern event _IGCI_DDCOMEvents_RawdataSendSignalDataLongEventHandler RawdataSendSignalDataLong;
        public virtual extern event _IGCI_DDCOMEvents_RawdataSendSignalDataDoubleEventHandler RawdataSendSignalDataDouble;
        public virtual extern event _IGCI_DDCOMEvents_DoExtendedCommandEventHandler DoExtendedCommand;
        public virtual extern event _IGCI_DDCOMEvents_MonitorClearSignalDataEventHandler MonitorClearSignalData;
        public virtual extern event _IGCI_DDCOMEvents_MonitorSetRunMarkerEventHandler MonitorSetRunMarker;
    }

    internal sealed partial class _IGCI_DDCOMEvents_EventProvider
    {
        /// <summary>
        /// Each accessor passes the handler unchanged to the provider's add_ or remove_ method of
        /// the same name. Subscribing through the interface therefore does the same as calling
        /// those methods directly.
        /// </summary>
        event _IGCI_DDCOMEvents_RegisterSignalEventHandler _IGCI_DDCOMEvents_Event.RegisterSignal { add { add_RegisterSignal(value); } remove { remove_RegisterSignal(value); } }
        event _IGCI_DDCOMEvents_UnregisterSignalEventHandler _IGCI_DDCOMEvents_Event.UnregisterSignal { add { add_UnregisterSignal(value); } remove { remove_UnregisterSignal(value); } }
        event _IGCI_DDCOMEvents_RegisterSpectrumEventHandler _IGCI_DDCOMEvents_Event.RegisterSpectrum { add { add_RegisterSpectrum(value); } remove { remove_RegisterSpectrum(value); } }
        event _IGCI_DDCOMEvents_UnregisterSpectrumEventHandler _IGCI_DDCOMEvents_Event.UnregisterSpectrum { add { add_UnregisterSpectrum(value); } remove { remove_UnregisterSpectrum(value); } }
        event _IGCI_DDCOMEvents_SendSignalDataEventHandler _IGCI_DDCOMEvents_Event.SendSignalData { add { add_SendSignalData(value); } remove { remove_SendSignalData(value); } }
        event _IGCI_DDCOMEvents_SendSpectraDataEventHandler _IGCI_DDCOMEvents_Event.SendSpectraData { add { add_SendSpectraData(value); } remove { remove_SendSpectraData(value); } }
        event _IGCI_DDCOMEvents_RegisterConfigurationCommandEventHandler _IGCI_DDCOMEvents_Event.RegisterConfigurationCommand { add { add_RegisterConfigurationCommand(value); } remove { remove_RegisterConfigurationCommand(value); } }
        event _IGCI_DDCOMEvents_UnregisterConfigurationCommandEventHandler _IGCI_DDCOMEvents_Event.UnregisterConfigurationCommand { add { add_UnregisterConfigurationCommand(value); } remove { remove_UnregisterConfigurationCommand(value); } }
        event _IGCI_DDCOMEvents_RegisterActualEventHandler _IGCI_DDCOMEvents_Event.RegisterActual { add { add_RegisterActual(value); } remove { remove_RegisterActual(value); } }
        /// <summary>
        /// SendActual, LogEvent, QueryInformation and DoExtendedCommand use the delegates declared
        /// above, so their marshalling attributes apply to every handler added here.
        /// </summary>
        event _IGCI_DDCOMEvents_SendActualEventHandler _IGCI_DDCOMEvents_Event.SendActual { add { add_SendActual(value); } remove { remove_SendActual(value); } }
        event _IGCI_DDCOMEvents_LogEventEventHandler _IGCI_DDCOMEvents_Event.LogEvent { add { add_LogEvent(value); } remove { remove_LogEvent(value); } }
        event _IGCI_DDCOMEvents_QueryInformationEventHandler _IGCI_DDCOMEvents_Event.QueryInformation { add { add_QueryInformation(value); } remove { remove_QueryInformation(value); } }
        event _IGCI_DDCOMEvents_SendSignalDataExEventHandler _IGCI_DDCOMEvents_Event.SendSignalDataEx { add { add_SendSignalDataEx(value); } remove { remove_SendSignalDataEx(value); } }
        event _IGCI_DDCOMEvents_SetSignalStartTimeEventHandler _IGCI_DDCOMEvents_Event.SetSignalStartTime { add { add_SetSignalStartTime(value); } remove { remove_SetSignalStartTime(value); } }
        event _IGCI_DDCOMEvents_MonitorRegisterSignalEventHandler _IGCI_DDCOMEvents_Event.MonitorRegisterSignal { add { add_MonitorRegisterSignal(value); } remove { remove_MonitorRegisterSignal(value); } }
        event _IGCI_DDCOMEvents_MonitorUnregisterSignalEventHandler _IGCI_DDCOMEvents_Event.MonitorUnregisterSignal { add { add_MonitorUnregisterSignal(value); } remove { remove_MonitorUnregisterSignal(value); } }
        event _IGCI_DDCOMEvents_MonitorSendSignalDataLongEventHandler _IGCI_DDCOMEvents_Event.MonitorSendSignalDataLong { add { add_MonitorSendSignalDataLong(value); } remove { remove_MonitorSendSignalDataLong(value); } }
        event _IGCI_DDCOMEvents_MonitorSendSignalDataDoubleEventHandler _IGCI_DDCOMEvents_Event.MonitorSendSignalDataDouble { add { add_MonitorSendSignalDataDouble(value); } remove { remove_MonitorSendSignalDataDouble(value); } }
        event _IGCI_DDCOMEvents_RawdataRegisterSignalEventHandler _IGCI_DDCOMEvents_Event.RawdataRegisterSignal { add { add_RawdataRegisterSignal(value); } remove { remove_RawdataRegisterSignal(value); } }
        event _IGCI_DDCOMEvents_RawdataUnregisterSignalEventHandler _IGCI_DDCOMEvents_Event.RawdataUnregisterSignal { add { add_RawdataUnregisterSignal(value); } remove { remove_RawdataUnregisterSignal(value); } }
        event _IGCI_DDCOMEvents_RawdataSendSignalDataLongEventHandler _IGCI_DDCOMEvents_Event.RawdataSendSignalDataLong { add { add_RawdataSendSignalDataLong(value); } remove { remove_RawdataSendSignalDataLong(value); } }
        event _IGCI_DDCOMEvents_RawdataSendSignalDataDoubleEventHandler _IGCI_DDCOMEvents_Event.RawdataSendSignalDataDouble { add { add_RawdataSendSignalDataDouble(value); } remove { remove_RawdataSendSignalDataDouble(value); } }
        event _IGCI_DDCOMEvents_DoExtendedCommandEventHandler _IGCI_DDCOMEvents_Event.DoExtendedCommand { add { add_DoExtendedCommand(value); } remove { remove_DoExtendedCommand(value); } }
        event _IGCI_DDCOMEvents_MonitorClearSignalDataEventHandler _IGCI_DDCOMEvents_Event.MonitorClearSignalData { add { add_MonitorClearSignalData(value); } remove { remove_MonitorClearSignalData(value); } }
        event _IGCI_DDCOMEvents_MonitorSetRunMarkerEventHandler _IGCI_DDCOMEvents_Event.MonitorSetRunMarker { add { add_MonitorSetRunMarker(value); } remove { remove_MonitorSetRunMarker(value); } }

        /// <summary>
        /// Unadvises every sink helper still listed and releases the connection point; Dispose
        /// calls it, and the finalizer calls it when Dispose was not.
        /// </summary>
        private void ReleaseConnections()
        {
            // Locking the provider itself makes two releases run one at a time, for example one
            // from the finalizer thread and one from another thread. Enter sits outside the try,
            // so the Exit in finally runs only when the lock was actually taken.
            Monitor.Enter(this);
            try
            {
                // A null connection point means the release has already happened. Because it is
                // nulled below, a later call does nothing, for example the finalizer running after
                // Dispose.
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_IGCI_DDCOMEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        // Each helper's m_dwCookie identifies its advise on the connection point.
                        // Unadvising it stops the COM object from calling that sink.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // ReleaseComObject lowers the runtime callable wrapper's reference count, so
                    // the connection point is let go without waiting for garbage collection.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    // Dropping the helper list together with the connection point leaves nothing
                    // for a later pass to unadvise.
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Exit runs whether the body finished or threw, so the lock is never left held.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs on the finalizer thread when the provider is collected. This is why
        /// ReleaseConnections takes a lock and does nothing when it is the second caller.
        /// </summary>
        ~_IGCI_DDCOMEvents_EventProvider()
        {
            this.ReleaseConnections();
        }
    }
}
