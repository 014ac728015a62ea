/*
 * Connects .NET handlers to a COM event source. Each add_ method wraps one handler in a new
 * _IGCI_DDCOMEvents_SinkHelper, registers that helper with the source's connection point through
 * Advise, and keeps it in a list. Each remove_ method finds the first helper that holds an equal
 * handler, takes it out of the list and disconnects it with the cookie Advise returned. The
 * connection point is looked up lazily by the first add and released when the last helper is
 * removed, so subscribe and unsubscribe cycles can repeat. Every add and remove locks the
 * instance, so the list and the connection point field change together.
 */
namespace PridaLio
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    internal sealed partial class _IGCI_DDCOMEvents_EventProvider : _IGCI_DDCOMEvents_Event, IDisposable
    {
        // Methods
        public _IGCI_DDCOMEvents_EventProvider(object ConnectionPointContainerObject)
        {
            // The cast runs a COM interface query, so a source object that does not support
            // IConnectionPointContainer fails here with InvalidCastException rather than on the
            // first subscription. Only the container is kept at this point; Init looks up the
            // actual connection point on demand.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) ConnectionPointContainerObject;
        }

        /// <summary>
        /// Called only from the add_ methods, inside the lock, and only when m_ConnectionPoint is
        /// null: on the first subscription and again after a remove_ has released the previous
        /// connection. It builds a fresh empty helper list each time, so any helpers recorded
        /// earlier would be forgotten. The remove_ methods null both fields together, so after a
        /// release no helper is left to forget.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point = null;
            // The interface ID that the container matches against its connection points.
            // Guid(byte[]) needs exactly 16 bytes and reads them in its own mixed-endian layout,
            // so the order of the array matters and must not be rearranged.
            Guid riid = new Guid(new byte[] { 0x6b, 0x8f, 0x7c, 0x48, 220, 0x36, 0x72, 0x47, 0xae, 0xcd, 0x67, 200, 0x7a, 4, 40, 3 });
            // The ComTypes declaration turns a failing HRESULT into an exception. If the source
            // has no connection point for this ID, a COMException leaves this method before either
            // field is assigned, and the calling add_ passes it on after its finally releases the
            // lock.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
            // Assigned only after the lookup succeeds, so a failed lookup leaves the field null
            // and the next add_ call tries Init again.
            this.m_ConnectionPoint = point;
            // The list is created after the connection point, so a throwing lookup leaves it null
            // as well. The remove_ methods then see a null list and return without touching the
            // connection point.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes a RegisterSignal handler. If no connection point is held yet, Init runs
        /// first. A new helper is then advised as a sink, given the handler and appended to the
        /// list. The steps run in that order, all under the instance lock. Each call creates its
        /// own connection, so the handler count and the number of advised cookies always grow
        /// together.
        /// </summary>
        public void add_RegisterSignal(_IGCI_DDCOMEvents_RegisterSignalEventHandler handler)
        {
            // Taken before the try so that the finally only exits a lock this thread actually
            // holds. It serializes this method with every other add_ and remove_ on the same
            // instance, which keeps the lazy Init and the list updates from interleaving.
            Monitor.Enter(this);
            try
            {
                // The field is null on the first subscription and again after a remove_ has
                // released the connection, so this check is what restarts the connection cycle.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A new helper is made for every call, even when the same delegate is passed
                // again. Two calls with one handler give two helpers and two separate Advise
                // cookies.
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                // Registers the helper as the event sink. The cookie the source returns is written
                // straight into the helper, and the matching remove_ later passes it to Unadvise.
                // If Advise throws, the helper never reaches the list and nothing needs to be
                // undone.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                // Only this one delegate field is set on the helper. The remove_ methods rely on
                // that to tell which helper belongs to which event, since all helpers share one
                // list.
                helper.m_RegisterSignalDelegate = handler;
                // Helpers are appended in subscription order. The remove_ methods scan from index
                // 0, so the oldest matching subscription is always the one removed first.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a RegisterSpectrum handler in the same way as add_RegisterSignal, storing it
        /// in m_RegisterSpectrumDelegate. Subscribing one RegisterSignal and one RegisterSpectrum
        /// handler yields two helpers and two cookies on the single shared connection point.
        /// </summary>
        public void add_RegisterSpectrum(_IGCI_DDCOMEvents_RegisterSpectrumEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_RegisterSpectrumDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a SendActual handler. When this is the first subscription, Init runs under
        /// the same lock before Advise. If the lookup inside Init throws, the exception reaches the
        /// caller and the list stays null.
        /// </summary>
        public void add_SendActual(_IGCI_DDCOMEvents_SendActualEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_SendActualDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a LogEvent handler. Adding the same handler twice gives two helpers with two
        /// cookies. Disconnecting both therefore takes two calls to remove_LogEvent, because each
        /// remove_ call takes out only one helper.
        /// </summary>
        public void add_LogEvent(_IGCI_DDCOMEvents_LogEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_LogEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a QueryInformation handler. A null handler is still advised and kept in the
        /// list. Because the remove_ methods skip helpers whose field is null,
        /// remove_QueryInformation does not find such a helper.
        /// </summary>
        public void add_QueryInformation(_IGCI_DDCOMEvents_QueryInformationEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_QueryInformationDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a RegisterConfigurationCommand handler. The cookie is filled in through the
        /// out argument during Advise, before the delegate is attached, and the helper is added to
        /// the list only after both are in place.
        /// </summary>
        public void add_RegisterConfigurationCommand(_IGCI_DDCOMEvents_RegisterConfigurationCommandEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_RegisterConfigurationCommandDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a RegisterActual handler. The list gains the helper only after Advise
        /// returns. When Advise throws, the list is unchanged, the finally releases the lock and
        /// the exception reaches the caller.
        /// </summary>
        public void add_RegisterActual(_IGCI_DDCOMEvents_RegisterActualEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_RegisterActualDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a SendSignalData handler. For example, after adds of handlers A, B and C,
        /// their helpers sit at indexes 0, 1 and 2, and a later remove_ that matches A finds it
        /// first at index 0.
        /// </summary>
        public void add_SendSignalData(_IGCI_DDCOMEvents_SendSignalDataEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_SendSignalDataDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a SendSpectraData handler. If every earlier handler has been removed, the
        /// connection point is null again, so this call runs Init, obtains a new connection point
        /// and starts a new empty list.
        /// </summary>
        public void add_SendSpectraData(_IGCI_DDCOMEvents_SendSpectraDataEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_SendSpectraDataDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a SendSignalDataEx handler in its own field, apart from SendSignalData. Only
        /// remove_SendSignalDataEx inspects this field, so removing a SendSignalData handler never
        /// disconnects this subscription.
        /// </summary>
        public void add_SendSignalDataEx(_IGCI_DDCOMEvents_SendSignalDataExEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_SendSignalDataExDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a SetSignalStartTime handler. The lock is held across the COM Advise call, so
        /// a remove_ on another thread waits until the helper is fully recorded before it scans the
        /// list.
        /// </summary>
        public void add_SetSignalStartTime(_IGCI_DDCOMEvents_SetSignalStartTimeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_SetSignalStartTimeDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an UnregisterConfigurationCommand handler. Despite the event's name, this
        /// call adds a subscription exactly as the other add_ methods do. It only disconnects
        /// something in the matching remove_.
        /// </summary>
        public void add_UnregisterConfigurationCommand(_IGCI_DDCOMEvents_UnregisterConfigurationCommandEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_UnregisterConfigurationCommandDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an UnregisterSignal handler. The cookie is only stored and later handed back
        /// to Unadvise; this class never reads or compares its value.
        /// </summary>
        public void add_UnregisterSignal(_IGCI_DDCOMEvents_UnregisterSignalEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_UnregisterSignalDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an UnregisterSpectrum handler. It shares the lock, the list and the
        /// connection point with every other add_ method. Mixing event kinds never opens a second
        /// connection point.
        /// </summary>
        public void add_UnregisterSpectrum(_IGCI_DDCOMEvents_UnregisterSpectrumEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_UnregisterSpectrumDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one RegisterSignal handler. It finds the first helper whose RegisterSignal
        /// field equals the handler, removes it from the list and unadvises its cookie. If that
        /// helper was the last in the list, it also releases the connection point and clears both
        /// fields. A handler that was never added is ignored, and no exception is thrown.
        /// </summary>
        public void remove_RegisterSignal(_IGCI_DDCOMEvents_RegisterSignalEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Declared outside the list check because the loop below both advances the index
                // and uses it for RemoveAt after the break.
                int index;
                // The list is null before any subscription and after the last one has been
                // removed. In both cases the call does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // The size is captured before the removal and reused by the release test
                    // below. A value of 1 here means the list will be empty after RemoveAt.
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    // The list can be empty but not null when Init succeeded and the following
                    // Advise threw. Then nothing is removed, and the connection point stays held.
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        // A linear search from index 0 that stops at the first match. At most one
                        // helper is removed per call, even when duplicates exist.
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The null test skips helpers made for other events. Delegate.Equals
                            // compares the target and the method, so a separately built delegate
                            // for the same method on the same object still matches.
                            if ((helper.m_RegisterSignalDelegate != null) && helper.m_RegisterSignalDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            // Reaching the end without a match returns at once. The finally still
                            // exits the lock, and the list and the connection are left as they
                            // were.
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        // The helper leaves the list first and is then disconnected. If the source
                        // rejects the cookie, the COMException propagates with the helper already
                        // gone from the list and the connection point not released.
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Uses the size from before the removal. Example: count 2 leaves one
                        // helper, so the connection is kept; count 1 leaves the list empty, so the
                        // connection point is released and the next add_ runs Init again.
                        if (count <= 1)
                        {
                            // Drops this wrapper's reference to the COM connection point. The
                            // field is nulled next so that nothing here uses the released wrapper
                            // again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Nulling the list as well keeps the two fields in step. Later remove_
                            // calls return at the null check, and the next add_ sees the null
                            // connection point and rebuilds both.
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one RegisterSpectrum handler. Example: with a list of [RegisterSignal
        /// helper, RegisterSpectrum helper], index 0 does not match, index 1 does, and since count
        /// is 2 the connection point stays open for the remaining helper.
        /// </summary>
        public void remove_RegisterSpectrum(_IGCI_DDCOMEvents_RegisterSpectrumEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_RegisterSpectrumDelegate != null) && helper.m_RegisterSpectrumDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one SendActual handler. If the handler was never added, the loop checks
        /// every index up to count and returns, and the list, the cookies and the connection point
        /// are left unchanged.
        /// </summary>
        public void remove_SendActual(_IGCI_DDCOMEvents_SendActualEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_SendActualDelegate != null) && helper.m_SendActualDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one LogEvent handler. If the same handler was added twice, the first call
        /// removes only the lower-index helper and unadvises its cookie. The second subscription
        /// keeps firing until another call removes it.
        /// </summary>
        public void remove_LogEvent(_IGCI_DDCOMEvents_LogEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_LogEventDelegate != null) && helper.m_LogEventDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one QueryInformation handler. Called before any add_, the list is still
        /// null, so the method returns without touching the connection point, which has not been
        /// looked up yet.
        /// </summary>
        public void remove_QueryInformation(_IGCI_DDCOMEvents_QueryInformationEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_QueryInformationDelegate != null) && helper.m_QueryInformationDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one RegisterConfigurationCommand handler. Example: count 3 with the match
        /// at index 2 runs RemoveAt(2) and then Unadvise, and because 3 is more than 1 the
        /// connection point is kept.
        /// </summary>
        public void remove_RegisterConfigurationCommand(_IGCI_DDCOMEvents_RegisterConfigurationCommandEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_RegisterConfigurationCommandDelegate != null) && helper.m_RegisterConfigurationCommandDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one RegisterActual handler. When its helper is the only entry, count is 1,
        /// so after Unadvise the connection point is released and both fields return to null, the
        /// same state as before the first subscription.
        /// </summary>
        public void remove_RegisterActual(_IGCI_DDCOMEvents_RegisterActualEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_RegisterActualDelegate != null) && helper.m_RegisterActualDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one SendSignalData handler. The release step frees only the connection
        /// point. The container from the constructor is kept, which lets a later Init look up the
        /// connection point again.
        /// </summary>
        public void remove_SendSignalData(_IGCI_DDCOMEvents_SendSignalDataEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_SendSignalDataDelegate != null) && helper.m_SendSignalDataDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one SendSpectraData handler. RemoveAt shifts later helpers down by one
        /// index. That is harmless here because the loop has already ended and only one removal
        /// happens per call.
        /// </summary>
        public void remove_SendSpectraData(_IGCI_DDCOMEvents_SendSpectraDataEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_SendSpectraDataDelegate != null) && helper.m_SendSpectraDataDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one SendSignalDataEx handler. Only the SendSignalDataEx field is compared,
        /// so SendSignalData helpers holding the same method are never touched by this call.
        /// </summary>
        public void remove_SendSignalDataEx(_IGCI_DDCOMEvents_SendSignalDataExEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_SendSignalDataExDelegate != null) && helper.m_SendSignalDataExDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one SetSignalStartTime handler. If this removal releases the connection, an
        /// add_ waiting on the lock in another thread then sees a null connection point and runs
        /// Init before it calls Advise.
        /// </summary>
        public void remove_SetSignalStartTime(_IGCI_DDCOMEvents_SetSignalStartTimeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_SetSignalStartTimeDelegate != null) && helper.m_SetSignalStartTimeDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one UnregisterConfigurationCommand handler by the same first-match scan.
        /// Only the helper holding an equal delegate in this field is disconnected.
        /// </summary>
        public void remove_UnregisterConfigurationCommand(_IGCI_DDCOMEvents_UnregisterConfigurationCommandEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_UnregisterConfigurationCommandDelegate != null) && helper.m_UnregisterConfigurationCommandDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one UnregisterSignal handler. The cookie passed to Unadvise is the one
        /// stored on the matched helper, so other helpers' connections to the same source stay
        /// active.
        /// </summary>
        public void remove_UnregisterSignal(_IGCI_DDCOMEvents_UnregisterSignalEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_UnregisterSignalDelegate != null) && helper.m_UnregisterSignalDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one UnregisterSpectrum handler. When the list holds helpers for several
        /// events, the connection point is released only once the total count across all events
        /// falls to zero.
        /// </summary>
        public void remove_UnregisterSpectrum(_IGCI_DDCOMEvents_UnregisterSpectrumEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_UnregisterSpectrumDelegate != null) && helper.m_UnregisterSpectrumDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Releases the connections now. SuppressFinalize then keeps the runtime from running
        /// it a second time during garbage collection.
        /// </summary>
        public void Dispose()
        {
            this.ReleaseConnections();
            GC.SuppressFinalize(this);
        }

        public void add_MonitorClearSignalData(_IGCI_DDCOMEvents_MonitorClearSignalDataEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_MonitorClearSignalDataDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_MonitorRegisterSignal(_IGCI_DDCOMEvents_MonitorRegisterSignalEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_MonitorRegisterSignalDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_MonitorSendSignalDataDouble(_IGCI_DDCOMEvents_MonitorSendSignalDataDoubleEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_MonitorSendSignalDataDoubleDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_MonitorSendSignalDataLong(_IGCI_DDCOMEvents_MonitorSendSignalDataLongEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_MonitorSendSignalDataLongDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_MonitorSetRunMarker(_IGCI_DDCOMEvents_MonitorSetRunMarkerEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_MonitorSetRunMarkerDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_MonitorUnregisterSignal(_IGCI_DDCOMEvents_MonitorUnregisterSignalEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_MonitorUnregisterSignalDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_RawdataRegisterSignal(_IGCI_DDCOMEvents_RawdataRegisterSignalEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_RawdataRegisterSignalDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_RawdataSendSignalDataDouble(_IGCI_DDCOMEvents_RawdataSendSignalDataDoubleEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_RawdataSendSignalDataDoubleDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_RawdataSendSignalDataLong(_IGCI_DDCOMEvents_RawdataSendSignalDataLongEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_RawdataSendSignalDataLongDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_RawdataUnregisterSignal(_IGCI_DDCOMEvents_RawdataUnregisterSignalEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_RawdataUnregisterSignalDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one MonitorClearSignalData handler by scanning for the first helper whose
        /// MonitorClearSignalData field equals the handler.
        /// </summary>
        public void remove_MonitorClearSignalData(_IGCI_DDCOMEvents_MonitorClearSignalDataEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            // The cast succeeds because only helpers are ever added to the list.
                            // Any other entry would raise InvalidCastException inside the lock,
                            // and the finally would still exit it.
                            helper = (_IGCI_DDCOMEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_MonitorClearSignalDataDelegate != null) && helper.m_MonitorClearSignalDataDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one MonitorRegisterSignal handler. Like every remove_, it leaves the list
        /// and the connection untouched when the handler is not found.
        /// </summary>
        public void remove_MonitorRegisterSignal(_IGCI_DDCOMEvents_MonitorRegisterSignalEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_MonitorRegisterSignalDelegate != null) && helper.m_MonitorRegisterSignalDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one MonitorSendSignalDataDouble handler. Its Long counterpart keeps a
        /// separate field and a separate remove_, so removing one never affects the other.
        /// </summary>
        public void remove_MonitorSendSignalDataDouble(_IGCI_DDCOMEvents_MonitorSendSignalDataDoubleEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_MonitorSendSignalDataDoubleDelegate != null) && helper.m_MonitorSendSignalDataDoubleDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one MonitorSendSignalDataLong handler. Helpers are matched through this
        /// field alone, so helpers holding the Double handler are passed over.
        /// </summary>
        public void remove_MonitorSendSignalDataLong(_IGCI_DDCOMEvents_MonitorSendSignalDataLongEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_MonitorSendSignalDataLongDelegate != null) && helper.m_MonitorSendSignalDataLongDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one MonitorSetRunMarker handler. The count and index logic is the same as
        /// in remove_RegisterSignal, so a change to the release rule has to be made in every
        /// remove_ method alike.
        /// </summary>
        public void remove_MonitorSetRunMarker(_IGCI_DDCOMEvents_MonitorSetRunMarkerEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_MonitorSetRunMarkerDelegate != null) && helper.m_MonitorSetRunMarkerDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one MonitorUnregisterSignal handler. When it is the last helper, the
        /// connection point is released, and a later subscription of any event type reconnects
        /// through Init.
        /// </summary>
        public void remove_MonitorUnregisterSignal(_IGCI_DDCOMEvents_MonitorUnregisterSignalEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_MonitorUnregisterSignalDelegate != null) && helper.m_MonitorUnregisterSignalDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one RawdataRegisterSignal handler, disconnecting only the helper found
        /// first for an equal delegate.
        /// </summary>
        public void remove_RawdataRegisterSignal(_IGCI_DDCOMEvents_RawdataRegisterSignalEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_RawdataRegisterSignalDelegate != null) && helper.m_RawdataRegisterSignalDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one RawdataSendSignalDataDouble handler. The lock covers the search, the
        /// list removal, Unadvise and the possible release, so no add_ can run between them.
        /// </summary>
        public void remove_RawdataSendSignalDataDouble(_IGCI_DDCOMEvents_RawdataSendSignalDataDoubleEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_RawdataSendSignalDataDoubleDelegate != null) && helper.m_RawdataSendSignalDataDoubleDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one RawdataSendSignalDataLong handler. Example: with one helper for this
        /// event and one for RawdataSendSignalDataDouble, count is 2, so only this cookie is
        /// unadvised and the connection stays open.
        /// </summary>
        public void remove_RawdataSendSignalDataLong(_IGCI_DDCOMEvents_RawdataSendSignalDataLongEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_RawdataSendSignalDataLongDelegate != null) && helper.m_RawdataSendSignalDataLongDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one RawdataUnregisterSignal handler. Passing a handler that was subscribed
        /// through a different add_ method never matches, because only this event's field is
        /// compared.
        /// </summary>
        public void remove_RawdataUnregisterSignal(_IGCI_DDCOMEvents_RawdataUnregisterSignalEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_RawdataUnregisterSignalDelegate != null) && helper.m_RawdataUnregisterSignalDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DoExtendedCommand handler. Like the other add_ methods, it joins the shared
        /// list and connection point, and Init runs first if no connection is held.
        /// </summary>
        public void add_DoExtendedCommand(_IGCI_DDCOMEvents_DoExtendedCommandEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IGCI_DDCOMEvents_SinkHelper helper = new _IGCI_DDCOMEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_DoExtendedCommandDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one DoExtendedCommand handler. The first equal delegate in this field is
        /// removed and unadvised, and when it was the last helper of any kind, the connection point
        /// is released and both fields are nulled.
        /// </summary>
        public void remove_DoExtendedCommand(_IGCI_DDCOMEvents_DoExtendedCommandEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int index;
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        _IGCI_DDCOMEvents_SinkHelper helper;
                        while (true)
                        {
                            helper = (_IGCI_DDCOMEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_DoExtendedCommandDelegate != null) && helper.m_DoExtendedCommandDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        // Fields
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add_ runs Init, and null again after the last helper is removed. It
        /// is set or cleared together with the helper list.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Assigned only in the constructor. Init queries it each time the connection point has to
        /// be found again, so it has to stay usable for the lifetime of the provider.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
    }
}
