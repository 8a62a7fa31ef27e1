/*
 * Declares the COM interop bindings for a Bluetooth device-monitor server: the dual interfaces and
 * coclasses a client calls through, the dispinterfaces the server calls back on, and the enums
 * carried in those calls. Events follow the connection-point pattern. Subscribing through an
 * EventProvider looks up the server's connection point once, wraps the handler in a new
 * SinkHelper, Advises that sink and keeps the returned cookie. When the server fires an event, it
 * calls the sink's method by DispId, and the sink forwards the call to its stored delegate if one
 * is set. Unsubscribing Unadvises the matching sink by its cookie, and once the last sink is gone
 * the connection point is released, so a later subscription starts afresh.
 */
namespace BTMDevMonSrv
{
    /// <summary>
    /// ComVisible(false) keeps these delegate types out of COM export; they exist for the managed
    /// event surface and the sink fields that store handlers.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]    
    public delegate void IBTBatteryStatusEvents_BatteryStatusDeviceChangedEventHandler();
    /// <summary>
    /// Handler for device add and remove notifications. psaAddress arrives as a SAFEARRAY of
    /// VARIANTs marshaled to object[], bAdded as a 32-bit int rather than a bool, and bstrGuid as a
    /// BSTR converted to string.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]    
    public delegate void IBTLocalRadioEvents_BluetoothDeviceChangedEventHandler([System.Runtime.InteropServices.InAttribute()] object[] psaAddress, [System.Runtime.InteropServices.InAttribute()] int bAdded, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrGuid);
    /// <summary>
    /// Carries no arguments, so a handler learns only that the event fired.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]    
    public delegate void IBTLocalRadioEvents_BluetoothFoldersChangedEventHandler();
    /// <summary>
    /// The radio state crosses COM as its integer value, so BT_LR_BLUETOOTH_STATE's numbers must
    /// match the server's.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]    
    public delegate void IBTLocalRadioEvents_BluetoothStateChangedEventHandler([System.Runtime.InteropServices.InAttribute()] BT_LR_BLUETOOTH_STATE eState);

    /// <summary>
    /// InterfaceIsIDispatch makes this a dispinterface, so the server calls it through IDispatch by
    /// DispId. Each DispId must match the server's number for that event.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8038FCE5-5F70-457A-B3F2-F7C66B0EBC9A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBTBatteryStatusEvents
    {
        
        /// <summary>
        /// This is the interface's only member, so the server's callback must use DispId 1 to reach
        /// IBTBatteryStatusEvents_SinkHelper.BatteryStatusDeviceChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BatteryStatusDeviceChanged();

    }

    /// <summary>
    /// The ComSourceInterfaces string lists event interfaces separated by nulls and is ended by
    /// the double null.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("DABF28BE-F6B4-4E40-8F40-C4FB26F3116C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FAggregatable | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("BTMDevMonSrv.IBTLocalRadioEvents\0\0")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class CBTLocalRadioClass : IBTLocalRadio, CBTLocalRadio, IBTLocalRadioEvents_Event
    {
        
        /// <summary>
        /// Because the class is ComImport and its members are extern InternalCall, the runtime
        /// routes each call to the COM object and no managed body exists. EnableBluetooth passes
        /// bEnable as an int and returns the server's int result unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int EnableBluetooth([System.Runtime.InteropServices.InAttribute()] int bEnable);

        /// <summary>
        /// DispIds 4 and 5 mirror IBTLocalRadio, so a call through the class and a call through the
        /// interface reach the same server method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetAMPState([System.Runtime.InteropServices.InAttribute()] int bEnable);

        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetHSNotify([System.Runtime.InteropServices.InAttribute()] int bEnable);

        /// <summary>
        /// WakeUp takes and returns nothing, so a failure from the server can surface only as a COM
        /// exception raised by the runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WakeUp();

        /// <summary>
        /// Sends a ushort ACL handle and gets two values back: the ushort return value and siRSSI
        /// through the out parameter. siRSSI is signed, so negative readings come through intact.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ushort ReadRSSI([System.Runtime.InteropServices.InAttribute()] ushort usiACLHandle, out short siRSSI);
        
        /// <summary>
        /// The address is passed as object[], marshaled as a SAFEARRAY of VARIANTs, which is the
        /// same shape BluetoothDeviceChanged delivers in psaAddress.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MountFTP([System.Runtime.InteropServices.InAttribute()] object[] psaAddr);

        /// <summary>
        /// Subscribing to these extern events is handled by the runtime rather than by managed code
        /// in this class. Their delegate types are the same ones IBTLocalRadioEvents_SinkHelper
        /// stores.
        /// </summary>
        public virtual extern event IBTLocalRadioEvents_BluetoothStateChangedEventHandler BluetoothStateChanged;

        public virtual extern event IBTLocalRadioEvents_HSStateChangedEventHandler HSStateChanged;

        public virtual extern event IBTLocalRadioEvents_BluetoothDeviceChangedEventHandler BluetoothDeviceChanged;

        public virtual extern event IBTLocalRadioEvents_BluetoothFoldersChangedEventHandler BluetoothFoldersChanged;
    }

    /// <summary>
    /// Coclass for the battery-status server. FCanCreate allows it to be created directly, and
    /// ComSourceInterfaces names IBTBatteryStatusEvents as its outgoing interface. Unlike
    /// CBTLocalRadioClass, it is not flagged as aggregatable.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("30A63AAC-65C7-4428-8520-1648DA7980E0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("BTMDevMonSrv.IBTBatteryStatusEvents\0\0")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class CBTBatteryStatusClass : IBTBatteryStatus, CBTBatteryStatus, IBTBatteryStatusEvents_Event
    {

        /// <summary>
        /// Sends DeviceIndex and receives two out values: pDeviceName marshaled from a BSTR, and
        /// pBatteryLevel as a uint. The method itself returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetDeviceInfo([System.Runtime.InteropServices.In()] uint DeviceIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pDeviceName, out uint pBatteryLevel);

        /// <summary>
        /// This is a call into the server, not an event. The client passes an address as object[],
        /// which is marshaled as a SAFEARRAY of VARIANTs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BTConnectionStateChanged([System.Runtime.InteropServices.InAttribute()] object[] psaAddr);

        /// <summary>
        /// Handlers of this event receive no arguments.
        /// </summary>
        public virtual extern event IBTBatteryStatusEvents_BatteryStatusDeviceChangedEventHandler BatteryStatusDeviceChanged;
    }
    
    /// <summary>
    /// The DispIds must stay equal to those on CBTBatteryStatusClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6F82173E-7798-4690-A39F-EDF5EF0CF65A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IBTBatteryStatus
    {
        
        /// <summary>
        /// With no InterfaceType attribute the interface is dual by default. The runtime therefore
        /// calls through the vtable, so the order of these members must match the server's layout,
        /// while DispId 2 serves late-bound callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDeviceInfo([System.Runtime.InteropServices.InAttribute()] uint DeviceIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pDeviceName, out uint pBatteryLevel);

        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BTConnectionStateChanged([System.Runtime.InteropServices.InAttribute()] object[] psaAddr);
    }

    /// <summary>
    /// Outgoing dispinterface the radio server calls back on. IBTLocalRadioEvents_SinkHelper
    /// implements it, and DispIds 1 to 4 select which of its four methods runs.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8953FF1A-BC19-49B2-8461-1D8C9C548134")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBTLocalRadioEvents
    {
        
        /// <summary>
        /// eState travels as an integer. A number outside the three declared states would still
        /// arrive, because C# enums do not restrict their values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BluetoothStateChanged([System.Runtime.InteropServices.In()] BT_LR_BLUETOOTH_STATE eState);

        /// <summary>
        /// bstrName arrives as a BSTR converted to string, eProfileClass is typed as
        /// BT_LR_PROFILE_CLASS (declared values 0 to 16), and bAMPMode is a plain int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HSStateChanged([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.In()] BT_LR_PROFILE_CLASS eProfileClass, [System.Runtime.InteropServices.In()] int bAMPMode);

        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BluetoothDeviceChanged([System.Runtime.InteropServices.In()] object[] psaAddress, [System.Runtime.InteropServices.In()] int bAdded, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrGuid);

        /// <summary>
        /// DispId 4 is the highest in this interface and carries no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BluetoothFoldersChanged();
    }

    /// <summary>
    /// The DispIds must stay equal to those on CBTLocalRadioClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("43658EED-A3DC-4919-86C3-925B40218BBA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IBTLocalRadio
    {
        
        /// <summary>
        /// Dual by default, like IBTBatteryStatus. Member order defines the vtable slots, and the
        /// DispIds 2, 4, 5, 8, 9 and 11 must agree with CBTLocalRadioClass.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int EnableBluetooth([System.Runtime.InteropServices.InAttribute()] int bEnable);

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetAMPState([System.Runtime.InteropServices.InAttribute()] int bEnable);

        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHSNotify([System.Runtime.InteropServices.InAttribute()] int bEnable);

        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WakeUp();

        /// <summary>
        /// Same signature as CBTLocalRadioClass.ReadRSSI: a ushort return value plus a signed short
        /// out value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ushort ReadRSSI([System.Runtime.InteropServices.InAttribute()] ushort usiACLHandle, out short siRSSI);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MountFTP([System.Runtime.InteropServices.InAttribute()] object[] psaAddr);
    }
    
    /// <summary>
    /// Values run sequentially from 0 to 11. FIRST (0) and LAST (11) enclose the ten commands
    /// numbered 1 through 10, so the check FIRST &lt; x &lt; LAST admits exactly those ten.
    /// </summary>
    public enum BT_MEDIA_VS_COMMAND
    {
        
        BT_MEDIA_VS_COMMAND_FIRST = 0,
        
        BT_MEDIA_VS_COMMAND_SET_BROWSED_PLAYER = 1,
        
        BT_MEDIA_VS_COMMAND_GET_FOLDER_ITEMS = 2,
        
        BT_MEDIA_VS_COMMAND_GET_ELEMENT_ATTRIBUTES = 3,
        
        BT_MEDIA_VS_COMMAND_GET_CAPABILITIES = 4,
        
        BT_MEDIA_VS_COMMAND_REGISTER_NOTIFICATION = 5,
        
        BT_MEDIA_VS_COMMAND_REQUEST_CONTINUING_RESPONSE = 6,
        
        BT_MEDIA_VS_COMMAND_ABORT_CONTINUING_RESPONSE = 7,
        
        BT_MEDIA_VS_COMMAND_PLAY_ITEM = 8,
        
        BT_MEDIA_VS_COMMAND_LIST_PLAYER_APPLICATION_SETTING_ATTRIBUTES = 9,
        
        BT_MEDIA_VS_COMMAND_GET_CURRENT_PLAYER_APPLICATION_SETTING_VALUE = 10,
        
        BT_MEDIA_VS_COMMAND_LAST = 11,
    }
    
    /// <summary>
    /// Seven roles numbered 0 to 6. A default-initialized value is 0, which is NO.
    /// </summary>
    public enum BT_MEDIA_PROFILE_ROLE
    {
        
        BT_MEDIA_PROFILE_ROLE_NO = 0,
        
        BT_MEDIA_PROFILE_ROLE_SNK = 1,
        
        BT_MEDIA_PROFILE_ROLE_SRC = 2,
        
        BT_MEDIA_PROFILE_ROLE_AG = 3,
        
        BT_MEDIA_PROFILE_ROLE_HS = 4,
        
        BT_MEDIA_PROFILE_ROLE_CT = 5,
        
        BT_MEDIA_PROFILE_ROLE_TG = 6,
    }
    
    /// <summary>
    /// Six values from 0 to 5. The default of 0 is NO, so an unset field of this type reads as "no
    /// profile".
    /// </summary>
    public enum BT_MEDIA_PROFILE
    {
        
        BT_MEDIA_PROFILE_NO = 0,
        
        BT_MEDIA_PROFILE_A2DP = 1,
        
        BT_MEDIA_PROFILE_HSP = 2,
        
        BT_MEDIA_PROFILE_HFP = 3,
        
        BT_MEDIA_PROFILE_VDP = 4,
        
        BT_MEDIA_PROFILE_AVRCP = 5,
    }
    
    /// <summary>
    /// Call states numbered 0 to 6 in declared order. Only the integer crosses COM, so these
    /// numbers must match what the server sends.
    /// </summary>
    public enum BT_MEDIA_HFP_CALL_STATUS
    {
        
        BT_MEDIA_HFP_NO_CALL = 0,
        
        BT_MEDIA_HFP_CALL_WAITING = 1,
        
        BT_MEDIA_HFP_CALL_SETUP_IN_PROGRESS = 2,
        
        BT_MEDIA_HFP_CALL_RINGING = 3,
        
        BT_MEDIA_HFP_CALL_ACTIVE_ON_HF = 4,
        
        BT_MEDIA_HFP_CALL_ACTIVE_ON_AG = 5,
        
        BT_MEDIA_HFP_CALL_HELD = 6,
    }
    
    /// <summary>
    /// Four selectors numbered 0 to 3.
    /// </summary>
    public enum BT_MEDIA_HFP_AG_PROPERTIES
    {
        
        BT_MEDIA_HFP_INDICATORS = 0,
        
        BT_MEDIA_HFP_INDICATORS_VALUES = 1,
        
        BT_MEDIA_HFP_NETWORK_OPERATOR = 2,
        
        BT_MEDIA_HFP_SUBSCRIBER_NUMBER = 3,
    }
    
    /// <summary>
    /// Profile classes 0 to 16, used as the eProfileClass argument of HSStateChanged. The default
    /// of 0 is UNDEFINED.
    /// </summary>
    public enum BT_LR_PROFILE_CLASS
    {
        
        BT_LR_CONN_UNDEFINED = 0,
        
        BT_LR_CONN_SYNCHRONIZATION = 1,
        
        BT_LR_CONN_FILE_TRANSFER = 2,
        
        BT_LR_CONN_OBJECT_PUSH = 3,
        
        BT_LR_CONN_IMAGING = 4,
        
        BT_LR_CONN_SERIAL_PORT = 5,
        
        BT_LR_CONN_NETWORK = 6,
        
        BT_LR_CONN_MONO_AUDIO_HFP = 7,
        
        BT_LR_CONN_MONO_AUDIO_HSP = 8,
        
        BT_LR_CONN_MEDIA = 9,
        
        BT_LR_CONN_AV_CONTROL = 10,
        
        BT_LR_CONN_HID = 11,
        
        BT_LR_CONN_HCRP = 12,
        
        BT_LR_CONN_PRINTING = 13,
        
        BT_LR_CONN_FAX_MODEM = 14,
        
        BT_LR_CONN_HEALTH = 15,
        
        BT_LR_CONN_SERVICE_DISCOVERY = 16,
    }
    
    /// <summary>
    /// The values are not contiguous: 65 to 70, then 75 and 76, leaving 71 to 74 unassigned.
    /// Casting an arbitrary int to this enum can therefore produce an unnamed value, and
    /// default(BT_MEDIA_CONTROL_CODE) is 0, which matches no member.
    /// </summary>
    public enum BT_MEDIA_CONTROL_CODE
    {
        
        BT_MEDIA_VOLUP_OP = 65,
        
        BT_MEDIA_VOLDOWN_OP = 66,
        
        BT_MEDIA_MUTE_OP = 67,
        
        BT_MEDIA_PLAY_OP = 68,
        
        BT_MEDIA_STOP_OP = 69,
        
        BT_MEDIA_PAUSE_OP = 70,
        
        BT_MEDIA_NEXT_OP = 75,
        
        BT_MEDIA_PREV_OP = 76,
    }
    
    /// <summary>
    /// Two states, 0 and 1. The default is NOT_AVAILABLE.
    /// </summary>
    public enum BT_MEDIA_SERVICE_STATE
    {
        
        BT_MEDIA_SERVICE_STATE_NOT_AVAILABLE = 0,
        
        BT_MEDIA_SERVICE_STATE_AVAILABLE = 1,
    }
    
    /// <summary>
    /// The default of 0 is UNPLUGGED, so an uninitialized field reads as unplugged.
    /// </summary>
    public enum BT_MEDIA_DEVICE_STATE
    {
        
        BT_MEDIA_DEVICE_STATE_UNPLUGGED = 0,

        BT_MEDIA_DEVICE_STATE_PLUGGED = 1,
    }
    
    /// <summary>
    /// NONE is 2, not 0, so a default-initialized field of this type reads as MONO rather than
    /// NONE.
    /// </summary>
    public enum BT_MEDIA_DEVICE_TYPE
    {
        
        BT_MEDIA_DEVICE_TYPE_MONO = 0,
        
        BT_MEDIA_DEVICE_TYPE_STEREO = 1,
        
        BT_MEDIA_DEVICE_TYPE_NONE = 2,
    }
    
    /// <summary>
    /// Eight states numbered 0 to 7 in declared order. The default of 0 is NO_CONNECTION.
    /// </summary>
    public enum BT_MEDIA_PROFILE_CONNECTION_STATE
    {
        
        BT_MEDIA_PROFILE_NO_CONNECTION = 0,
        
        BT_MEDIA_PROFILE_CONNECTION_IN_PROGRESS = 1,
        
        BT_MEDIA_PROFILE_CONNECTED = 2,
        
        BT_MEDIA_PROFILE_CODEC_CONNECTION_IN_PROGRESS = 3,
        
        BT_MEDIA_PROFILE_SOUND_CONNECTION_IN_PROGRESS = 4,
        
        BT_MEDIA_PROFILE_CONNECTED_WITH_SOUND = 5,
        
        BT_MEDIA_PROFILE_SOUND_DISCONNECTION_IN_PROGRESS = 6,
        
        BT_MEDIA_PROFILE_DISCONNECTION_IN_PROGRESS = 7,
    }
    
    /// <summary>
    /// Passed to BluetoothStateChanged. The default of 0 is UNPLUGGED, and PLUGGED_ENABLED (1)
    /// comes before PLUGGED_DISABLED (2).
    /// </summary>
    public enum BT_LR_BLUETOOTH_STATE
    {
        
        BT_LR_BLUETOOTH_STATE_UNPLUGGED = 0,
        
        BT_LR_BLUETOOTH_STATE_PLUGGED_ENABLED = 1,
        
        BT_LR_BLUETOOTH_STATE_PLUGGED_DISABLED = 2,
    }
    
    /// <summary>
    /// This managed object is the one handed to IConnectionPoint.Advise. The server calls
    /// BatteryStatusDeviceChanged on it, and it forwards the call to the stored delegate. FHidden
    /// keeps it out of type-library browsing, and ClassInterfaceType.None exposes only
    /// IBTBatteryStatusEvents.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IBTBatteryStatusEvents_SinkHelper : IBTBatteryStatusEvents
    {

        /// <summary>
        /// Set by add_BatteryStatusDeviceChanged right after Advise, and compared with Equals in
        /// remove_BatteryStatusDeviceChanged to find this sink again.
        /// </summary>
        public IBTBatteryStatusEvents_BatteryStatusDeviceChangedEventHandler m_BatteryStatusDeviceChangedDelegate;

        /// <summary>
        /// Cookie returned by Advise. remove_ passes it to Unadvise to disconnect exactly this
        /// sink. It stays 0 until Advise has returned.
        /// </summary>
        public int m_dwCookie;

        public void BatteryStatusDeviceChanged()
        {
            // The field is read once into a local so that the null check and the call see the same
            // delegate, even if the field changes in between.
            IBTBatteryStatusEvents_BatteryStatusDeviceChangedEventHandler handler = this.m_BatteryStatusDeviceChangedDelegate;
            // A null delegate means there is nothing to forward, and the server's call returns
            // without effect.
            if ((handler != null))
            {
                handler();
            }
        }

        /// <summary>
        /// Being internal, sinks can be created only within this assembly. Each starts with cookie
        /// 0 and no delegate.
        /// </summary>
        internal IBTBatteryStatusEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_BatteryStatusDeviceChangedDelegate = null;
        }
    }

    /// <summary>
    /// One helper class serves all four radio events, but each instance carries a single handler,
    /// because each add_ method sets exactly one of the four delegate fields. The server calls
    /// every advised sink for each event, so the other three methods on that instance see a null
    /// field and do nothing.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IBTLocalRadioEvents_SinkHelper : IBTLocalRadioEvents
    {

        /// <summary>
        /// Filled only by add_BluetoothStateChanged; it stays null on sinks created for the other
        /// three events.
        /// </summary>
        public IBTLocalRadioEvents_BluetoothStateChangedEventHandler m_BluetoothStateChangedDelegate;

        /// <summary>
        /// Filled only by add_HSStateChanged.
        /// </summary>
        public IBTLocalRadioEvents_HSStateChangedEventHandler m_HSStateChangedDelegate;

        /// <summary>
        /// Filled only by add_BluetoothDeviceChanged.
        /// </summary>
        public IBTLocalRadioEvents_BluetoothDeviceChangedEventHandler m_BluetoothDeviceChangedDelegate;

        /// <summary>
        /// Filled only by add_BluetoothFoldersChanged.
        /// </summary>
        public IBTLocalRadioEvents_BluetoothFoldersChangedEventHandler m_BluetoothFoldersChangedDelegate;

        /// <summary>
        /// Advise cookie for this sink, used by every remove_ method of the provider when it calls
        /// Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Handles DispId 1 and forwards eState unchanged.
        /// </summary>
        public void BluetoothStateChanged(BT_LR_BLUETOOTH_STATE eState)
        {
            // Reads the field once into a local, so the check and the call use the same delegate.
            IBTLocalRadioEvents_BluetoothStateChangedEventHandler handler = this.m_BluetoothStateChangedDelegate;
            if ((handler != null))
            {
                handler(eState);
            }
        }

        /// <summary>
        /// The arguments pass straight through; bstrName and eProfileClass are neither converted
        /// nor checked here.
        /// </summary>
        public void HSStateChanged(string bstrName, BT_LR_PROFILE_CLASS eProfileClass, int bAMPMode)
        {
            IBTLocalRadioEvents_HSStateChangedEventHandler handler = this.m_HSStateChangedDelegate;
            if ((handler != null))
            {
                handler(bstrName, eProfileClass, bAMPMode);
            }
        }

        /// <summary>
        /// psaAddress, bAdded and bstrGuid go to the handler as received, with no conversion.
        /// </summary>
        public void BluetoothDeviceChanged(object[] psaAddress, int bAdded, string bstrGuid)
        {
            IBTLocalRadioEvents_BluetoothDeviceChangedEventHandler handler = this.m_BluetoothDeviceChangedDelegate;
            if ((handler != null))
            {
                handler(psaAddress, bAdded, bstrGuid);
            }
        }

        /// <summary>
        /// A no-argument callback guarded by the same local-copy null check as the others.
        /// </summary>
        public void BluetoothFoldersChanged()
        {
            IBTLocalRadioEvents_BluetoothFoldersChangedEventHandler handler = this.m_BluetoothFoldersChangedDelegate;
            if ((handler != null))
            {
                handler();
            }
        }

        /// <summary>
        /// All four delegates start null and the cookie starts at 0. Whichever add_ method creates
        /// the sink sets one delegate after Advise.
        /// </summary>
        internal IBTLocalRadioEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_BluetoothStateChangedDelegate = null;
            this.m_HSStateChangedDelegate = null;
            this.m_BluetoothDeviceChangedDelegate = null;
            this.m_BluetoothFoldersChangedDelegate = null;
        }
    }

    internal sealed partial class IBTBatteryStatusEvents_EventProvider : IBTBatteryStatusEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The server object's connection-point container, cast in the constructor. Init asks it
        /// for the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds every sink this provider has Advised, in subscription order. It is null until the
        /// first add_ call and again after the last sink is removed, and remove_ uses that null to
        /// detect that there is nothing to remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point found by Init. Null means it was never looked up or has been released,
        /// and in that case the next add_ call runs Init again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called from add_ under the lock while m_ConnectionPoint is null. It fetches the
        /// connection point and creates a fresh, empty sink list, so the two are always set up
        /// together.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;

            // tmpIID selects which outgoing interface's connection point the container returns,
            // and it must match the server's identifier exactly.
            System.Guid tmpIID = new System.Guid(new byte[] { 229, 252, 56, 128, 112, 95, 122, 69, 179, 242, 247, 198, 107, 14, 188, 154 });
            // FindConnectionPoint in the ComTypes interface returns void, so a failure code from
            // the server is raised as an exception before m_ConnectionPoint is assigned. The
            // provider then stays uninitialized, and a later add_ call tries again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);

            this.m_ConnectionPoint = tmpConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call creates a separate sink and a separate Advise. Adding the same handler twice
        /// therefore makes two connections, and the handler runs twice for each event.
        /// </summary>
        public void add_BatteryStatusDeviceChanged(IBTBatteryStatusEvents_BatteryStatusDeviceChangedEventHandler value)
        {
            // lock(this) serializes add and remove, so the sink list, the connection point and the
            // cookies stay consistent when subscribers come and go on different threads.
            lock (this)
            {
                // Event sinks are lazy initialized to avoid the overhead of advising the event until there is somebody interested in listening.
                if ((this.m_ConnectionPoint == null)) this.Init();

                IBTBatteryStatusEvents_SinkHelper eventSinkHelper = new IBTBatteryStatusEvents_SinkHelper();
                int dwCookie = 0;
                // Advise hands the sink to the server and returns its cookie. The sink is advised
                // before its delegate is set, so an event arriving in between reaches a null
                // delegate and is dropped.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);

                // store the event helper and cookie
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_BatteryStatusDeviceChangedDelegate = value;
                // The list keeps the sink referenced on the managed side and lets remove_ find its
                // cookie later.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Removes at most one subscription: the first sink, in list order, whose delegate Equals
        /// value. A value that was never added, or null, matches nothing and leaves the state
        /// unchanged.
        /// </summary>
        public void remove_BatteryStatusDeviceChanged(IBTBatteryStatusEvents_BatteryStatusDeviceChangedEventHandler value)
        {
            lock (this)
            {
                // Nothing to remove if an event sink wasn't previously created.
                if ((this.m_aEventSinkHelpers == null))
                    return;

                // cnt is taken before the removal, so cnt > 1 further down means that other sinks
                // remain after this one goes. For example, with sinks A and B, removing A sees cnt
                // = 2 and breaks, so B keeps the connection point. Removing B afterwards sees cnt
                // = 1, which releases the connection point and nulls both fields.
                int cnt = this.m_aEventSinkHelpers.Count;
                for (int i = 0; (i < cnt); i++)
                {
                    IBTBatteryStatusEvents_SinkHelper eventSinkHelper = ((IBTBatteryStatusEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    // Delegate Equals compares the target and the method, so a new delegate built
                    // from the same method on the same object matches the stored one.
                    if (((eventSinkHelper.m_BatteryStatusDeviceChangedDelegate != null) 
                                && eventSinkHelper.m_BatteryStatusDeviceChangedDelegate.Equals(value)))
                    {
                        // Remove the delegate from the list
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        // Unadvise with the stored cookie tells the server to stop calling this
                        // sink. By this point the sink has already been taken out of the list.
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        // If last delegate removed then clean up helper objects
                        if ((cnt > 1))
                        {
                            // Other sinks still rely on the connection point, so it stays open.
                            break;
                        }

                        // If all sinks have been unhooked, then release the connection point.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        // Nulling both fields returns the provider to its initial state: the next
                        // add_ call will run Init, and remove_ returns early until then.
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Casting a COM object queries it for IConnectionPointContainer and throws
        /// InvalidCastException if the object does not expose it. No connection point is looked up
        /// until the first add_ call.
        /// </summary>
        public IBTBatteryStatusEvents_EventProvider(object objConnectionPointContainer)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objConnectionPointContainer));
        }

        /// <summary>
        /// Calls Finalize directly, then calls SuppressFinalize so the garbage collector does not
        /// run the finalizer a second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class IBTLocalRadioEvents_EventProvider : IBTLocalRadioEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Plays the same roles as in the battery-status provider: the container from the
        /// constructor, one connection point and one sink list.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// A single list holds the sinks for all four radio events, so the connection point is
        /// released only when the last sink of any event is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and creates the list together. Any of the four add_
        /// methods may call it first.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;

            // tmpIID selects which outgoing interface's connection point FindConnectionPoint
            // returns; it must match the server's identifier exactly.
            System.Guid tmpIID = new System.Guid(new byte[] { 26, 255, 83, 137, 25, 188, 178, 73, 132, 97, 29, 140, 156, 84, 129, 52 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);

            this.m_ConnectionPoint = tmpConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Adds a sink whose only non-null field is m_BluetoothStateChangedDelegate, so the other
        /// three callbacks on that sink do nothing.
        /// </summary>
        public void add_BluetoothStateChanged(IBTLocalRadioEvents_BluetoothStateChangedEventHandler value)
        {
            lock (this)
            {
                // Event sinks are lazy initialized to avoid the overhead of advising the event until there is somebody interested in listening.
                if ((this.m_ConnectionPoint == null)) this.Init();

                IBTLocalRadioEvents_SinkHelper eventSinkHelper = new IBTLocalRadioEvents_SinkHelper();
                int dwCookie = 0;
                // The sink is advised before its delegate is stored, so an event arriving in that
                // gap is dropped by the null check.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);

                // store the event helper and cookie
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_BluetoothStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Only m_BluetoothStateChangedDelegate is compared, so sinks created for the other three
        /// events are passed over.
        /// </summary>
        public void remove_BluetoothStateChanged(IBTLocalRadioEvents_BluetoothStateChangedEventHandler value)
        {
            lock (this)
            {
                // Nothing to remove if an event sink wasn't previously created.
                if ((this.m_aEventSinkHelpers == null))
                    return;

                // cnt counts the sinks of all four events. For example, after one
                // BluetoothStateChanged and one HSStateChanged subscription, cnt is 2 here, so
                // removing the first keeps the connection point open for the second.
                int cnt = this.m_aEventSinkHelpers.Count;
                for (int i = 0; (i < cnt); i++)
                {
                    IBTLocalRadioEvents_SinkHelper eventSinkHelper = ((IBTLocalRadioEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    if (((eventSinkHelper.m_BluetoothStateChangedDelegate != null) 
                                && eventSinkHelper.m_BluetoothStateChangedDelegate.Equals(value)))
                    {
                        // Remove the delegate from the list
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        // Disconnects just this sink by its own cookie; the other sinks stay
                        // advised.
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        // If last delegate removed then clean up helper objects
                        if ((cnt > 1))
                        {
                            break;
                        }

                        // If all sinks have been unhooked, then release the connection point.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        // This point is reached only when this sink was the last one of any event,
                        // so the next add_ call for any event runs Init again.
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as add_BluetoothStateChanged, but stores the handler in
        /// m_HSStateChangedDelegate.
        /// </summary>
        public void add_HSStateChanged(IBTLocalRadioEvents_HSStateChangedEventHandler value)
        {
            lock (this)
            {
                // Event sinks are lazy initialized to avoid the overhead of advising the event until there is somebody interested in listening.
                if ((this.m_ConnectionPoint == null)) this.Init();

                IBTLocalRadioEvents_SinkHelper eventSinkHelper = new IBTLocalRadioEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);

                // store the event helper and cookie
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_HSStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Matches only on m_HSStateChangedDelegate and removes at most the first equal sink.
        /// </summary>
        public void remove_HSStateChanged(IBTLocalRadioEvents_HSStateChangedEventHandler value)
        {
            lock (this)
            {
                // Nothing to remove if an event sink wasn't previously created.
                if ((this.m_aEventSinkHelpers == null))
                    return;

                // Counts sinks for all events, not only HSStateChanged ones, before removal.
                int cnt = this.m_aEventSinkHelpers.Count;
                for (int i = 0; (i < cnt); i++)
                {
                    IBTLocalRadioEvents_SinkHelper eventSinkHelper = ((IBTLocalRadioEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    if (((eventSinkHelper.m_HSStateChangedDelegate != null) 
                                && eventSinkHelper.m_HSStateChangedDelegate.Equals(value)))
                    {
                        // Remove the delegate from the list
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        // If last delegate removed then clean up helper objects
                        if ((cnt > 1))
                        {
                            break;
                        }

                        // If all sinks have been unhooked, then release the connection point.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Creates one sink per call for BluetoothDeviceChanged and stores the handler in
        /// m_BluetoothDeviceChangedDelegate.
        /// </summary>
        public void add_BluetoothDeviceChanged(IBTLocalRadioEvents_BluetoothDeviceChangedEventHandler value)
        {
            lock (this)
            {
                // Event sinks are lazy initialized to avoid the overhead of advising the event until there is somebody interested in listening.
                if ((this.m_ConnectionPoint == null)) this.Init();

                IBTLocalRadioEvents_SinkHelper eventSinkHelper = new IBTLocalRadioEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);

                // store the event helper and cookie
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_BluetoothDeviceChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Matches only on m_BluetoothDeviceChangedDelegate. A handler that was added twice needs
        /// two calls to remove both sinks.
        /// </summary>
        public void remove_BluetoothDeviceChanged(IBTLocalRadioEvents_BluetoothDeviceChangedEventHandler value)
        {
            lock (this)
            {
                // Nothing to remove if an event sink wasn't previously created.
                if ((this.m_aEventSinkHelpers == null))
                    return;

                int cnt = this.m_aEventSinkHelpers.Count;
                for (int i = 0; (i < cnt); i++)
                {
                    IBTLocalRadioEvents_SinkHelper eventSinkHelper = ((IBTLocalRadioEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    if (((eventSinkHelper.m_BluetoothDeviceChangedDelegate != null) 
                                && eventSinkHelper.m_BluetoothDeviceChangedDelegate.Equals(value)))
                    {
                        // Remove the delegate from the list
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        // If last delegate removed then clean up helper objects
                        if ((cnt > 1))
                        {
                            break;
                        }

                        // If all sinks have been unhooked, then release the connection point.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Creates one sink per call for BluetoothFoldersChanged and stores the handler in
        /// m_BluetoothFoldersChangedDelegate.
        /// </summary>
        public void add_BluetoothFoldersChanged(IBTLocalRadioEvents_BluetoothFoldersChangedEventHandler value)
        {
            lock (this)
            {
                // Event sinks are lazy initialized to avoid the overhead of advising the event until there is somebody interested in listening.
                if ((this.m_ConnectionPoint == null)) this.Init();

                IBTLocalRadioEvents_SinkHelper eventSinkHelper = new IBTLocalRadioEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);

                // store the event helper and cookie
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_BluetoothFoldersChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Matches only on m_BluetoothFoldersChangedDelegate, with the same release rule as the
        /// other remove_ methods.
        /// </summary>
        public void remove_BluetoothFoldersChanged(IBTLocalRadioEvents_BluetoothFoldersChangedEventHandler value)
        {
            lock (this)
            {
                // Nothing to remove if an event sink wasn't previously created.
                if ((this.m_aEventSinkHelpers == null))
                    return;

                int cnt = this.m_aEventSinkHelpers.Count;
                for (int i = 0; (i < cnt); i++)
                {
                    IBTLocalRadioEvents_SinkHelper eventSinkHelper = ((IBTLocalRadioEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    if (((eventSinkHelper.m_BluetoothFoldersChangedDelegate != null) 
                                && eventSinkHelper.m_BluetoothFoldersChangedDelegate.Equals(value)))
                    {
                        // Remove the delegate from the list
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        // If last delegate removed then clean up helper objects
                        if ((cnt > 1))
                        {
                            break;
                        }

                        // If all sinks have been unhooked, then release the connection point.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The cast queries the object for IConnectionPointContainer. The connection point itself
        /// is looked up later, on the first add_ call for any of the four events.
        /// </summary>
        public IBTLocalRadioEvents_EventProvider(object objConnectionPointContainer)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objConnectionPointContainer));
        }

        /// <summary>
        /// Calls Finalize directly, then calls SuppressFinalize so the garbage collector does not
        /// run the finalizer again.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
