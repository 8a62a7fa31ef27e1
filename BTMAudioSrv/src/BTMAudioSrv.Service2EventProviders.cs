/*
 * Bridges COM connection-point events to .NET delegates for three event interfaces. Each sink
 * helper implements a COM event interface and forwards every callback to a stored delegate, doing
 * nothing when that delegate is unset. Each event provider is built around an
 * IConnectionPointContainer, looks up one connection point on the first handler added, and advises
 * a fresh sink per handler. It keeps those sinks in a list so a handler can later be matched,
 * unadvised by its cookie and dropped. The connection point and list are shared state, guarded by
 * locking the provider, and both are cleared after the last handler is removed.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace BTMAudioSrv
{
    /// <summary>
    /// Receives RCVSCommandComplete calls from the COM source and relays them to a single delegate;
    /// one instance exists per added handler.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IBTRemoteControlVSEvents_SinkHelper : IBTRemoteControlVSEvents
    {
        /// <summary>
        /// Cookie returned by Advise for this sink; remove passes it to Unadvise to detach exactly
        /// this sink.
        /// </summary>
        public int m_dwCookie;
        public IBTRemoteControlVSEvents_RCVSCommandCompleteEventHandler m_RCVSCommandCompleteDelegate;

        internal IBTRemoteControlVSEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_RCVSCommandCompleteDelegate = null;
        }

        /// <summary>
        /// A callback arriving before the delegate is assigned, or after it is cleared, is dropped
        /// silently by the null check.
        /// </summary>
        public void RCVSCommandComplete(BT_MEDIA_VS_COMMAND command, object[] args)
        {
            if (this.m_RCVSCommandCompleteDelegate == null)
                return;
            this.m_RCVSCommandCompleteDelegate(command, args);
        }
    }

    internal sealed partial class IBTRemoteControlVSEvents_EventProvider : IBTRemoteControlVSEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and used only by Init to look up the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null both before the first add and after the last remove, so add uses it to decide
        /// whether Init must run again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// One sink helper per added handler, in add order; duplicates of the same handler get
        /// separate entries.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty sink list;
        /// called under the lock from add only.
        /// </summary>
        private void Init()
        {
            // The 16 bytes form the interface ID through the Guid(byte[]) constructor and must
            // stay in this exact order.
            byte[] iidBytes = new byte[16];
            iidBytes[0] = 58;
            iidBytes[1] = 78;
            iidBytes[2] = 107;
            iidBytes[3] = 208;
            iidBytes[4] = 146;
            iidBytes[5] = 201;
            iidBytes[6] = 238;
            iidBytes[7] = 64;
            iidBytes[8] = 174;
            iidBytes[9] = 9;
            iidBytes[10] = 229;
            iidBytes[11] = 180;
            iidBytes[12] = 100;
            iidBytes[13] = 171;
            iidBytes[14] = 217;
            iidBytes[15] = 167;
            ComTypes.IConnectionPoint ConnectionPointRef = null;
            Guid riid = new Guid(iidBytes);
            // Throws if the container has no connection point for this ID, leaving
            // m_ConnectionPoint null so a later add retries.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ConnectionPointRef);
            this.m_ConnectionPoint = ConnectionPointRef;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one handler by giving it its own sink and cookie, so adding the same handler
        /// twice advises two sinks.
        /// </summary>
        public void add_RCVSCommandComplete(IBTRemoteControlVSEvents_RCVSCommandCompleteEventHandler handler)
        {
            // Serialises add and remove so the list and connection point change together.
            lock (this)
            {
                // A null connection point means no subscription is live, either first use or after
                // the last removal reset everything.
                if (this.m_ConnectionPoint == null)
                    this.Init();
                IBTRemoteControlVSEvents_SinkHelper controlVsEventsSinkHelper = new IBTRemoteControlVSEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise runs before the delegate is stored, so an event raised in between finds a
                // null delegate and is ignored; if Advise throws, the sink is never added to the
                // list.
                this.m_ConnectionPoint.Advise(controlVsEventsSinkHelper, out pdwCookie);
                controlVsEventsSinkHelper.m_dwCookie = pdwCookie;
                controlVsEventsSinkHelper.m_RCVSCommandCompleteDelegate = handler;
                this.m_aEventSinkHelpers.Add(controlVsEventsSinkHelper);
            }
        }

        /// <summary>
        /// Detaches the first sink whose delegate equals the handler; an unknown handler changes
        /// nothing.
        /// </summary>
        public void remove_RCVSCommandComplete(IBTRemoteControlVSEvents_RCVSCommandCompleteEventHandler handler)
        {
            lock (this)
            {
                // A null list means nothing is subscribed, either Init never ran or the last
                // handler was already removed.
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                // The loop bound is the count taken before removal, which stays valid because the
                // loop breaks right after RemoveAt.
                for (int index = 0; index < count; ++index)
                {
                    IBTRemoteControlVSEvents_SinkHelper eventSinkHelper = (IBTRemoteControlVSEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_RCVSCommandCompleteDelegate != null)
                    {
                        // Delegate equality compares target and method, so an equivalent delegate
                        // built separately still matches.
                        if (eventSinkHelper.m_RCVSCommandCompleteDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Count was read before RemoveAt, so a value of 1 means the list is
                            // now empty; the connection point is then released and both fields
                            // nulled so the next add runs Init afresh.
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException at construction when the source object does not
        /// implement IConnectionPointContainer.
        /// </summary>
        public IBTRemoteControlVSEvents_EventProvider(object eventSource)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)eventSource;
        }

        /// <summary>
        /// Calls Finalize directly, then SuppressFinalize keeps the garbage collector from running
        /// it a second time.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Receives VDPConnectionStateChanged from the second media service interface and relays it to
    /// one delegate, one instance per added handler.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IBTMediaService2Events_SinkHelper : IBTMediaService2Events
    {
        public int m_dwCookie;
        public IBTMediaService2Events_VDPConnectionStateChangedEventHandler m_VDPConnectionStateChangedDelegate;

        internal IBTMediaService2Events_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_VDPConnectionStateChangedDelegate = null;
        }

        /// <summary>
        /// This variant carries the profile role along with the device and the two connection
        /// states.
        /// </summary>
        public void VDPConnectionStateChanged(object[] device, BT_MEDIA_PROFILE_ROLE role, BT_MEDIA_PROFILE_CONNECTION_STATE currentState, BT_MEDIA_PROFILE_CONNECTION_STATE previousState)
        {
            if (this.m_VDPConnectionStateChangedDelegate == null)
                return;
            this.m_VDPConnectionStateChangedDelegate(device, role, currentState, previousState);
        }
    }

    internal sealed partial class IBTMediaService2Events_EventProvider : IBTMediaService2Events_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Same lookup as the remote-control provider, but with the byte sequence for this event
        /// interface.
        /// </summary>
        private void Init()
        {
            byte[] iidBytes = new byte[16];
            iidBytes[0] = 35;
            iidBytes[1] = 187;
            iidBytes[2] = 221;
            iidBytes[3] = 173;
            iidBytes[4] = 44;
            iidBytes[5] = 179;
            iidBytes[6] = 4;
            iidBytes[7] = 64;
            iidBytes[8] = 152;
            iidBytes[9] = 153;
            iidBytes[10] = 119;
            iidBytes[11] = 134;
            iidBytes[12] = 209;
            iidBytes[13] = 207;
            iidBytes[14] = 48;
            iidBytes[15] = 244;
            ComTypes.IConnectionPoint ConnectionPointRef = null;
            Guid riid = new Guid(iidBytes);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ConnectionPointRef);
            this.m_ConnectionPoint = ConnectionPointRef;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new sink; the delegate is stored only after Advise returns its
        /// cookie.
        /// </summary>
        public void add_VDPConnectionStateChanged(IBTMediaService2Events_VDPConnectionStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                IBTMediaService2Events_SinkHelper service2EventsSinkHelper = new IBTMediaService2Events_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(service2EventsSinkHelper, out pdwCookie);
                service2EventsSinkHelper.m_dwCookie = pdwCookie;
                service2EventsSinkHelper.m_VDPConnectionStateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(service2EventsSinkHelper);
            }
        }

        /// <summary>
        /// Removes only the first match; once the list it held had a single entry, the connection
        /// point is released and add must run Init again.
        /// </summary>
        public void remove_VDPConnectionStateChanged(IBTMediaService2Events_VDPConnectionStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    IBTMediaService2Events_SinkHelper eventSinkHelper = (IBTMediaService2Events_SinkHelper)this.m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_VDPConnectionStateChangedDelegate != null)
                    {
                        if (eventSinkHelper.m_VDPConnectionStateChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The event source must implement IConnectionPointContainer or the cast throws here.
        /// </summary>
        public IBTMediaService2Events_EventProvider(object eventSource)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)eventSource;
        }

        /// <summary>
        /// Same pattern as the other provider: explicit Finalize, then finalization is suppressed.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Implements the broad media service event interface with one delegate field per callback, so
    /// a single sink can relay any mix of events; each callback forwards only when its own field is
    /// set.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IBTMediaServiceEvents_SinkHelper : IBTMediaServiceEvents
    {
        /// <summary>
        /// Cookie from Advise identifying this sink to the connection point for Unadvise.
        /// </summary>
        public int m_dwCookie;
        public IBTMediaServiceEvents_MediaServiceStateChangedEventHandler m_MediaServiceStateChangedDelegate;
        public IBTMediaServiceEvents_A2DPConnectionStateChangedEventHandler m_A2DPConnectionStateChangedDelegate;
        public IBTMediaServiceEvents_MediaControlEventHandler m_MediaControlDelegate;
        public IBTMediaServiceEvents_AGPConnectionStateChangedEventHandler m_AGPConnectionStateChangedDelegate;
        public IBTMediaServiceEvents_HFAGConnectionStateChangedEventHandler m_HFAGConnectionStateChangedDelegate;
        public IBTMediaServiceEvents_HFAGCallStatusChangedEventHandler m_HFAGCallStatusChangedDelegate;
        public IBTMediaServiceEvents_HFAGPropertiesRequestedEventHandler m_HFAGPropertiesRequestedDelegate;
        public IBTMediaServiceEvents_HFAGDTMFRequestedEventHandler m_HFAGDTMFRequestedDelegate;
        public IBTMediaServiceEvents_MediaDeviceStateChangedEventHandler m_MediaDeviceStateChangedDelegate;
        public IBTMediaServiceEvents_VDPConnectionStateChangedEventHandler m_VDPConnectionStateChangedDelegate;
        public IBTMediaServiceEvents_AVDTProfileChangedEventHandler m_AVDTProfileChangedDelegate;
        public IBTMediaServiceEvents_AVRCPPlayStatusRequestEventHandler m_AVRCPPlayStatusRequestDelegate;
        public IBTMediaServiceEvents_AVRCPMediaNameRequestEventHandler m_AVRCPMediaNameRequestDelegate;

        /// <summary>
        /// Every delegate starts null, so until a field is assigned its callback returns without
        /// effect.
        /// </summary>
        internal IBTMediaServiceEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_MediaServiceStateChangedDelegate = null;
            this.m_A2DPConnectionStateChangedDelegate = null;
            this.m_MediaControlDelegate = null;
            this.m_AGPConnectionStateChangedDelegate = null;
            this.m_HFAGConnectionStateChangedDelegate = null;
            this.m_HFAGCallStatusChangedDelegate = null;
            this.m_HFAGPropertiesRequestedDelegate = null;
            this.m_HFAGDTMFRequestedDelegate = null;
            this.m_MediaDeviceStateChangedDelegate = null;
            this.m_VDPConnectionStateChangedDelegate = null;
            this.m_AVDTProfileChangedDelegate = null;
            this.m_AVRCPPlayStatusRequestDelegate = null;
            this.m_AVRCPMediaNameRequestDelegate = null;
        }

        /// <summary>
        /// Each callback below follows one rule: check its own delegate, return if null, otherwise
        /// pass the arguments through unchanged.
        /// </summary>
        public void MediaServiceStateChanged(BT_MEDIA_SERVICE_STATE state)
        {
            if (this.m_MediaServiceStateChangedDelegate == null)
                return;
            this.m_MediaServiceStateChangedDelegate(state);
        }

        public void A2DPConnectionStateChanged(object[] device, BT_MEDIA_PROFILE_ROLE role, BT_MEDIA_PROFILE_CONNECTION_STATE currentState, BT_MEDIA_PROFILE_CONNECTION_STATE previousState)
        {
            if (this.m_A2DPConnectionStateChangedDelegate == null)
                return;
            this.m_A2DPConnectionStateChangedDelegate(device, role, currentState, previousState);
        }

        public void MediaControl(BT_MEDIA_CONTROL_CODE controlCode)
        {
            if (this.m_MediaControlDelegate == null)
                return;
            this.m_MediaControlDelegate(controlCode);
        }

        public void AGPConnectionStateChanged(object[] device, BT_MEDIA_PROFILE_CONNECTION_STATE currentState, BT_MEDIA_PROFILE_CONNECTION_STATE previousState)
        {
            if (this.m_AGPConnectionStateChangedDelegate == null)
                return;
            this.m_AGPConnectionStateChangedDelegate(device, currentState, previousState);
        }

        public void HFAGConnectionStateChanged(object[] device, BT_MEDIA_PROFILE_CONNECTION_STATE currentState, BT_MEDIA_PROFILE_CONNECTION_STATE previousState)
        {
            if (this.m_HFAGConnectionStateChangedDelegate == null)
                return;
            this.m_HFAGConnectionStateChangedDelegate(device, currentState, previousState);
        }

        /// <summary>
        /// The call identifier and status are forwarded as received, with no check of their range.
        /// </summary>
        public void HFAGCallStatusChanged(int callId, BT_MEDIA_HFP_CALL_STATUS status)
        {
            if (this.m_HFAGCallStatusChangedDelegate == null)
                return;
            this.m_HFAGCallStatusChangedDelegate(callId, status);
        }

        public void HFAGPropertiesRequested(BT_MEDIA_HFP_AG_PROPERTIES properties)
        {
            if (this.m_HFAGPropertiesRequestedDelegate == null)
                return;
            this.m_HFAGPropertiesRequestedDelegate(properties);
        }

        /// <summary>
        /// The DTMF string goes to the delegate as is, null included.
        /// </summary>
        public void HFAGDTMFRequested(string dtmf)
        {
            if (this.m_HFAGDTMFRequestedDelegate == null)
                return;
            this.m_HFAGDTMFRequestedDelegate(dtmf);
        }

        public void MediaDeviceStateChanged(BT_MEDIA_DEVICE_TYPE deviceType, BT_MEDIA_DEVICE_STATE state)
        {
            if (this.m_MediaDeviceStateChangedDelegate == null)
                return;
            this.m_MediaDeviceStateChangedDelegate(deviceType, state);
        }

        /// <summary>
        /// Unlike the second service interface's callback of the same name, this one has no role
        /// argument, so the two delegate types cannot be swapped.
        /// </summary>
        public void VDPConnectionStateChanged(object[] device, BT_MEDIA_PROFILE_CONNECTION_STATE currentState, BT_MEDIA_PROFILE_CONNECTION_STATE previousState)
        {
            if (this.m_VDPConnectionStateChangedDelegate == null)
                return;
            this.m_VDPConnectionStateChangedDelegate(device, currentState, previousState);
        }

        public void AVDTProfileChanged(BT_MEDIA_PROFILE profile)
        {
            if (this.m_AVDTProfileChangedDelegate == null)
                return;
            this.m_AVDTProfileChangedDelegate(profile);
        }

        /// <summary>
        /// The two AVRCP requests carry no arguments, so the delegate gets only the signal and not
        /// any data.
        /// </summary>
        public void AVRCPPlayStatusRequest()
        {
            if (this.m_AVRCPPlayStatusRequestDelegate == null)
                return;
            this.m_AVRCPPlayStatusRequestDelegate();
        }

        public void AVRCPMediaNameRequest()
        {
            if (this.m_AVRCPMediaNameRequestDelegate == null)
                return;
            this.m_AVRCPMediaNameRequestDelegate();
        }
    }
}
