// Subscribes to the device monitor's and the media service's events through the interop
// assemblies' event providers, against the stand-in event source in stubs/ (no COM on Linux).
using System;
using BTMAudioSrv;
using BTMDevMonSrv;
using Stubs;
using BT_MEDIA_CONTROL_CODE = BTMAudioSrv.BT_MEDIA_CONTROL_CODE;
using BT_MEDIA_HFP_CALL_STATUS = BTMAudioSrv.BT_MEDIA_HFP_CALL_STATUS;
using BT_MEDIA_PROFILE_CONNECTION_STATE = BTMAudioSrv.BT_MEDIA_PROFILE_CONNECTION_STATE;
using BT_MEDIA_PROFILE_ROLE = BTMAudioSrv.BT_MEDIA_PROFILE_ROLE;

static class Program
{
    /// <summary>
    /// Runs two separate sources in turn. For each, it subscribes, raises, removes one handler and
    /// raises once more.
    /// </summary>
    static void Main()
    {
        Console.WriteLine("== Local radio (Interop.BTMDevMonSrv) ==");
        // The constructor reads CBTLocalRadioClass's ComSourceInterfacesAttribute and opens one
        // connection point per interface listed there. Bind then creates the provider named by
        // IBTLocalRadioEvents_Event's ComEventInterfaceAttribute on this source.
        var radio = new ServiceEventSource(typeof(CBTLocalRadioClass));
        var radioEvents = radio.Bind<IBTLocalRadioEvents_Event>();
        // Kept in a variable because removal needs the same delegate instance; the inline second
        // handler cannot be removed later.
        IBTLocalRadioEvents_BluetoothStateChangedEventHandler first = state => Console.WriteLine($"  first handler:  BluetoothStateChanged {state}");
        radioEvents.BluetoothStateChanged += first;
        radioEvents.BluetoothStateChanged += state => Console.WriteLine($"  second handler: BluetoothStateChanged {state}");
        radioEvents.HSStateChanged += (name, profile, ampMode) => Console.WriteLine($"  HSStateChanged {name} {profile} AMP={ampMode}");
        // Each address element is formatted as two hex digits and the parts are joined with
        // colons.
        radioEvents.BluetoothDeviceChanged += (address, added, guid) => Console.WriteLine($"  BluetoothDeviceChanged {string.Join(":", Array.ConvertAll(address, b => $"{b:X2}"))} added={added} {guid}");

        // Raise looks up IBTLocalRadioEvents by GUID and calls the method on every sink advised at
        // that connection point, in cookie order.
        radio.Raise<IBTLocalRadioEvents>(e => e.BluetoothStateChanged(BT_LR_BLUETOOTH_STATE.BT_LR_BLUETOOTH_STATE_PLUGGED_ENABLED));
        radio.Raise<IBTLocalRadioEvents>(e => e.HSStateChanged("Headset", BT_LR_PROFILE_CLASS.BT_LR_CONN_MONO_AUDIO_HFP, 0));
        radio.Raise<IBTLocalRadioEvents>(e => e.BluetoothDeviceChanged(new object[] { 0x00, 0x1A, 0x7D, 0xDA, 0x71, 0x13 }, 1, "{0000110B-0000-1000-8000-00805F9B34FB}"));
        Console.WriteLine("  (first handler removed)");
        // Removes the delegate added above, so the raise that follows exercises the remaining
        // handler without it.
        radioEvents.BluetoothStateChanged -= first;
        radio.Raise<IBTLocalRadioEvents>(e => e.BluetoothStateChanged(BT_LR_BLUETOOTH_STATE.BT_LR_BLUETOOTH_STATE_PLUGGED_DISABLED));

        Console.WriteLine("== Media service (Interop.BTMAudioSrv) ==");
        var service = new ServiceEventSource(typeof(CBTMediaServiceClass));
        var serviceEvents = service.Bind<IBTMediaServiceEvents_Event>();
        // Named for the same reason as first above: only a stored delegate can be passed to -=
        // later.
        IBTMediaServiceEvents_MediaControlEventHandler player = code => Console.WriteLine($"  player handler: MediaControl {code}");
        serviceEvents.MediaControl += player;
        serviceEvents.MediaControl += code => Console.WriteLine($"  logger handler: MediaControl {code}");
        serviceEvents.A2DPConnectionStateChanged += (address, role, state, old) => Console.WriteLine($"  A2DPConnectionStateChanged {role} {old} -> {state}");
        serviceEvents.HFAGCallStatusChanged += (callId, status) => Console.WriteLine($"  HFAGCallStatusChanged call {callId} {status}");

        service.Raise<IBTMediaServiceEvents>(e => e.MediaControl(BT_MEDIA_CONTROL_CODE.BT_MEDIA_PLAY_OP));
        // The first state lands in the handler's state parameter and the second in old, so this
        // prints BT_MEDIA_PROFILE_CONNECTION_IN_PROGRESS -> BT_MEDIA_PROFILE_CONNECTED.
        service.Raise<IBTMediaServiceEvents>(e => e.A2DPConnectionStateChanged(new object[] { 1 }, BT_MEDIA_PROFILE_ROLE.BT_MEDIA_PROFILE_ROLE_SRC, BT_MEDIA_PROFILE_CONNECTION_STATE.BT_MEDIA_PROFILE_CONNECTED, BT_MEDIA_PROFILE_CONNECTION_STATE.BT_MEDIA_PROFILE_CONNECTION_IN_PROGRESS));
        service.Raise<IBTMediaServiceEvents>(e => e.HFAGCallStatusChanged(1, BT_MEDIA_HFP_CALL_STATUS.BT_MEDIA_HFP_CALL_RINGING));
        Console.WriteLine("  (player handler removed)");
        serviceEvents.MediaControl -= player;
        service.Raise<IBTMediaServiceEvents>(e => e.MediaControl(BT_MEDIA_CONTROL_CODE.BT_MEDIA_PAUSE_OP));

        // The last handler of a provider stays subscribed: removing it releases the connection
        // point through Marshal.ReleaseComObject, which needs Windows.
    }
}
