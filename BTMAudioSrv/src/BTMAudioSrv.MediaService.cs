/*
 * Declares the managed COM interop types for a native audio service, and no member here has a
 * managed body. Every method call on CBTMediaServiceClass, CBTVDPHelperClass or the interfaces
 * crosses into the native object through the runtime's COM interop. The runtime passes device
 * addresses, typed object[], as SAFEARRAYs of VARIANT. CreateVDPClient returns a uint, and
 * VDPConnectSNKtoSRC, VDPConnectSRCtoSNK, VDPDisconnect and CloseVDPClient each take one;
 * CloseVDPClient takes it by ref with In and Out, so the caller's variable receives whatever value
 * the native side leaves. The player, player-control and item interfaces are dual, so their
 * declaration order fixes their vtable slots.
 */
namespace BTMAudioSrv {
    
    
    /// <summary>
    ///CBTMediaServiceClass
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9AC233E9-AC75-4DB5-85C4-DAB13A484FEA")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("BTMAudioSrv.IBTMediaServiceEvents\0BTMAudioSrv.IBTMediaService2Events\0BTMAudioSrv.I" +
        "BTMS2AudioGatewayEvents\0BTMAudioSrv.IBTRemoteControlVSEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FAggregatable | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    // IBTMediaService2Events_Event is left out of the base list: its VDPConnectionStateChanged event
    // has another delegate type than IBTMediaServiceEvents_Event's, and a ComImport class can hold
    // neither two events of one name nor an explicit implementation with bodies. ComSourceInterfaces
    // above still names IBTMediaService2Events, which is what the runtime binds on a real object.
    public class CBTMediaServiceClass : IBTMediaService, CBTMediaService, IBTMediaServiceEvents_Event, IBTMediaService2, IBTMediaService2AudioGateway, IBTRemoteControl, IBTMS2AudioGatewayEvents_Event, IBTRemoteControlVSEvents_Event {
        
        /// <summary>
        ///ConnectSNKtoSRC method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ConnectSNKtoSRC([System.Runtime.InteropServices.InAttribute()] object[] pAddress);
        
        /// <summary>
        ///ConnectSRCtoSNK method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ConnectSRCtoSNK([System.Runtime.InteropServices.InAttribute()] object[] pAddress);
        
        /// <summary>
        ///ConnectAGPtoHSP method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ConnectAGPtoHSP(
                    [System.Runtime.InteropServices.InAttribute()] object[] pAddress, 
                    [System.Runtime.InteropServices.InAttribute()] short sChannelNumber);
        
        /// <summary>
        ///Disconnect method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect();
        
        /// <summary>
        ///UrgentUnplug method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UrgentUnplug();
        
        /// <summary>
        ///HFAGEstablishSLC method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HFAGEstablishSLC(
                    [System.Runtime.InteropServices.InAttribute()] object[] pAddress, 
                    [System.Runtime.InteropServices.InAttribute()] short sChannelNumber);
        
        /// <summary>
        ///HFAGReleaseSLC method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HFAGReleaseSLC();
        
        /// <summary>
        ///HFAGSetupAudioConnection method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HFAGSetupAudioConnection();
        
        /// <summary>
        ///HFAGReleaseAudioConnection method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HFAGReleaseAudioConnection();
        
        /// <summary>
        ///HFAGChangePhoneStatus method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HFAGChangePhoneStatus(
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_HFP_INDICATOR_CODE eType, 
                    [System.Runtime.InteropServices.InAttribute()] int iValue);
        
        /// <summary>
        ///HFAGHandleIncomingCall method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HFAGHandleIncomingCall(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNumber, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrType);
        
        /// <summary>
        ///HFAGHandleOutgoingCall method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HFAGHandleOutgoingCall(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNumber, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrType);
        
        /// <summary>
        ///HFAGChangeCallStatus method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HFAGChangeCallStatus(
                    [System.Runtime.InteropServices.InAttribute()] int iCallId, 
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_HFP_CALL_CONTROL_OPERATION eCallOperation);
        
        /// <summary>
        ///HFAGSetIndicators method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HFAGSetIndicators([System.Runtime.InteropServices.InAttribute()] uint uSupportedIndicatorsMask);
        
        /// <summary>
        ///HFAGSetIndicatorsValues method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HFAGSetIndicatorsValues([System.Runtime.InteropServices.InAttribute()] object[] pSupportedIndicatorsValues);
        
        /// <summary>
        ///HFAGSetNetworkOperator method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HFAGSetNetworkOperator(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mode, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNetworkOperator);
        
        /// <summary>
        ///HFAGSetSubscriberNumber method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HFAGSetSubscriberNumber([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSubscriberNumber);
        
        /// <summary>
        ///VDPConnectSNKtoSRC method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void VDPConnectSNKtoSRC(
                    [System.Runtime.InteropServices.InAttribute()] uint handle, 
                    [System.Runtime.InteropServices.InAttribute()] object[] pAddress);
        
        /// <summary>
        ///VDPConnectSRCtoSNK method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void VDPConnectSRCtoSNK(
                    [System.Runtime.InteropServices.InAttribute()] uint handle, 
                    [System.Runtime.InteropServices.InAttribute()] object[] pAddress);
        
        /// <summary>
        ///VDPDisconnect method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void VDPDisconnect([System.Runtime.InteropServices.InAttribute()] uint dwHandle);
        
        /// <summary>
        ///CreateVDPClient method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern uint CreateVDPClient();
        
        /// <summary>
        ///CloseVDPClient method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CloseVDPClient([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pHandle);
        
        /// <summary>
        ///SendRemoteControlCommand method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SendRemoteControlCommand(
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_COMMAND eCommand, 
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_COMMAND_MODE eMode);
        
        /// <summary>
        ///RemoteControlConnect method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoteControlConnect([System.Runtime.InteropServices.InAttribute()] object[] pAddress);
        
        /// <summary>
        ///RemoteControlDisconnect method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoteControlDisconnect();
        
        /// <summary>
        ///DisconnectActiveProfile method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectActiveProfile();
        
        /// <summary>
        ///SendAVRCPSpecificCommand method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SendAVRCPSpecificCommand([System.Runtime.InteropServices.InAttribute()] BT_MEDIA_VS_COMMAND eCommand);
        
        /// <summary>
        ///ConnectAVRCPBrowsing method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ConnectAVRCPBrowsing();
        
        /// <summary>
        ///DisconnectAVRCPBrowsing method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectAVRCPBrowsing();
        
        /// <summary>
        ///DisconnectActiveProfileSync method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectActiveProfileSync();
        
        /// <summary>
        ///A2DPCancelConnection method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void A2DPCancelConnection();
        
        /// <summary>
        ///HFAGCancelConnection method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HFAGCancelConnection();
        
        /// <summary>
        ///HSPCancelConnection method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HSPCancelConnection();
        
        /// <summary>
        ///HFAGGetConnectedChannelNumber method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern short HFAGGetConnectedChannelNumber();
        
        /// <summary>
        ///HSPGetConnectedChannelNumber method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern short HSPGetConnectedChannelNumber();
        
        /// <summary>
        ///GetActiveProfileCount method
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ushort GetActiveProfileCount(
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_PROFILE eProfile, 
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_PROFILE_ROLE eRole);
        
        /// <summary>
        ///GetActiveProfileRemoteDeviceAddress method
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object[] GetActiveProfileRemoteDeviceAddress(
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_PROFILE eProfile, 
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_PROFILE_ROLE eRole);
        
        /// <summary>
        ///GetActiveProfileState method
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BT_MEDIA_PROFILE_CONNECTION_STATE GetActiveProfileState(
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_PROFILE eProfile, 
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_PROFILE_ROLE eRole);
        
        /// <summary>
        ///Connect method
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Connect(
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_PROFILE eProfile, 
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_PROFILE_ROLE eRole, 
                    [System.Runtime.InteropServices.InAttribute()] object[] remoteDeviceAddress, 
                    [System.Runtime.InteropServices.InAttribute()] byte rfcommSCN);
        
        /// <summary>
        ///Disconnect method
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect(
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_PROFILE eProfile, 
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_PROFILE_ROLE eRole, 
                    [System.Runtime.InteropServices.InAttribute()] object[] remoteDeviceAddress);
        
        /// <summary>
        ///CancelConnection method
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CancelConnection(
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_PROFILE eProfile, 
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_PROFILE_ROLE eRole, 
                    [System.Runtime.InteropServices.InAttribute()] object[] remoteDeviceAddress);
        
        /// <summary>
        ///ConnectDevice method
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ConnectDevice([System.Runtime.InteropServices.InAttribute()] object[] remoteDeviceAddress);
        
        /// <summary>
        ///DisconnectDevice method
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectDevice([System.Runtime.InteropServices.InAttribute()] object[] remoteDeviceAddress);
        
        /// <summary>
        ///IncomingCall method
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void IncomingCall(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string number, 
                    [System.Runtime.InteropServices.InAttribute()] int callId);
        
        /// <summary>
        ///OutgoingCall method
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OutgoingCall(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string number, 
                    [System.Runtime.InteropServices.InAttribute()] int callId);
        
        /// <summary>
        ///CallStarted method
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CallStarted([System.Runtime.InteropServices.InAttribute()] int callId);
        
        /// <summary>
        ///CallFinished method
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CallFinished([System.Runtime.InteropServices.InAttribute()] int callId);
        
        /// <summary>
        ///RemoteControlCommand method
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoteControlCommand(
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_COMMAND eCommand, 
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_COMMAND_MODE eMode);
        
        /// <summary>
        ///RCVSCommand method
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RCVSCommand(
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_VS_COMMAND eCommand, 
                    [System.Runtime.InteropServices.InAttribute()] object[] pInParameters);
        
        /// <summary>
        ///MediaServiceStateChanged event
        ///</summary>
        public virtual extern event IBTMediaServiceEvents_MediaServiceStateChangedEventHandler MediaServiceStateChanged;
        
        /// <summary>
        ///A2DPConnectionStateChanged event
        ///</summary>
        public virtual extern event IBTMediaServiceEvents_A2DPConnectionStateChangedEventHandler A2DPConnectionStateChanged;
        
        /// <summary>
        ///MediaControl event
        ///</summary>
        public virtual extern event IBTMediaServiceEvents_MediaControlEventHandler MediaControl;
        
        /// <summary>
        ///AGPConnectionStateChanged event
        ///</summary>
        public virtual extern event IBTMediaServiceEvents_AGPConnectionStateChangedEventHandler AGPConnectionStateChanged;
        
        /// <summary>
        ///HFAGConnectionStateChanged event
        ///</summary>
        public virtual extern event IBTMediaServiceEvents_HFAGConnectionStateChangedEventHandler HFAGConnectionStateChanged;
        
        /// <summary>
        ///HFAGCallStatusChanged event
        ///</summary>
        public virtual extern event IBTMediaServiceEvents_HFAGCallStatusChangedEventHandler HFAGCallStatusChanged;
        
        /// <summary>
        ///HFAGPropertiesRequested event
        ///</summary>
        public virtual extern event IBTMediaServiceEvents_HFAGPropertiesRequestedEventHandler HFAGPropertiesRequested;
        
        /// <summary>
        ///HFAGDTMFRequested event
        ///</summary>
        public virtual extern event IBTMediaServiceEvents_HFAGDTMFRequestedEventHandler HFAGDTMFRequested;
        
        /// <summary>
        ///MediaDeviceStateChanged event
        ///</summary>
        public virtual extern event IBTMediaServiceEvents_MediaDeviceStateChangedEventHandler MediaDeviceStateChanged;
        
        /// <summary>
        ///VDPConnectionStateChanged event
        ///</summary>
        public virtual extern event IBTMediaServiceEvents_VDPConnectionStateChangedEventHandler VDPConnectionStateChanged;
        
        /// <summary>
        ///AVDTProfileChanged event
        ///</summary>
        public virtual extern event IBTMediaServiceEvents_AVDTProfileChangedEventHandler AVDTProfileChanged;
        
        /// <summary>
        ///AVRCPPlayStatusRequest event
        ///</summary>
        public virtual extern event IBTMediaServiceEvents_AVRCPPlayStatusRequestEventHandler AVRCPPlayStatusRequest;
        
        /// <summary>
        ///AVRCPMediaNameRequest event
        ///</summary>
        public virtual extern event IBTMediaServiceEvents_AVRCPMediaNameRequestEventHandler AVRCPMediaNameRequest;
        
        /// <summary>
        ///CallAccepted event
        ///</summary>
        public virtual extern event IBTMS2AudioGatewayEvents_CallAcceptedEventHandler CallAccepted;
        
        /// <summary>
        ///CallTerminated event
        ///</summary>
        public virtual extern event IBTMS2AudioGatewayEvents_CallTerminatedEventHandler CallTerminated;
        
        /// <summary>
        ///CallInitiated event
        ///</summary>
        public virtual extern event IBTMS2AudioGatewayEvents_CallInitiatedEventHandler CallInitiated;
        
        /// <summary>
        ///RCVSCommandComplete event
        ///</summary>
        public virtual extern event IBTRemoteControlVSEvents_RCVSCommandCompleteEventHandler RCVSCommandComplete;
    }
    
    /// <summary>
    ///CBTVDPHelperClass
    ///</summary>
    [System.Reflection.DefaultMemberAttribute("StartVDPSharing")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("97742DEE-BC60-4155-9147-F572BDCE02D4")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FAggregatable | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CBTVDPHelperClass : IBTVDPHelper, CBTVDPHelper {
        
        /// <summary>
        ///StartVDPSharing method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartVDPSharing([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fileName);
        
        /// <summary>
        ///StopVDPSharing method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopVDPSharing();
    }
    
    /// <summary>
    ///IBTMS2AudioGatewayEvents_CallAcceptedEventHandler delegate
    ///</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IBTMS2AudioGatewayEvents_CallAcceptedEventHandler([System.Runtime.InteropServices.InAttribute()] int callId);
    
    /// <summary>
    ///IBTMS2AudioGatewayEvents_CallInitiatedEventHandler delegate
    ///</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IBTMS2AudioGatewayEvents_CallInitiatedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string number);
    
    /// <summary>
    ///IBTMS2AudioGatewayEvents_CallTerminatedEventHandler delegate
    ///</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IBTMS2AudioGatewayEvents_CallTerminatedEventHandler([System.Runtime.InteropServices.InAttribute()] int callId);
    
    /// <summary>
    ///IBTMS2AudioGatewayEvents Interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7A5BD8DE-6C23-4D54-8AEC-A9899D790684")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IBTMS2AudioGatewayEvents {
        
        /// <summary>
        ///CallAccepted method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CallAccepted([System.Runtime.InteropServices.InAttribute()] int callId);
        
        /// <summary>
        ///CallTerminated method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CallTerminated([System.Runtime.InteropServices.InAttribute()] int callId);
        
        /// <summary>
        ///CallInitiated method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CallInitiated([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string number);
    }
    
    /// <summary>
    ///IBTMediaPlayer Interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BD7EC48B-5988-4D70-8D34-BBEA0DEDB7E1")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IBTMediaPlayer {
        
        /// <summary>
        ///Command method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Command([System.Runtime.InteropServices.InAttribute()] BT_MEDIA_CONTROL_CODE Command);
    }
    
    /// <summary>
    ///IBTMediaPlayerCtl Interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FF28011D-BA79-4DF9-AB67-1091F33F7AC9")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IBTMediaPlayerCtl {
        
        /// <summary>
        ///RegisterPlayer method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RegisterPlayer([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CBTGenericPlugin pMediaPlayer);
        
        /// <summary>
        ///UnregisterPlayer method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnregisterPlayer([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CBTGenericPlugin pMediaPlayer);
        
        /// <summary>
        ///NotifyPlayerEvent method
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void NotifyPlayerEvent(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CBTGenericPlugin pMediaPlayer, 
                    [System.Runtime.InteropServices.InAttribute()] BT_MEDIA_PLAYER_EVENT evt);
    }
    
    /// <summary>
    ///IBTMediaItemInfo Interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("100101B9-D797-4ABB-A004-3E84B54DCE10")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IBTMediaItemInfo {
        
        /// <summary>
        ///Title property
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(4097)]
        string Title {
            // The accessor repeats the property's DispId 4097, so a late-bound IDispatch call and
            // an early-bound vtable call reach the same native getter; if one of the two ids is
            // changed without the other, the two calling paths stop agreeing. The BStr return
            // marshaling makes the runtime convert the native BSTR into a managed string and free
            // the native copy, so the caller owns only the managed string. A null BSTR arrives as
            // a null string, so callers should check for null before using Title.
            [System.Runtime.InteropServices.DispIdAttribute(4097)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        ///Artist property
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(4098)]
        string Artist {
            // The interface has no InterfaceType attribute, so it is treated as dual, and
            // early-bound calls go by vtable slot in declaration order. IUnknown and IDispatch
            // take slots 0 to 6, so the Title getter is slot 7, the Artist getter is slot 8, and
            // so on up to the Duration getter at slot 13. If a member above is reordered or
            // inserted, or a setter is added to it, every later slot moves, and calls reach the
            // wrong native getter without any error at the call site.
            [System.Runtime.InteropServices.DispIdAttribute(4098)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        ///Album property
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(4099)]
        string Album {
            // Only a getter is declared, so the property is read-only from managed code, and an
            // assignment to Album does not compile. Each read is a separate call into the native
            // object, and nothing in this declaration caches the value. A caller that uses the
            // album string several times can hold it in a local variable instead of crossing into
            // native code again. Like the other string getters, the result is marshaled from a
            // BSTR and may be null.
            [System.Runtime.InteropServices.DispIdAttribute(4099)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        ///TrackNumber property
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(4100)]
        int TrackNumber {
            // An int maps directly to a 32-bit signed integer, so this getter needs no MarshalAs,
            // and no native memory is allocated or freed for the result. The declaration puts no
            // range on the value: a negative or zero number is as valid to the runtime as any
            // other. Callers that index or display track numbers must check the range themselves.
            // The DispId 4100 on the accessor again matches the property's.
            [System.Runtime.InteropServices.DispIdAttribute(4100)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///TotalTrackCount property
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(4101)]
        int TotalTrackCount {
            // Nothing in this interface ties TotalTrackCount to TrackNumber. A rule such as the
            // track number lying between 1 and the total is not enforced here, so a caller that
            // relies on it has to compare the two values itself. The DispIds in this interface run
            // 4097 to 4103 without gaps. A new property needs an id not already used here, because
            // two members with one DispId would give IDispatch callers an ambiguous target.
            [System.Runtime.InteropServices.DispIdAttribute(4101)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Genre property
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(4102)]
        string Genre {
            // This getter uses the same BStr marshaling as Title, Artist and Album, with the same
            // ownership and null rules. When the native getter returns a failing HRESULT, the
            // runtime raises it on the managed read as an exception, typically a COMException
            // carrying that HRESULT. Reading Genre can therefore throw, and callers that must keep
            // going without a genre should catch around the property access.
            [System.Runtime.InteropServices.DispIdAttribute(4102)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        ///Duration property
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(4103)]
        int Duration {
            // The value is a plain 32-bit int, and the declaration states no unit, so it must be
            // read in whatever unit the native object reports. Duration is the last member and
            // holds vtable slot 13. A new member appended after it leaves every existing slot
            // unchanged, whereas one inserted earlier shifts this getter and the ones before it
            // down the table.
            [System.Runtime.InteropServices.DispIdAttribute(4103)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
