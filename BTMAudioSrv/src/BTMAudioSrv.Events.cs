/*
 * Declares the managed side of the media service's COM events: coclass interfaces that join a
 * default interface with an _Event interface, _Event interfaces whose ComEventInterfaceAttribute
 * pairs a source interface with a provider class, and partial provider classes that implement
 * those events. A program subscribes through an _Event interface. The runtime, or
 * ServiceEventSource.Bind in the tests, creates the named provider on the service object, and each
 * event accessor hands the handler to the provider's add_ or remove_ method of the same name. When
 * a provider is torn down, it passes its connection point field, its sink helper list and a cookie
 * reader to EventProviderTeardown.Run, which unadvises those sinks under the provider's lock.
 */
namespace BTMAudioSrv {
    
    
    /// <summary>
    ///CBTMediaService coclass interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C8411EEA-F74C-4D9F-B367-688C0ED42AC1")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CBTMediaServiceClass))]
    public interface CBTMediaService : IBTMediaService, IBTMediaServiceEvents_Event {
    }
    
    /// <summary>
    ///CBTGenericPlugin coclass interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BD7EC48B-5988-4D70-8D34-BBEA0DEDB7E1")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CBTGenericPluginClass))]
    public interface CBTGenericPlugin : IBTMediaPlayer, IBTRemoteControlEvents_Event {
    }
    
    /// <summary>
    ///CBTMediaPlayerCtl coclass interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FF28011D-BA79-4DF9-AB67-1091F33F7AC9")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CBTMediaPlayerCtlClass))]
    public interface CBTMediaPlayerCtl : IBTMediaPlayerCtl {
    }
    
    /// <summary>
    ///CBTVDPHelper coclass interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A6A69A1D-2F7F-4896-8BFD-B762C12AFB7D")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CBTVDPHelperClass))]
    public interface CBTVDPHelper : IBTVDPHelper {
    }
    
    /// <summary>
    ///IBTMediaServiceEvents events; subscribing creates IBTMediaServiceEvents_EventProvider
    ///</summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IBTMediaServiceEvents), typeof(IBTMediaServiceEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IBTMediaServiceEvents_Event {
        
        /// <summary>
        /// Each event here matches the method of the same name on IBTMediaServiceEvents; the tests
        /// raise all thirteen of them through that interface and check that the matching handler
        /// receives exactly the arguments passed.
        /// </summary>
        event IBTMediaServiceEvents_MediaServiceStateChangedEventHandler MediaServiceStateChanged;
        
        /// <summary>
        /// Handlers get the address as an object array, then the role, then two connection states
        /// in the order they were raised. Raising CONNECTED, then CONNECTION_IN_PROGRESS, reaches
        /// the handler's state and old parameters in that order.
        /// </summary>
        event IBTMediaServiceEvents_A2DPConnectionStateChangedEventHandler A2DPConnectionStateChanged;
        
        event IBTMediaServiceEvents_MediaControlEventHandler MediaControl;
        
        event IBTMediaServiceEvents_AGPConnectionStateChangedEventHandler AGPConnectionStateChanged;
        
        event IBTMediaServiceEvents_HFAGConnectionStateChangedEventHandler HFAGConnectionStateChanged;
        
        event IBTMediaServiceEvents_HFAGCallStatusChangedEventHandler HFAGCallStatusChanged;
        
        /// <summary>
        /// Carries a single property value, for example BT_MEDIA_HFP_NETWORK_OPERATOR in the tests.
        /// </summary>
        event IBTMediaServiceEvents_HFAGPropertiesRequestedEventHandler HFAGPropertiesRequested;
        
        /// <summary>
        /// Carries the requested digits as one string, for example "*8#", which the handler
        /// receives unchanged.
        /// </summary>
        event IBTMediaServiceEvents_HFAGDTMFRequestedEventHandler HFAGDTMFRequested;
        
        event IBTMediaServiceEvents_MediaDeviceStateChangedEventHandler MediaDeviceStateChanged;
        
        /// <summary>
        /// This variant takes three arguments (address, state, old), while the event of the same
        /// name on IBTMediaService2Events_Event also carries a role; subscribe through the
        /// interface whose shape the handler expects.
        /// </summary>
        event IBTMediaServiceEvents_VDPConnectionStateChangedEventHandler VDPConnectionStateChanged;
        
        event IBTMediaServiceEvents_AVDTProfileChangedEventHandler AVDTProfileChanged;
        
        /// <summary>
        /// Takes no arguments, as does AVRCPMediaNameRequest below, so handlers learn only that the
        /// request occurred.
        /// </summary>
        event IBTMediaServiceEvents_AVRCPPlayStatusRequestEventHandler AVRCPPlayStatusRequest;
        
        event IBTMediaServiceEvents_AVRCPMediaNameRequestEventHandler AVRCPMediaNameRequest;
    }
    
    /// <summary>
    ///IBTMediaService2Events events; subscribing creates IBTMediaService2Events_EventProvider
    ///</summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IBTMediaService2Events), typeof(IBTMediaService2Events_EventProvider))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IBTMediaService2Events_Event {
        
        /// <summary>
        /// Differs from the IBTMediaServiceEvents version by a role argument between the address
        /// and the two states.
        /// </summary>
        event IBTMediaService2Events_VDPConnectionStateChangedEventHandler VDPConnectionStateChanged;
    }
    
    /// <summary>
    ///IBTMS2AudioGatewayEvents events; subscribing creates IBTMS2AudioGatewayEvents_EventProvider
    ///</summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IBTMS2AudioGatewayEvents), typeof(IBTMS2AudioGatewayEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IBTMS2AudioGatewayEvents_Event {
        
        /// <summary>
        /// CallAccepted and CallTerminated pass an integer call id; CallInitiated passes the number
        /// as a string.
        /// </summary>
        event IBTMS2AudioGatewayEvents_CallAcceptedEventHandler CallAccepted;
        
        event IBTMS2AudioGatewayEvents_CallTerminatedEventHandler CallTerminated;
        
        event IBTMS2AudioGatewayEvents_CallInitiatedEventHandler CallInitiated;
    }
    
    /// <summary>
    ///IBTRemoteControlVSEvents events; subscribing creates IBTRemoteControlVSEvents_EventProvider
    ///</summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IBTRemoteControlVSEvents), typeof(IBTRemoteControlVSEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IBTRemoteControlVSEvents_Event {
        
        /// <summary>
        /// Passes the command and an object array of output values, which the handler must unpack
        /// itself.
        /// </summary>
        event IBTRemoteControlVSEvents_RCVSCommandCompleteEventHandler RCVSCommandComplete;
    }
    
    /// <summary>
    ///IBTRemoteControlEvents events; subscribing creates IBTRemoteControlEvents_EventProvider
    ///</summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IBTRemoteControlEvents), typeof(IBTRemoteControlEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IBTRemoteControlEvents_Event {
        
        /// <summary>
        /// The tests raise this event from a source built on CBTGenericPluginClass rather than
        /// CBTMediaServiceClass.
        /// </summary>
        event IBTRemoteControlEvents_RemoteControlIndicationEventHandler RemoteControlIndication;
    }
    
    /// <summary>
    ///IBTMediaServiceEvents_EventProvider: the IBTMediaServiceEvents_Event events, each calling the add_ or remove_ method beside it
    ///</summary>
    internal sealed partial class IBTMediaServiceEvents_EventProvider {
        
        /// <summary>
        /// Explicit implementation: these events can be reached only through an
        /// IBTMediaServiceEvents_Event reference, which is what Bind returns. The handler is passed
        /// on unchanged, so removing one needs the same delegate instance that was added.
        /// </summary>
        event IBTMediaServiceEvents_MediaServiceStateChangedEventHandler IBTMediaServiceEvents_Event.MediaServiceStateChanged {
            add { this.add_MediaServiceStateChanged(value); }
            remove { this.remove_MediaServiceStateChanged(value); }
        }
        
        event IBTMediaServiceEvents_A2DPConnectionStateChangedEventHandler IBTMediaServiceEvents_Event.A2DPConnectionStateChanged {
            add { this.add_A2DPConnectionStateChanged(value); }
            remove { this.remove_A2DPConnectionStateChanged(value); }
        }
        
        event IBTMediaServiceEvents_MediaControlEventHandler IBTMediaServiceEvents_Event.MediaControl {
            add { this.add_MediaControl(value); }
            remove { this.remove_MediaControl(value); }
        }
        
        event IBTMediaServiceEvents_AGPConnectionStateChangedEventHandler IBTMediaServiceEvents_Event.AGPConnectionStateChanged {
            add { this.add_AGPConnectionStateChanged(value); }
            remove { this.remove_AGPConnectionStateChanged(value); }
        }
        
        event IBTMediaServiceEvents_HFAGConnectionStateChangedEventHandler IBTMediaServiceEvents_Event.HFAGConnectionStateChanged {
            add { this.add_HFAGConnectionStateChanged(value); }
            remove { this.remove_HFAGConnectionStateChanged(value); }
        }
        
        event IBTMediaServiceEvents_HFAGCallStatusChangedEventHandler IBTMediaServiceEvents_Event.HFAGCallStatusChanged {
            add { this.add_HFAGCallStatusChanged(value); }
            remove { this.remove_HFAGCallStatusChanged(value); }
        }
        
        event IBTMediaServiceEvents_HFAGPropertiesRequestedEventHandler IBTMediaServiceEvents_Event.HFAGPropertiesRequested {
            add { this.add_HFAGPropertiesRequested(value); }
            remove { this.remove_HFAGPropertiesRequested(value); }
        }
        
        event IBTMediaServiceEvents_HFAGDTMFRequestedEventHandler IBTMediaServiceEvents_Event.HFAGDTMFRequested {
            add { this.add_HFAGDTMFRequested(value); }
            remove { this.remove_HFAGDTMFRequested(value); }
        }
        
        event IBTMediaServiceEvents_MediaDeviceStateChangedEventHandler IBTMediaServiceEvents_Event.MediaDeviceStateChanged {
            add { this.add_MediaDeviceStateChanged(value); }
            remove { this.remove_MediaDeviceStateChanged(value); }
        }
        
        event IBTMediaServiceEvents_VDPConnectionStateChangedEventHandler IBTMediaServiceEvents_Event.VDPConnectionStateChanged {
            add { this.add_VDPConnectionStateChanged(value); }
            remove { this.remove_VDPConnectionStateChanged(value); }
        }
        
        event IBTMediaServiceEvents_AVDTProfileChangedEventHandler IBTMediaServiceEvents_Event.AVDTProfileChanged {
            add { this.add_AVDTProfileChanged(value); }
            remove { this.remove_AVDTProfileChanged(value); }
        }
        
        event IBTMediaServiceEvents_AVRCPPlayStatusRequestEventHandler IBTMediaServiceEvents_Event.AVRCPPlayStatusRequest {
            add { this.add_AVRCPPlayStatusRequest(value); }
            remove { this.remove_AVRCPPlayStatusRequest(value); }
        }
        
        event IBTMediaServiceEvents_AVRCPMediaNameRequestEventHandler IBTMediaServiceEvents_Event.AVRCPMediaNameRequest {
            add { this.add_AVRCPMediaNameRequest(value); }
            remove { this.remove_AVRCPMediaNameRequest(value); }
        }
        
        /// <summary>
        ///Dispose reaches this through Object.Finalize; it unadvises every sink still listed
        ///</summary>
        ~IBTMediaServiceEvents_EventProvider() {
            // The lambda casts each listed helper to IBTMediaServiceEvents_SinkHelper to read its
            // cookie. If the list holds any other type, the resulting InvalidCastException is
            // swallowed inside Run and the teardown stops at that helper.
            EventProviderTeardown.Run(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, helper => ((IBTMediaServiceEvents_SinkHelper)(helper)).m_dwCookie);
        }
    }
    
    /// <summary>
    ///IBTRemoteControlEvents_EventProvider: the IBTRemoteControlEvents_Event events, each calling the add_ or remove_ method beside it
    ///</summary>
    internal sealed partial class IBTRemoteControlEvents_EventProvider {
        
        event IBTRemoteControlEvents_RemoteControlIndicationEventHandler IBTRemoteControlEvents_Event.RemoteControlIndication {
            add { this.add_RemoteControlIndication(value); }
            remove { this.remove_RemoteControlIndication(value); }
        }
        
        /// <summary>
        ///Dispose reaches this through Object.Finalize; it unadvises every sink still listed
        ///</summary>
        ~IBTRemoteControlEvents_EventProvider() {
            // Same teardown as the media service provider, reading cookies through
            // IBTRemoteControlEvents_SinkHelper.
            EventProviderTeardown.Run(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, helper => ((IBTRemoteControlEvents_SinkHelper)(helper)).m_dwCookie);
        }
    }
    
    /// <summary>
    ///IBTRemoteControlVSEvents_EventProvider: the IBTRemoteControlVSEvents_Event events, each calling the add_ or remove_ method beside it
    ///</summary>
    internal sealed partial class IBTRemoteControlVSEvents_EventProvider {
        
        event IBTRemoteControlVSEvents_RCVSCommandCompleteEventHandler IBTRemoteControlVSEvents_Event.RCVSCommandComplete {
            add { this.add_RCVSCommandComplete(value); }
            remove { this.remove_RCVSCommandComplete(value); }
        }
        
        /// <summary>
        ///Called by Dispose; unadvises every sink still listed
        ///</summary>
        private void Finalize() {
            // The cookie reader must name this provider's own helper type,
            // IBTRemoteControlVSEvents_SinkHelper, because Run passes every listed helper through
            // it.
            EventProviderTeardown.Run(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, helper => ((IBTRemoteControlVSEvents_SinkHelper)(helper)).m_dwCookie);
        }
    }
    
    /// <summary>
    ///IBTMediaService2Events_EventProvider: the IBTMediaService2Events_Event events, each calling the add_ or remove_ method beside it
    ///</summary>
    internal sealed partial class IBTMediaService2Events_EventProvider {
        
        event IBTMediaService2Events_VDPConnectionStateChangedEventHandler IBTMediaService2Events_Event.VDPConnectionStateChanged {
            add { this.add_VDPConnectionStateChanged(value); }
            remove { this.remove_VDPConnectionStateChanged(value); }
        }
        
        /// <summary>
        ///Called by Dispose; unadvises every sink still listed
        ///</summary>
        private void Finalize() {
            // Reads cookies through IBTMediaService2Events_SinkHelper; the teardown steps are
            // shared in Run.
            EventProviderTeardown.Run(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, helper => ((IBTMediaService2Events_SinkHelper)(helper)).m_dwCookie);
        }
    }
    
    /// <summary>
    ///The teardown that the event providers run from Dispose
    ///</summary>
    internal static class EventProviderTeardown {
        
        /// <summary>
        ///Under the provider's lock: unadvises the cookie of every sink helper still listed, releases
        ///the connection point and clears both fields. It also runs on the finalizer thread, so no
        ///exception escapes.
        ///</summary>
        internal static void Run(object provider, ref System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint, ref System.Collections.ArrayList sinkHelpers, System.Converter<object, int> cookieOf) {
            // Locking the provider instance keeps this teardown from interleaving with any other
            // code that locks the same object.
            lock (provider) {
                try {
                    // After one complete run the connection point is null, so a second call does
                    // nothing.
                    if ((connectionPoint != null)) {
                        // Each cookie goes back to the connection point that issued it. With
                        // ServiceEventSource, an unknown cookie throws COMException; the catch
                        // below then ends the teardown, leaving later helpers advised and both
                        // fields unchanged.
                        foreach (object helper in sinkHelpers) {
                            connectionPoint.Unadvise(cookieOf(helper));
                        }
                        // This is reached only after every cookie has been unadvised, and the
                        // fields are nulled only after it returns. If this call throws, both
                        // fields keep their values.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(connectionPoint);
                        connectionPoint = null;
                        // Because both parameters are ref, these assignments clear the provider's
                        // own fields rather than local copies.
                        sinkHelpers = null;
                    }
                }
                catch (System.Exception) {
                }
            }
        }
    }
}
