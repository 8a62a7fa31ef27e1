/*
 * Binds the event interface of each device-monitor class through a ServiceEventSource and attaches
 * typed handlers. It raises events through the matching source interface and checks that each
 * handler received exactly its own event's arguments, in the order they were raised. The local
 * radio test covers every event of that interface with distinct argument shapes, and the battery
 * test checks that a handler keeps firing across repeated raises.
 */
using BTMDevMonSrv;
using Stubs;
using Xunit;

namespace BTMInterop.Tests
{
    /// <summary>
    /// One test for each event job of the device monitor: the local radio's and the battery
    /// status's events, subscribed through their providers and raised by the stand-in service.
    /// </summary>
    public class DevMonSrvEventTests
    {
        [Fact]
        public void LocalRadioEvents_EachHandlerGetsItsOwnEventsValues()
        {
            var radio = new ServiceEventSource(typeof(CBTLocalRadioClass));
            var events = radio.Bind<IBTLocalRadioEvents_Event>();
            var log = new List<string>();
            events.BluetoothStateChanged += state => log.Add($"BluetoothStateChanged {state}");
            events.HSStateChanged += (name, profile, ampMode) => log.Add($"HSStateChanged {name} {profile} {ampMode}");
            // The address array is joined with ":" on its decimal values, so 0x12 and 0x34 appear
            // as "18:52" in the expected log.
            events.BluetoothDeviceChanged += (address, added, guid) => log.Add($"BluetoothDeviceChanged {string.Join(":", address)} {added} {guid}");
            events.BluetoothFoldersChanged += () => log.Add("BluetoothFoldersChanged");

            radio.Raise<IBTLocalRadioEvents>(e => e.BluetoothStateChanged(BT_LR_BLUETOOTH_STATE.BT_LR_BLUETOOTH_STATE_PLUGGED_DISABLED));
            radio.Raise<IBTLocalRadioEvents>(e => e.HSStateChanged("headset", BT_LR_PROFILE_CLASS.BT_LR_CONN_MONO_AUDIO_HFP, 1));
            radio.Raise<IBTLocalRadioEvents>(e => e.BluetoothDeviceChanged(new object[] { 0x12, 0x34 }, 0, "{0000111E-0000-1000-8000-00805F9B34FB}"));
            radio.Raise<IBTLocalRadioEvents>(e => e.BluetoothFoldersChanged());

            // Each handler writes its own prefix, so this exact sequence shows that each raise
            // reached only its own handler, carried its own arguments and kept the raise order.
            Assert.Equal(new[]
            {
                "BluetoothStateChanged BT_LR_BLUETOOTH_STATE_PLUGGED_DISABLED",
                "HSStateChanged headset BT_LR_CONN_MONO_AUDIO_HFP 1",
                "BluetoothDeviceChanged 18:52 0 {0000111E-0000-1000-8000-00805F9B34FB}",
                "BluetoothFoldersChanged",
            }, log);
        }

        [Fact]
        public void BatteryStatusEvents_BatteryStatusDeviceChangedReachesItsHandler()
        {
            var battery = new ServiceEventSource(typeof(CBTBatteryStatusClass));
            var events = battery.Bind<IBTBatteryStatusEvents_Event>();
            int calls = 0;
            events.BatteryStatusDeviceChanged += () => calls++;

            battery.Raise<IBTBatteryStatusEvents>(e => e.BatteryStatusDeviceChanged());
            battery.Raise<IBTBatteryStatusEvents>(e => e.BatteryStatusDeviceChanged());

            // Two raises giving two calls shows the handler stays subscribed after it first fires.
            Assert.Equal(2, calls);
        }
    }
}
