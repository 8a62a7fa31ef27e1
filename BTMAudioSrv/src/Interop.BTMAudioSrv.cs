/*
 * Declares managed COM interop definitions for a media service: dual command interfaces that a
 * client calls on COM objects, dispatch-only event interfaces that those objects call back on, and
 * delegate types that mirror each event method's signature one-to-one. Early-bound managed calls
 * on the dual interfaces use vtable slots in declaration order, while the event interfaces are
 * reached only through IDispatch by DispId. Device addresses cross the boundary as object arrays
 * and text as BSTRs. No member sets PreserveSig, so a failing HRESULT from any call surfaces in
 * the caller as an exception rather than a return code.
 */
namespace BTMAudioSrv {
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System;
	
	
	/// <summary>
	/// The GUID is the interface ID the runtime asks for through QueryInterface when a COM object
	/// is cast to this type. Because the interface is dual, managed calls bind to vtable slots in
	/// the order the members are declared, so inserting, removing or reordering a member shifts
	/// every later slot and breaks calls into the object.
	/// </summary>
	[ComImport]
	[Guid("C8411EEA-F74C-4D9F-B367-688C0ED42AC1")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IBTMediaService {
		/// <summary>
		/// DispIds run 1 to 4, then 12 to 24, 26 to 30 and 32 to 44, leaving 5 to 11, 25 and 31
		/// unused here; late-bound callers reach members only by these numbers, so a new member
		/// must take a number not already listed.
		/// </summary>
		[DispId(1)]
		void ConnectSNKtoSRC([In()] object[] pAddress);
		[DispId(2)]
		void ConnectSRCtoSNK([In()] object[] pAddress);
		[DispId(3)]
		void ConnectAGPtoHSP([In()] object[] pAddress, [In()] short sChannelNumber);
		[DispId(4)]
		void Disconnect();
		[DispId(12)]
		void UrgentUnplug();
		[DispId(13)]
		void HFAGEstablishSLC([In()] object[] pAddress, [In()] short sChannelNumber);
		[DispId(14)]
		void HFAGReleaseSLC();
		[DispId(15)]
		void HFAGSetupAudioConnection();
		[DispId(16)]
		void HFAGReleaseAudioConnection();
		[DispId(17)]
		void HFAGChangePhoneStatus([In()] BT_MEDIA_HFP_INDICATOR_CODE eType, [In()] int iValue);
		[DispId(18)]
		void HFAGHandleIncomingCall([In()] [MarshalAs(UnmanagedType.BStr)] string bstrNumber, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrType);
		[DispId(19)]
		void HFAGHandleOutgoingCall([In()] [MarshalAs(UnmanagedType.BStr)] string bstrNumber, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrType);
		[DispId(20)]
		void HFAGChangeCallStatus([In()] int iCallId, [In()] BT_MEDIA_HFP_CALL_CONTROL_OPERATION eCallOperation);
		[DispId(21)]
		void HFAGSetIndicators([In()] uint uSupportedIndicatorsMask);
		[DispId(22)]
		void HFAGSetIndicatorsValues([In()] object[] pSupportedIndicatorsValues);
		[DispId(23)]
		void HFAGSetNetworkOperator([In()] [MarshalAs(UnmanagedType.BStr)] string mode, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrNetworkOperator);
		[DispId(24)]
		void HFAGSetSubscriberNumber([In()] [MarshalAs(UnmanagedType.BStr)] string bstrSubscriberNumber);
		[DispId(26)]
		void VDPConnectSNKtoSRC([In()] uint handle, [In()] object[] pAddress);
		[DispId(27)]
		void VDPConnectSRCtoSNK([In()] uint handle, [In()] object[] pAddress);
		[DispId(28)]
		void VDPDisconnect([In()] uint dwHandle);
		[DispId(29)]
		uint CreateVDPClient();
		[DispId(30)]
		void CloseVDPClient([In()] [Out()] ref uint pHandle);
		[DispId(32)]
		void SendRemoteControlCommand([In()] BT_MEDIA_COMMAND eCommand, [In()] BT_MEDIA_COMMAND_MODE eMode);
		[DispId(33)]
		void RemoteControlConnect([In()] object[] pAddress);
		[DispId(34)]
		void RemoteControlDisconnect();
		[DispId(35)]
		void DisconnectActiveProfile();
		[DispId(36)]
		void SendAVRCPSpecificCommand([In()] BT_MEDIA_VS_COMMAND eCommand);
		[DispId(37)]
		void ConnectAVRCPBrowsing();
		[DispId(38)]
		void DisconnectAVRCPBrowsing();
		[DispId(39)]
		void DisconnectActiveProfileSync();
		[DispId(40)]
		void A2DPCancelConnection();
		[DispId(41)]
		void HFAGCancelConnection();
		[DispId(42)]
		void HSPCancelConnection();
		[DispId(43)]
		short HFAGGetConnectedChannelNumber();
		[DispId(44)]
		short HSPGetConnectedChannelNumber();
	}
	
	/// <summary>
	/// DispIds are scoped to each interface, so Disconnect here is DispId 5 while
	/// IBTMediaService.Disconnect is DispId 4; the order of the attributes on the interface has no
	/// effect.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("1700B1FA-1060-4EE7-8CBE-B7C896770D47")]
	public interface IBTMediaService2 {
		[DispId(1)]
		ushort GetActiveProfileCount([In()] BT_MEDIA_PROFILE eProfile, [In()] BT_MEDIA_PROFILE_ROLE eRole);
		[DispId(2)]
		object[] GetActiveProfileRemoteDeviceAddress([In()] BT_MEDIA_PROFILE eProfile, [In()] BT_MEDIA_PROFILE_ROLE eRole);
		[DispId(3)]
		BT_MEDIA_PROFILE_CONNECTION_STATE GetActiveProfileState([In()] BT_MEDIA_PROFILE eProfile, [In()] BT_MEDIA_PROFILE_ROLE eRole);
		[DispId(4)]
		void Connect([In()] BT_MEDIA_PROFILE eProfile, [In()] BT_MEDIA_PROFILE_ROLE eRole, [In()] object[] remoteDeviceAddress, [In()] byte rfcommSCN);
		[DispId(5)]
		void Disconnect([In()] BT_MEDIA_PROFILE eProfile, [In()] BT_MEDIA_PROFILE_ROLE eRole, [In()] object[] remoteDeviceAddress);
		[DispId(6)]
		void CancelConnection([In()] BT_MEDIA_PROFILE eProfile, [In()] BT_MEDIA_PROFILE_ROLE eRole, [In()] object[] remoteDeviceAddress);
		[DispId(7)]
		void ConnectDevice([In()] object[] remoteDeviceAddress);
		[DispId(8)]
		void DisconnectDevice([In()] object[] remoteDeviceAddress);
	}
	
	/// <summary>
	/// The same int callId is taken by all four members, so the id given to IncomingCall or
	/// OutgoingCall is the value later passed to CallStarted and CallFinished for that call.
	/// </summary>
	[ComImport]
	[Guid("63C2A017-0E22-438A-9290-5C1229CC4D48")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IBTMediaService2AudioGateway {
		[DispId(1)]
		void IncomingCall([In()] [MarshalAs(UnmanagedType.BStr)] string number, [In()] int callId);
		[DispId(2)]
		void OutgoingCall([In()] [MarshalAs(UnmanagedType.BStr)] string number, [In()] int callId);
		[DispId(3)]
		void CallStarted([In()] int callId);
		[DispId(4)]
		void CallFinished([In()] int callId);
	}
	
	/// <summary>
	/// InterfaceIsIDispatch makes this a pure dispinterface: the COM object raises each event
	/// through IDispatch::Invoke with the DispId, so a managed sink is matched on DispId and
	/// parameter types rather than on member order.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("ADDDBB23-B32C-4004-9899-7786D1CF30F4")]
	public interface IBTMediaService2Events {
		/// <summary>
		/// This event carries eRole, which the VDPConnectionStateChanged event of
		/// IBTMediaServiceEvents (DispId 10) does not, so a handler written for one cannot be
		/// attached to the other.
		/// </summary>
		[DispId(1)]
		void VDPConnectionStateChanged([In()] object[] remoteAddress, [In()] BT_MEDIA_PROFILE_ROLE eRole, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE connectionState, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE oldConnectionState);
	}
	
	/// <summary>
	///IBTMediaService2Events Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTMediaService2Events_VDPConnectionStateChangedEventHandler([In()] object[] remoteAddress, [In()] BT_MEDIA_PROFILE_ROLE eRole, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE connectionState, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE oldConnectionState);
	
	/// <summary>
	/// DispIds here are contiguous from 1 to 13, one per event, and each event has a delegate type
	/// below with an identical parameter list.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("9CA03B60-82DA-4A65-BF82-50735CDD7886")]
	public interface IBTMediaServiceEvents {
		[DispId(1)]
		void MediaServiceStateChanged([In()] BT_MEDIA_SERVICE_STATE mediaState);
		/// <summary>
		/// Both the new and the old connection state are delivered, so a handler can tell which
		/// transition occurred without keeping its own copy of the previous state.
		/// </summary>
		[DispId(2)]
		void A2DPConnectionStateChanged([In()] object[] pAddress, [In()] BT_MEDIA_PROFILE_ROLE eRole, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE connectionState, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE oldConnectionState);
		[DispId(3)]
		void MediaControl([In()] BT_MEDIA_CONTROL_CODE mCode);
		[DispId(4)]
		void AGPConnectionStateChanged([In()] object[] remoteAddress, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE connectionState, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE oldConnectionState);
		[DispId(5)]
		void HFAGConnectionStateChanged([In()] object[] remoteAddress, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE connectionState, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE oldConnectionState);
		[DispId(6)]
		void HFAGCallStatusChanged([In()] int callId, [In()] BT_MEDIA_HFP_CALL_STATUS callStatus);
		[DispId(7)]
		void HFAGPropertiesRequested([In()] BT_MEDIA_HFP_AG_PROPERTIES requestedProperty);
		[DispId(8)]
		void HFAGDTMFRequested([In()] [MarshalAs(UnmanagedType.BStr)] string dtmf);
		[DispId(9)]
		void MediaDeviceStateChanged([In()] BT_MEDIA_DEVICE_TYPE devtype, [In()] BT_MEDIA_DEVICE_STATE devstate);
		[DispId(10)]
		void VDPConnectionStateChanged([In()] object[] remoteAddress, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE connectionState, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE oldConnectionState);
		[DispId(11)]
		void AVDTProfileChanged([In()] BT_MEDIA_PROFILE new_profile);
		/// <summary>
		/// AVRCPPlayStatusRequest and AVRCPMediaNameRequest carry no arguments, and their delegates
		/// are likewise parameterless.
		/// </summary>
		[DispId(12)]
		void AVRCPPlayStatusRequest();
		[DispId(13)]
		void AVRCPMediaNameRequest();
	}
	
	/// <summary>
	///IBTMediaServiceEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTMediaServiceEvents_MediaServiceStateChangedEventHandler([In()] BT_MEDIA_SERVICE_STATE mediaState);
	
	/// <summary>
	///IBTMediaServiceEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTMediaServiceEvents_A2DPConnectionStateChangedEventHandler([In()] object[] pAddress, [In()] BT_MEDIA_PROFILE_ROLE eRole, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE connectionState, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE oldConnectionState);
	
	/// <summary>
	///IBTMediaServiceEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTMediaServiceEvents_MediaControlEventHandler([In()] BT_MEDIA_CONTROL_CODE mCode);
	
	/// <summary>
	///IBTMediaServiceEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTMediaServiceEvents_AGPConnectionStateChangedEventHandler([In()] object[] remoteAddress, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE connectionState, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE oldConnectionState);
	
	/// <summary>
	///IBTMediaServiceEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTMediaServiceEvents_HFAGConnectionStateChangedEventHandler([In()] object[] remoteAddress, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE connectionState, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE oldConnectionState);
	
	/// <summary>
	///IBTMediaServiceEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTMediaServiceEvents_HFAGCallStatusChangedEventHandler([In()] int callId, [In()] BT_MEDIA_HFP_CALL_STATUS callStatus);
	
	/// <summary>
	///IBTMediaServiceEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTMediaServiceEvents_HFAGPropertiesRequestedEventHandler([In()] BT_MEDIA_HFP_AG_PROPERTIES requestedProperty);
	
	/// <summary>
	///IBTMediaServiceEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTMediaServiceEvents_HFAGDTMFRequestedEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string dtmf);
	
	/// <summary>
	///IBTMediaServiceEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTMediaServiceEvents_MediaDeviceStateChangedEventHandler([In()] BT_MEDIA_DEVICE_TYPE devtype, [In()] BT_MEDIA_DEVICE_STATE devstate);
	
	/// <summary>
	///IBTMediaServiceEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTMediaServiceEvents_VDPConnectionStateChangedEventHandler([In()] object[] remoteAddress, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE connectionState, [In()] BT_MEDIA_PROFILE_CONNECTION_STATE oldConnectionState);
	
	/// <summary>
	///IBTMediaServiceEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTMediaServiceEvents_AVDTProfileChangedEventHandler([In()] BT_MEDIA_PROFILE new_profile);
	
	/// <summary>
	///IBTMediaServiceEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTMediaServiceEvents_AVRCPPlayStatusRequestEventHandler();
	
	/// <summary>
	///IBTMediaServiceEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTMediaServiceEvents_AVRCPMediaNameRequestEventHandler();
	
	/// <summary>
	/// RemoteControlCommand takes the same two enum types as
	/// IBTMediaService.SendRemoteControlCommand, and RCVSCommand passes its inputs as an object
	/// array marshaled as a SAFEARRAY of VARIANTs.
	/// </summary>
	[ComImport]
	[Guid("F9D43687-840A-4159-A4D8-C99F00A4E2BC")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IBTRemoteControl {
		[DispId(1)]
		void RemoteControlCommand([In()] BT_MEDIA_COMMAND eCommand, [In()] BT_MEDIA_COMMAND_MODE eMode);
		[DispId(2)]
		void RCVSCommand([In()] BT_MEDIA_VS_COMMAND eCommand, [In()] object[] pInParameters);
	}
	
	/// <summary>
	/// A dispinterface with a single event, delivered through IDispatch by DispId 1 with one
	/// control code.
	/// </summary>
	[ComImport]
	[Guid("DF43CA0B-01B2-40BF-AC82-1E065B5C4FB1")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IBTRemoteControlEvents {
		[DispId(1)]
		void RemoteControlIndication([In()] BT_MEDIA_CONTROL_CODE mCode);
	}
	
	/// <summary>
	///IBTRemoteControlEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTRemoteControlEvents_RemoteControlIndicationEventHandler([In()] BT_MEDIA_CONTROL_CODE mCode);
	
	/// <summary>
	/// RCVSCommandComplete reports a BT_MEDIA_VS_COMMAND value, the type RCVSCommand takes, along
	/// with an output object array whose contents are set by the COM object.
	/// </summary>
	[ComImport]
	[Guid("D06B4E3A-C992-40EE-AE09-E5B464ABD9A7")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IBTRemoteControlVSEvents {
		[DispId(1)]
		void RCVSCommandComplete([In()] BT_MEDIA_VS_COMMAND eCommand, [In()] object[] pOutParameters);
	}
	
	/// <summary>
	///IBTRemoteControlVSEvents Interface
	///</summary>
	[ComVisible(false)]
	public delegate void IBTRemoteControlVSEvents_RCVSCommandCompleteEventHandler([In()] BT_MEDIA_VS_COMMAND eCommand, [In()] object[] pOutParameters);
	
	/// <summary>
	/// DefaultMember names StartVDPSharing, and its DispId 0 is the dispatch id that IDispatch uses
	/// for an object's default value, so a late-bound call on the object itself reaches
	/// StartVDPSharing.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[DefaultMember("StartVDPSharing")]
	[Guid("A6A69A1D-2F7F-4896-8BFD-B762C12AFB7D")]
	public interface IBTVDPHelper {
		/// <summary>
		/// The file name marshals as a BSTR, so a null managed string arrives as a null BSTR.
		/// </summary>
		[DispId(0)]
		void StartVDPSharing([In()] [MarshalAs(UnmanagedType.BStr)] string fileName);
		[DispId(1)]
		void StopVDPSharing();
	}
}
