/*
 * Lets .NET delegates subscribe to COM connection-point events, with one provider type per
 * outgoing events interface and sink helper types that receive the COM callbacks. A provider gets
 * the COM object as an IConnectionPointContainer. On the first add_ call it looks up the
 * connection point for its interface and keeps it. Each add_ call makes a new sink helper, advises
 * it, stores the returned cookie on it and keeps it in a shared list. Each remove_ call finds the
 * matching helper, unadvises it by cookie, and releases the connection point once the list would
 * be empty. When a COM event fires, each advised helper forwards the call to its delegate if that
 * delegate is set.
 */
namespace BTMAudioSrv {
    internal sealed partial class IBTMediaServiceEvents_EventProvider : BTMAudioSrv.IBTMediaServiceEvents_Event, System.IDisposable {
        /// <summary>
        /// Set once by the constructor and never cleared. Init asks it for the connection point
        /// each time the provider has to reconnect, including after an earlier teardown.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per add_ call, for all thirteen events together. The list keeps
        /// each helper referenced, and the remove_ methods need it to find a helper's cookie. It is
        /// null before the first add_ and again after the last helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means "not connected", and each add_ method tests this field. Init sets it together
        /// with the helper list, and the last removal clears both, so the two are null or non-null
        /// together.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the connection point for this provider's events interface and starts an empty
        /// helper list. It is only called under the lock, and only when m_ConnectionPoint is null,
        /// so a live connection and its helpers are never overwritten.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            // The Guid(byte[]) constructor needs exactly 16 bytes. The interface identifier it
            // builds must be one that the container exposes, or the lookup below fails.
            System.Guid g = new System.Guid(new byte[] {
                        96,
                        59,
                        160,
                        156,
                        218,
                        130,
                        101,
                        74,
                        191,
                        130,
                        80,
                        115,
                        92,
                        221,
                        120,
                        134});
            // If this call throws, the assignments below do not run. m_ConnectionPoint then stays
            // null and the next add_ call tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = pCP;
            // The list is created here, not in the constructor, so it always matches the
            // connection point that the cookies it holds belong to.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call creates its own helper and its own Advise, even for a delegate already
        /// subscribed. Adding the same handler twice gives two helpers and two cookies, and the
        /// handler runs twice for each event.
        /// </summary>
        public void add_MediaServiceStateChanged(BTMAudioSrv.IBTMediaServiceEvents_MediaServiceStateChangedEventHandler value) {
            // Locking on the provider serializes every add_ and remove_ method of this instance,
            // so Init, Advise and the list updates from different threads never interleave.
            lock (this) {
                // This is true on the first subscription and again after the last remove_ has
                // released the connection, so subscribing after a full unsubscribe reconnects.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = new BTMAudioSrv.IBTMediaServiceEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper with the COM source and returns the cookie that
                // identifies this registration. The helper is advised before its delegate is
                // assigned, so an event that arrives in between finds the delegate field still
                // unset.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is kept on the helper because Unadvise accepts only the cookie, not
                // the sink object.
                helper.m_dwCookie = cookie;
                helper.m_MediaServiceStateChangedDelegate = value;
                // The helper is listed only after Advise has returned. If Advise throws, the list
                // holds no helper without a valid cookie.
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Scans the helpers in list order for the first one whose MediaServiceStateChanged
        /// delegate equals value, unadvises it and drops it. If that helper was the only one left,
        /// it also releases the connection point.
        /// </summary>
        public void remove_MediaServiceStateChanged(BTMAudioSrv.IBTMediaServiceEvents_MediaServiceStateChangedEventHandler value) {
            lock (this) {
                // The list is null if nothing was ever added or everything has been removed. In
                // that case removing a handler does nothing and throws nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count is taken before any removal, so a value of 1 below means the list
                    // held a single helper and is now empty.
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // A do-while loop runs its body at least once, so this guard keeps an empty
                    // list (count 0) from being indexed at position 0.
                    if ((index < cnt)) {
                        do {
                            BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = ((BTMAudioSrv.IBTMediaServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers created for other events leave this field null, so they are
                            // skipped. Delegate equality needs the same delegate type, target and
                            // method, and a null value never matches a non-null field.
                            if (((helper.m_MediaServiceStateChangedDelegate != null) 
                                        && helper.m_MediaServiceStateChangedDelegate.Equals(value))) {
                                // The helper leaves the list before Unadvise runs. If Unadvise
                                // throws, the helper is already gone from the list.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The count covers helpers for all events of this provider. For
                                // example, with one MediaServiceStateChanged and one MediaControl
                                // handler, removing either one sees a count of 2 and keeps the
                                // connection. Removing the other one afterwards sees a count of 1
                                // and tears it down.
                                if ((cnt == 1)) {
                                    // This releases the runtime callable wrapper of the connection
                                    // point. Setting both fields to null makes the next add_ call
                                    // run Init and look the connection point up again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only the first match is removed. A handler added twice therefore
                                // needs two remove_ calls.
                                break;
                            }
                            // The index only advances when there is no match. After a RemoveAt the
                            // loop breaks, so the shifted items after it are never read with a
                            // stale count.
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// Works like the MediaServiceStateChanged adder but fills only the
        /// A2DPConnectionStateChanged delegate field. It shares this provider's single connection
        /// point and helper list, so one Init serves every event type.
        /// </summary>
        public void add_A2DPConnectionStateChanged(BTMAudioSrv.IBTMediaServiceEvents_A2DPConnectionStateChangedEventHandler value) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = new BTMAudioSrv.IBTMediaServiceEvents_SinkHelper();
                int cookie = 0;
                // If the last removal of any event released the connection point, this Advise runs
                // on the new one that Init has just found.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_A2DPConnectionStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Only helpers whose A2DPConnectionStateChanged field is set can match here. A handler
        /// subscribed under a different event is never removed by this method, because its helper
        /// leaves this field null.
        /// </summary>
        public void remove_A2DPConnectionStateChanged(BTMAudioSrv.IBTMediaServiceEvents_A2DPConnectionStateChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < cnt)) {
                        do {
                            BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = ((BTMAudioSrv.IBTMediaServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_A2DPConnectionStateChangedDelegate != null) 
                                        && helper.m_A2DPConnectionStateChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with three helpers for different events, removing this
                                // one sees a count of 3 and only unadvises. The connection point
                                // stays open for the two helpers that remain.
                                if ((cnt == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribing to MediaControl costs one Advise round trip to the COM source for each
        /// handler, because helpers are never shared between handlers.
        /// </summary>
        public void add_MediaControl(BTMAudioSrv.IBTMediaServiceEvents_MediaControlEventHandler value) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = new BTMAudioSrv.IBTMediaServiceEvents_SinkHelper();
                int cookie = 0;
                // This call runs while the provider's lock is held, so a COM source that calls
                // back into this provider on the same thread re-enters the lock, and other threads
                // wait until Advise returns.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MediaControlDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// With an empty or null helper list, or no MediaControl helper equal to value, the method
        /// returns without any COM call.
        /// </summary>
        public void remove_MediaControl(BTMAudioSrv.IBTMediaServiceEvents_MediaControlEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < cnt)) {
                        do {
                            BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = ((BTMAudioSrv.IBTMediaServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_MediaControlDelegate != null) 
                                        && helper.m_MediaControlDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // If only MediaControl handlers remain, removing the last of them
                                // sees a count of 1 and releases the connection point for all
                                // events.
                                if ((cnt == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// The helper is listed after its delegate is set. Any later
        /// remove_AGPConnectionStateChanged therefore finds it by that delegate.
        /// </summary>
        public void add_AGPConnectionStateChanged(BTMAudioSrv.IBTMediaServiceEvents_AGPConnectionStateChangedEventHandler value) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = new BTMAudioSrv.IBTMediaServiceEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AGPConnectionStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Finds the first AGPConnectionStateChanged helper equal to value in list order. Because
        /// helpers are added at the end, it removes the oldest matching subscription first.
        /// </summary>
        public void remove_AGPConnectionStateChanged(BTMAudioSrv.IBTMediaServiceEvents_AGPConnectionStateChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < cnt)) {
                        do {
                            BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = ((BTMAudioSrv.IBTMediaServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_AGPConnectionStateChangedDelegate != null) 
                                        && helper.m_AGPConnectionStateChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // After this teardown the list is null, so a second remove_ call
                                // with the same value returns without any work.
                                if ((cnt == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// This method sets the HFAGConnectionStateChanged delegate field. All add_ methods follow
        /// the same four steps: connect if needed, advise a new helper, store its cookie and
        /// delegate, then list it.
        /// </summary>
        public void add_HFAGConnectionStateChanged(BTMAudioSrv.IBTMediaServiceEvents_HFAGConnectionStateChangedEventHandler value) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = new BTMAudioSrv.IBTMediaServiceEvents_SinkHelper();
                int cookie = 0;
                // The cookie from the source is stored unchanged. Its value is only ever passed
                // back to Unadvise on this same connection point.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_HFAGConnectionStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Same search and teardown as the other remove_ methods, applied to the
        /// HFAGConnectionStateChanged field.
        /// </summary>
        public void remove_HFAGConnectionStateChanged(BTMAudioSrv.IBTMediaServiceEvents_HFAGConnectionStateChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < cnt)) {
                        do {
                            BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = ((BTMAudioSrv.IBTMediaServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_HFAGConnectionStateChangedDelegate != null) 
                                        && helper.m_HFAGConnectionStateChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The count is taken before RemoveAt. For example, a list of 1
                                // becomes 0 after the removal but still reads as 1 here, which is
                                // what triggers the release.
                                if ((cnt == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// Registers a handler for HFAGCallStatusChanged through its own helper and cookie. The
        /// connection point it advises on is shared with every other event of this provider.
        /// </summary>
        public void add_HFAGCallStatusChanged(BTMAudioSrv.IBTMediaServiceEvents_HFAGCallStatusChangedEventHandler value) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = new BTMAudioSrv.IBTMediaServiceEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only this one delegate field is assigned on the new helper, so each helper
                // object serves exactly one subscription.
                helper.m_HFAGCallStatusChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Removing a HFAGCallStatusChanged handler affects no helper of another event, except that
        /// the shared connection is released when this helper was the last one.
        /// </summary>
        public void remove_HFAGCallStatusChanged(BTMAudioSrv.IBTMediaServiceEvents_HFAGCallStatusChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < cnt)) {
                        do {
                            BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = ((BTMAudioSrv.IBTMediaServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The null check comes first, so Equals is never called on a missing
                            // delegate.
                            if (((helper.m_HFAGCallStatusChangedDelegate != null) 
                                        && helper.m_HFAGCallStatusChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((cnt == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// The HFAGPropertiesRequested subscription follows the same lazy-connect path. Its first
        /// subscriber may be the one that runs Init.
        /// </summary>
        public void add_HFAGPropertiesRequested(BTMAudioSrv.IBTMediaServiceEvents_HFAGPropertiesRequestedEventHandler value) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = new BTMAudioSrv.IBTMediaServiceEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is assigned after Advise has returned and the cookie is stored.
                // Calls that arrive earlier reach a helper whose field for this event is still
                // unset.
                helper.m_HFAGPropertiesRequestedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Removes one HFAGPropertiesRequested subscription. If the delegate is not found, the list
        /// and the connection stay as they are.
        /// </summary>
        public void remove_HFAGPropertiesRequested(BTMAudioSrv.IBTMediaServiceEvents_HFAGPropertiesRequestedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < cnt)) {
                        do {
                            BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = ((BTMAudioSrv.IBTMediaServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_HFAGPropertiesRequestedDelegate != null) 
                                        && helper.m_HFAGPropertiesRequestedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Releasing here leaves no helper advised on this provider. The
                                // list is already empty, because its only entry was removed just
                                // above.
                                if ((cnt == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// Each HFAGDTMFRequested handler gets a separate sink, so the COM source calls every
        /// advised sink once for each event.
        /// </summary>
        public void add_HFAGDTMFRequested(BTMAudioSrv.IBTMediaServiceEvents_HFAGDTMFRequestedEventHandler value) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = new BTMAudioSrv.IBTMediaServiceEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is stored as given. A null value creates an advised helper whose
                // field is null, and no remove_ call can match it later.
                helper.m_HFAGDTMFRequestedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Searches for the HFAGDTMFRequested helper holding value. The loop stops at the first
        /// hit, so later duplicates stay advised.
        /// </summary>
        public void remove_HFAGDTMFRequested(BTMAudioSrv.IBTMediaServiceEvents_HFAGDTMFRequestedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < cnt)) {
                        do {
                            BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = ((BTMAudioSrv.IBTMediaServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_HFAGDTMFRequestedDelegate != null) 
                                        && helper.m_HFAGDTMFRequestedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The release happens while the lock is held, so no concurrent
                                // add_ call can advise on the connection point being released.
                                if ((cnt == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// Adds a MediaDeviceStateChanged handler. If m_ConnectionPoint is non-null the list is
        /// non-null too, because Init and teardown set and clear them together.
        /// </summary>
        public void add_MediaDeviceStateChanged(BTMAudioSrv.IBTMediaServiceEvents_MediaDeviceStateChangedEventHandler value) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = new BTMAudioSrv.IBTMediaServiceEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MediaDeviceStateChangedDelegate = value;
                // The list is an untyped ArrayList. The remove_ methods cast each entry back to
                // the sink helper type, which holds because only helpers of that type are ever
                // added.
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Unsubscribes one MediaDeviceStateChanged handler with the same search, unadvise and
        /// last-helper release.
        /// </summary>
        public void remove_MediaDeviceStateChanged(BTMAudioSrv.IBTMediaServiceEvents_MediaDeviceStateChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < cnt)) {
                        do {
                            BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = ((BTMAudioSrv.IBTMediaServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_MediaDeviceStateChangedDelegate != null) 
                                        && helper.m_MediaDeviceStateChangedDelegate.Equals(value))) {
                                // The list is removed from by index, so the helper's position only
                                // matters for finding it. The order of the remaining helpers is
                                // kept.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((cnt == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes to VDPConnectionStateChanged using the same shared connection point and
        /// helper list.
        /// </summary>
        public void add_VDPConnectionStateChanged(BTMAudioSrv.IBTMediaServiceEvents_VDPConnectionStateChangedEventHandler value) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = new BTMAudioSrv.IBTMediaServiceEvents_SinkHelper();
                int cookie = 0;
                // The helper passed to Advise is the object the COM source calls back. The list
                // entry added below keeps it reachable from this provider while it is advised.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_VDPConnectionStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Unsubscribes one VDPConnectionStateChanged handler. It does nothing when the list is
        /// null.
        /// </summary>
        public void remove_VDPConnectionStateChanged(BTMAudioSrv.IBTMediaServiceEvents_VDPConnectionStateChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < cnt)) {
                        do {
                            BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = ((BTMAudioSrv.IBTMediaServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_VDPConnectionStateChangedDelegate != null) 
                                        && helper.m_VDPConnectionStateChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: one VDP helper and nothing else gives a count of 1, so
                                // after Unadvise the connection point is released and both fields
                                // become null.
                                if ((cnt == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes to AVDTProfileChanged. Like every adder here, it runs Init only when no
        /// connection is held.
        /// </summary>
        public void add_AVDTProfileChanged(BTMAudioSrv.IBTMediaServiceEvents_AVDTProfileChangedEventHandler value) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = new BTMAudioSrv.IBTMediaServiceEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The helper now carries both its cookie and its delegate, which are the two
                // values remove_AVDTProfileChanged later relies on.
                helper.m_AVDTProfileChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first AVDTProfileChanged helper equal to value. This leaves the
        /// connection in place if other helpers of any event remain.
        /// </summary>
        public void remove_AVDTProfileChanged(BTMAudioSrv.IBTMediaServiceEvents_AVDTProfileChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < cnt)) {
                        do {
                            BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = ((BTMAudioSrv.IBTMediaServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_AVDTProfileChangedDelegate != null) 
                                        && helper.m_AVDTProfileChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The count covers every event type, so the connection stays open
                                // while any subscription, of any event, is still listed.
                                if ((cnt == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes to AVRCPPlayStatusRequest. A new helper and cookie are made for each call.
        /// </summary>
        public void add_AVRCPPlayStatusRequest(BTMAudioSrv.IBTMediaServiceEvents_AVRCPPlayStatusRequestEventHandler value) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = new BTMAudioSrv.IBTMediaServiceEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This is the only field set on the helper, so the matching remover finds it and
                // the other removers skip it.
                helper.m_AVRCPPlayStatusRequestDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Unsubscribes one AVRCPPlayStatusRequest handler. Delegate equality makes a new delegate
        /// built from the same target and method match too.
        /// </summary>
        public void remove_AVRCPPlayStatusRequest(BTMAudioSrv.IBTMediaServiceEvents_AVRCPPlayStatusRequestEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < cnt)) {
                        do {
                            BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = ((BTMAudioSrv.IBTMediaServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_AVRCPPlayStatusRequestDelegate != null) 
                                        && helper.m_AVRCPPlayStatusRequestDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The last removal here tears down the shared connection, after
                                // which any add_ call reconnects through Init.
                                if ((cnt == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes to AVRCPMediaNameRequest by the same steps as the other adders.
        /// </summary>
        public void add_AVRCPMediaNameRequest(BTMAudioSrv.IBTMediaServiceEvents_AVRCPMediaNameRequestEventHandler value) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = new BTMAudioSrv.IBTMediaServiceEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The helper is filled completely before it is listed, so a concurrent remove_
                // waiting on the lock never sees it half set.
                helper.m_AVRCPMediaNameRequestDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Unsubscribes one AVRCPMediaNameRequest handler. Unknown delegates and an empty provider
        /// are no-ops.
        /// </summary>
        public void remove_AVRCPMediaNameRequest(BTMAudioSrv.IBTMediaServiceEvents_AVRCPMediaNameRequestEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < cnt)) {
                        do {
                            BTMAudioSrv.IBTMediaServiceEvents_SinkHelper helper = ((BTMAudioSrv.IBTMediaServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_AVRCPMediaNameRequestDelegate != null) 
                                        && helper.m_AVRCPMediaNameRequestDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The count of 1 refers to the whole list before RemoveAt, not
                                // only to AVRCPMediaNameRequest helpers.
                                if ((cnt == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// Only stores the container; no COM call happens until the first add_ call. If the object
        /// does not implement IConnectionPointContainer, the cast throws InvalidCastException and
        /// no provider is created.
        /// </summary>
        public IBTMediaServiceEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// C# code cannot call Finalize directly, so this method reaches it through reflection,
        /// which dispatches to whatever finalization the runtime type defines. It then suppresses
        /// the finalizer so that finalization does not run a second time.
        /// </summary>
        public void Dispose() {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// FHidden marks the type as hidden in type library browsers. ClassInterfaceType.None keeps a
    /// class interface from being generated, so COM sees this sink only through the events
    /// interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IBTRemoteControlEvents_SinkHelper : BTMAudioSrv.IBTRemoteControlEvents {
        
        /// <summary>
        /// Set by add_RemoteControlIndication after Advise. While it is null, incoming indications
        /// are ignored.
        /// </summary>
        public BTMAudioSrv.IBTRemoteControlEvents_RemoteControlIndicationEventHandler m_RemoteControlIndicationDelegate;
        
        /// <summary>
        /// Holds the cookie returned by Advise. It stays 0 until the provider stores the real
        /// value, and remove_RemoteControlIndication passes it to Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the COM source for each advised helper. It forwards the control code unchanged
        /// to the stored delegate.
        /// </summary>
        public void RemoteControlIndication(BTMAudioSrv.BT_MEDIA_CONTROL_CODE bMediaControlCode) {
            // Checking for null covers the short gap between Advise and the assignment of the
            // delegate, when the source can already call this method.
            if ((this.m_RemoteControlIndicationDelegate != null)) {
                this.m_RemoteControlIndicationDelegate(bMediaControlCode);
            }
        }
        
        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot create these helpers.
        /// The event provider creates one for each subscription.
        /// </summary>
        internal IBTRemoteControlEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_RemoteControlIndicationDelegate = null;
        }
    }
    
    internal sealed partial class IBTRemoteControlEvents_EventProvider : BTMAudioSrv.IBTRemoteControlEvents_Event, System.IDisposable {
        /// <summary>
        /// Cast from the constructor argument. Init queries it for the RemoteControlIndication
        /// events connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one helper per add_RemoteControlIndication call. It is null before the first add
        /// and after the last removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means "not connected". It is set by Init and cleared when the last helper is
        /// removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up this provider's connection point and starts a new helper list. It is called
        /// only under the lock, and only when no connection is held.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            // Builds a 16-byte interface identifier that differs from the one used by the media
            // service provider, so each provider connects to its own events interface on the
            // container.
            System.Guid g = new System.Guid(new byte[] {
                        11,
                        202,
                        67,
                        223,
                        178,
                        1,
                        191,
                        64,
                        172,
                        130,
                        30,
                        6,
                        91,
                        92,
                        79,
                        177});
            // A failure here leaves both fields unchanged, so the next add_ call runs Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call advises a new helper, stores its cookie and delegate, and lists it. A
        /// duplicate handler therefore runs once for each time it was added.
        /// </summary>
        public void add_RemoteControlIndication(BTMAudioSrv.IBTRemoteControlEvents_RemoteControlIndicationEventHandler value) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                BTMAudioSrv.IBTRemoteControlEvents_SinkHelper helper = new BTMAudioSrv.IBTRemoteControlEvents_SinkHelper();
                int cookie = 0;
                // The helper is advised before its delegate is set. RemoteControlIndication's null
                // check covers a call that arrives in that gap.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RemoteControlIndicationDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose delegate equals value, unadvises it, and releases the
        /// connection point if that helper was the last one. A null or empty list makes the call a
        /// no-op.
        /// </summary>
        public void remove_RemoteControlIndication(BTMAudioSrv.IBTRemoteControlEvents_RemoteControlIndicationEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < cnt)) {
                        do {
                            BTMAudioSrv.IBTRemoteControlEvents_SinkHelper helper = ((BTMAudioSrv.IBTRemoteControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_RemoteControlIndicationDelegate != null) 
                                        && helper.m_RemoteControlIndicationDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The count is read before RemoveAt. With a single listed helper
                                // it is 1, so the removal leaves the list empty and the connection
                                // is released.
                                if ((cnt == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// Only keeps the cast container. Connecting happens lazily in add_RemoteControlIndication.
        /// </summary>
        public IBTRemoteControlEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs the type's finalization through reflection, because C# cannot call Finalize
        /// directly, and then keeps the finalizer from running again.
        /// </summary>
        public void Dispose() {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// The type is hidden from type library browsers, and no class interface is generated for it,
    /// so COM reaches it only through IBTMS2AudioGatewayEvents.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IBTMS2AudioGatewayEvents_SinkHelper : BTMAudioSrv.IBTMS2AudioGatewayEvents {
        
        /// <summary>
        /// Each delegate field is invoked only while it is non-null. A helper that has only some of
        /// them set forwards only those events.
        /// </summary>
        public BTMAudioSrv.IBTMS2AudioGatewayEvents_CallAcceptedEventHandler m_CallAcceptedDelegate;
        
        public BTMAudioSrv.IBTMS2AudioGatewayEvents_CallTerminatedEventHandler m_CallTerminatedDelegate;
        
        public BTMAudioSrv.IBTMS2AudioGatewayEvents_CallInitiatedEventHandler m_CallInitiatedDelegate;
        
        /// <summary>
        /// Holds the cookie from Advise for later use in Unadvise. It stays 0 until the code that
        /// advises this helper stores a value.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// callId is passed through unchanged.
        /// </summary>
        public void CallAccepted(int callId) {
            // Skipping a null delegate means an unset event on this helper produces no call and no
            // exception.
            if ((this.m_CallAcceptedDelegate != null)) {
                this.m_CallAcceptedDelegate(callId);
            }
        }
        
        /// <summary>
        /// callId is passed through unchanged.
        /// </summary>
        public void CallTerminated(int callId) {
            // Same null guard as CallAccepted. It lets a helper be advised before its delegate is
            // assigned.
            if ((this.m_CallTerminatedDelegate != null)) {
                this.m_CallTerminatedDelegate(callId);
            }
        }
        
        /// <summary>
        /// The phone number string is forwarded as received, including null or empty values.
        /// </summary>
        public void CallInitiated(string bstrPhoneNumber) {
            if ((this.m_CallInitiatedDelegate != null)) {
                this.m_CallInitiatedDelegate(bstrPhoneNumber);
            }
        }
        
        /// <summary>
        /// All three delegates start as null and the cookie starts as 0, so the helper forwards
        /// nothing until its fields are set.
        /// </summary>
        internal IBTMS2AudioGatewayEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_CallAcceptedDelegate = null;
            this.m_CallTerminatedDelegate = null;
            this.m_CallInitiatedDelegate = null;
        }
    }
}
