#pragma warning disable CS1591

namespace PridaLio
{
    /// <summary>
    /// FHidden marks the type as hidden in a type library, and ClassInterfaceType.None stops a
    /// class interface from being exposed, so COM callers reach this object only through the
    /// _IGCI_DDCOMEvents methods it implements.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IGCI_DDCOMEvents_SinkHelper : global::PridaLio._IGCI_DDCOMEvents
    {
        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_RegisterSignalEventHandler m_RegisterSignalDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_UnregisterSignalEventHandler m_UnregisterSignalDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_RegisterSpectrumEventHandler m_RegisterSpectrumDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_UnregisterSpectrumEventHandler m_UnregisterSpectrumDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_SendSignalDataEventHandler m_SendSignalDataDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_SendSpectraDataEventHandler m_SendSpectraDataDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_RegisterConfigurationCommandEventHandler m_RegisterConfigurationCommandDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_UnregisterConfigurationCommandEventHandler m_UnregisterConfigurationCommandDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_RegisterActualEventHandler m_RegisterActualDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_SendActualEventHandler m_SendActualDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_LogEventEventHandler m_LogEventDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_QueryInformationEventHandler m_QueryInformationDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_SendSignalDataExEventHandler m_SendSignalDataExDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_SetSignalStartTimeEventHandler m_SetSignalStartTimeDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_MonitorRegisterSignalEventHandler m_MonitorRegisterSignalDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_MonitorUnregisterSignalEventHandler m_MonitorUnregisterSignalDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_MonitorSendSignalDataLongEventHandler m_MonitorSendSignalDataLongDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_MonitorSendSignalDataDoubleEventHandler m_MonitorSendSignalDataDoubleDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_RawdataRegisterSignalEventHandler m_RawdataRegisterSignalDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_RawdataUnregisterSignalEventHandler m_RawdataUnregisterSignalDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_RawdataSendSignalDataLongEventHandler m_RawdataSendSignalDataLongDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_RawdataSendSignalDataDoubleEventHandler m_RawdataSendSignalDataDoubleDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_DoExtendedCommandEventHandler m_DoExtendedCommandDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_MonitorClearSignalDataEventHandler m_MonitorClearSignalDataDelegate;

        /// <remarks>
        /// Source interface <see cref="global::PridaLio._IGCI_DDCOMEvents"/> is inherited.
        /// </remarks>
        public global::PridaLio._IGCI_DDCOMEvents_MonitorSetRunMarkerEventHandler m_MonitorSetRunMarkerDelegate;

        /// <summary>
        /// Plain public integer that the constructor sets to 0 and that any holder of the object
        /// may overwrite; none of the forwarding methods below read it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in the same assembly can construct a helper; it starts with a
        /// zero cookie and all delegate fields empty.
        /// </summary>
        internal _IGCI_DDCOMEvents_SinkHelper()
        {
            m_dwCookie = 0;
            // Leaving every field null is what makes each interface method a silent no-op until a
            // handler is attached to it.
            m_RegisterSignalDelegate = null;
            m_UnregisterSignalDelegate = null;
            m_RegisterSpectrumDelegate = null;
            m_UnregisterSpectrumDelegate = null;
            m_SendSignalDataDelegate = null;
            m_SendSpectraDataDelegate = null;
            m_RegisterConfigurationCommandDelegate = null;
            m_UnregisterConfigurationCommandDelegate = null;
            m_RegisterActualDelegate = null;
            m_SendActualDelegate = null;
            m_LogEventDelegate = null;
            m_QueryInformationDelegate = null;
            m_SendSignalDataExDelegate = null;
            m_SetSignalStartTimeDelegate = null;
            m_MonitorRegisterSignalDelegate = null;
            m_MonitorUnregisterSignalDelegate = null;
            m_MonitorSendSignalDataLongDelegate = null;
            m_MonitorSendSignalDataDoubleDelegate = null;
            m_RawdataRegisterSignalDelegate = null;
            m_RawdataUnregisterSignalDelegate = null;
            m_RawdataSendSignalDataLongDelegate = null;
            m_RawdataSendSignalDataDoubleDelegate = null;
            m_DoExtendedCommandDelegate = null;
            m_MonitorClearSignalDataDelegate = null;
            m_MonitorSetRunMarkerDelegate = null;
        }

        /// <summary>
        /// The SIGNAL struct goes to the handler by ref, so any field the handler changes is what
        /// the caller sees afterwards; with no handler, a comes back unchanged.
        /// </summary>
        public void RegisterSignal(ref global::PridaLio.SIGNAL a)
        {
            // This null test is the guard that turns an unassigned field into a no-op instead of a
            // NullReferenceException; the same pattern repeats in every method below.
            if (m_RegisterSignalDelegate != null)
            {
                m_RegisterSignalDelegate(ref a);
            }
        }

        /// <summary>
        /// The short is passed by value, so nothing the handler does can flow back to the caller.
        /// </summary>
        public void UnregisterSignal(short a)
        {
            if (m_UnregisterSignalDelegate != null)
            {
                m_UnregisterSignalDelegate(a);
            }
        }

        public void RegisterSpectrum(ref global::PridaLio.SPECTRUM a)
        {
            if (m_RegisterSpectrumDelegate != null)
            {
                m_RegisterSpectrumDelegate(ref a);
            }
        }

        public void UnregisterSpectrum(short a)
        {
            if (m_UnregisterSpectrumDelegate != null)
            {
                m_UnregisterSpectrumDelegate(a);
            }
        }

        /// <summary>
        /// The handler receives the same two Array references this method got; their element types
        /// are not fixed by the signature, so the handler must check or cast them itself.
        /// </summary>
        public void SendSignalData(short a, global::System.Array b, global::System.Array c)
        {
            if (m_SendSignalDataDelegate != null)
            {
                m_SendSignalDataDelegate(a, b, c);
            }
        }

        /// <summary>
        /// Only b travels by ref, so the SPECPARAMS struct is the one argument through which the
        /// handler can hand changes back; a and c go by value.
        /// </summary>
        public void SendSpectraData(short a, ref global::PridaLio.SPECPARAMS b, global::System.Array c)
        {
            if (m_SendSpectraDataDelegate != null)
            {
                m_SendSpectraDataDelegate(a, ref b, c);
            }
        }

        /// <summary>
        /// Same by-ref forwarding as RegisterSignal, applied to a CONFIGCOMMAND struct.
        /// </summary>
        public void RegisterConfigurationCommand(ref global::PridaLio.CONFIGCOMMAND a)
        {
            if (m_RegisterConfigurationCommandDelegate != null)
            {
                m_RegisterConfigurationCommandDelegate(ref a);
            }
        }

        /// <summary>
        /// Takes no arguments, so the call carries nothing but the fact that it happened; the
        /// handler runs only if the field is set.
        /// </summary>
        public void UnregisterConfigurationCommand()
        {
            if (m_UnregisterConfigurationCommandDelegate != null)
            {
                m_UnregisterConfigurationCommandDelegate();
            }
        }

        /// <summary>
        /// The ACTUAL struct is forwarded by ref, so changes made by the handler reach the caller.
        /// </summary>
        public void RegisterActual(ref global::PridaLio.ACTUAL a)
        {
            if (m_RegisterActualDelegate != null)
            {
                m_RegisterActualDelegate(ref a);
            }
        }

        /// <summary>
        /// b is typed object, so the handler has to test its runtime type; whatever value arrives,
        /// null included, is passed on unchanged.
        /// </summary>
        public void SendActual(short a, object b)
        {
            if (m_SendActualDelegate != null)
            {
                m_SendActualDelegate(a, b);
            }
        }

        /// <summary>
        /// The string is forwarded as is, so a null a reaches the handler as null.
        /// </summary>
        public void LogEvent(string a)
        {
            if (m_LogEventDelegate != null)
            {
                m_LogEventDelegate(a);
            }
        }

        /// <summary>
        /// Because b is by ref, a handler can write a reply for query number a into it; with no
        /// handler, b keeps the value the caller supplied.
        /// </summary>
        public void QueryInformation(int a, ref object b)
        {
            if (m_QueryInformationDelegate != null)
            {
                m_QueryInformationDelegate(a, ref b);
            }
        }

        /// <summary>
        /// Same shape as SendSignalData and forwarded the same way, but to its own separate
        /// delegate field.
        /// </summary>
        public void SendSignalDataEx(short a, global::System.Array b, global::System.Array c)
        {
            if (m_SendSignalDataExDelegate != null)
            {
                m_SendSignalDataExDelegate(a, b, c);
            }
        }

        /// <summary>
        /// Both the short and the double are passed by value.
        /// </summary>
        public void SetSignalStartTime(short a, double b)
        {
            if (m_SetSignalStartTimeDelegate != null)
            {
                m_SetSignalStartTimeDelegate(a, b);
            }
        }

        /// <summary>
        /// The MONITOR_SIGNAL struct goes by ref, so handler edits are visible to the caller.
        /// </summary>
        public void MonitorRegisterSignal(ref global::PridaLio.MONITOR_SIGNAL a)
        {
            if (m_MonitorRegisterSignalDelegate != null)
            {
                m_MonitorRegisterSignalDelegate(ref a);
            }
        }

        public void MonitorUnregisterSignal(short a)
        {
            if (m_MonitorUnregisterSignalDelegate != null)
            {
                m_MonitorUnregisterSignalDelegate(a);
            }
        }

        /// <summary>
        /// The two untyped Array arguments are forwarded unchanged; this method and
        /// MonitorSendSignalDataDouble differ only in which delegate field they consult.
        /// </summary>
        public void MonitorSendSignalDataLong(short a, global::System.Array b, global::System.Array c)
        {
            if (m_MonitorSendSignalDataLongDelegate != null)
            {
                m_MonitorSendSignalDataLongDelegate(a, b, c);
            }
        }

        public void MonitorSendSignalDataDouble(short a, global::System.Array b, global::System.Array c)
        {
            if (m_MonitorSendSignalDataDoubleDelegate != null)
            {
                m_MonitorSendSignalDataDoubleDelegate(a, b, c);
            }
        }

        /// <summary>
        /// The RAWDATA_SIGNAL struct goes by ref, so handler edits are visible to the caller.
        /// </summary>
        public void RawdataRegisterSignal(ref global::PridaLio.RAWDATA_SIGNAL a)
        {
            if (m_RawdataRegisterSignalDelegate != null)
            {
                m_RawdataRegisterSignalDelegate(ref a);
            }
        }

        public void RawdataUnregisterSignal(short a)
        {
            if (m_RawdataUnregisterSignalDelegate != null)
            {
                m_RawdataUnregisterSignalDelegate(a);
            }
        }

        /// <summary>
        /// Forwards the two Array references to the raw-data long handler; the Double variant below
        /// uses a separate field, so assigning one does not enable the other.
        /// </summary>
        public void RawdataSendSignalDataLong(short a, global::System.Array b, global::System.Array c)
        {
            if (m_RawdataSendSignalDataLongDelegate != null)
            {
                m_RawdataSendSignalDataLongDelegate(a, b, c);
            }
        }

        public void RawdataSendSignalDataDouble(short a, global::System.Array b, global::System.Array c)
        {
            if (m_RawdataSendSignalDataDoubleDelegate != null)
            {
                m_RawdataSendSignalDataDoubleDelegate(a, b, c);
            }
        }

        /// <summary>
        /// This is the only method with a result: when a handler is set, its int is returned and
        /// its writes to b through e flow back to the caller. If the field holds several combined
        /// delegates, C# returns the value from the last one invoked, while all of them can write
        /// to the shared ref arguments.
        /// </summary>
        public int DoExtendedCommand(int a, ref object b, ref object c, ref object d, ref object e)
        {
            if (m_DoExtendedCommandDelegate != null)
            {
                return m_DoExtendedCommandDelegate(a, ref b, ref c, ref d, ref e);
            }

            // default(int) is 0, so a caller gets 0 with b through e untouched; it cannot tell
            // this case from a handler that itself returned 0.
            return default(int);
        }

        /// <summary>
        /// The short is passed by value, and the method does nothing when no handler is assigned.
        /// </summary>
        public void MonitorClearSignalData(short a)
        {
            if (m_MonitorClearSignalDataDelegate != null)
            {
                m_MonitorClearSignalDataDelegate(a);
            }
        }

        /// <summary>
        /// Like the other short-only events, this passes a by value and silently does nothing while
        /// its field is null.
        /// </summary>
        public void MonitorSetRunMarker(short a)
        {
            if (m_MonitorSetRunMarkerDelegate != null)
            {
                m_MonitorSetRunMarkerDelegate(a);
            }
        }
    }
}
