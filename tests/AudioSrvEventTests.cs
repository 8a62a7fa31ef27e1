/*
 * Each test follows the same steps. It builds a ServiceEventSource from a coclass class, binds one
 * _Event interface, attaches handlers that append the event name and its arguments to a log,
 * raises events through the matching source interface, and compares the whole log. Because the log
 * is compared as an ordered list, a handler wired to the wrong event, a dropped or swapped
 * argument, or an extra call each shows up as a mismatch at one position. The sources live only
 * inside their test, so no sink or cookie carries over between tests.
 */
using BTMAudioSrv;
using Stubs;
using Xunit;

namespace BTMInterop.Tests
{
    /// <summary>
    /// One test for each event job of the media audio service: every event of an _Event interface,
    /// subscribed through the provider it names and raised by the stand-in service.
    /// </summary>
    public class AudioSrvEventTests
    {
        /// <summary>
        /// Joins elements with colons, so new object[] { 1, 2 } becomes "1:2"; the expected strings
        /// depend on this form.
        /// </summary>
        private static string Address(object[] address) => string.Join(":", address);

        [Fact]
        public void MediaServiceEvents_EachHandlerGetsItsOwnEventsValues()
        {
            // A fresh source per test gives new connection points, with cookies starting again
            // from 1.
            var service = new ServiceEventSource(typeof(CBTMediaServiceClass));
            var events = service.Bind<IBTMediaServiceEvents_Event>();
            var log = new List<string>();
            // Every event of the interface gets one handler, and each logs its own name first, so
            // a value that reached the wrong event is visible.
            events.MediaServiceStateChanged += state => log.Add($"MediaServiceStateChanged {state}");
            events.A2DPConnectionStateChanged += (address, role, state, old) => log.Add($"A2DPConnectionStateChanged {Address(address)} {role} {state} {old}");
            events.MediaControl += code => log.Add($"MediaControl {code}");
            events.AGPConnectionStateChanged += (address, state, old) => log.Add($"AGPConnectionStateChanged {Address(address)} {state} {old}");
            events.HFAGConnectionStateChanged += (address, state, old) => log.Add($"HFAGConnectionStateChanged {Address(address)} {state} {old}");
            events.HFAGCallStatusChanged += (callId, status) => log.Add($"HFAGCallStatusChanged {callId} {status}");
            events.HFAGPropertiesRequested += property => log.Add($"HFAGPropertiesRequested {property}");
            events.HFAGDTMFRequested += dtmf => log.Add($"HFAGDTMFRequested {dtmf}");
            events.MediaDeviceStateChanged += (type, state) => log.Add($"MediaDeviceStateChanged {type} {state}");
            events.VDPConnectionStateChanged += (address, state, old) => log.Add($"VDPConnectionStateChanged {Address(address)} {state} {old}");
            events.AVDTProfileChanged += profile => log.Add($"AVDTProfileChanged {profile}");
            events.AVRCPPlayStatusRequest += () => log.Add("AVRCPPlayStatusRequest");
            events.AVRCPMediaNameRequest += () => log.Add("AVRCPMediaNameRequest");

            // Raised in the same order as the expected list. Raise finds the connection point by
            // IBTMediaServiceEvents' GUID, so only sinks advised there are called.
            service.Raise<IBTMediaServiceEvents>(e => e.MediaServiceStateChanged(BT_MEDIA_SERVICE_STATE.BT_MEDIA_SERVICE_STATE_AVAILABLE));
            // The address { 1, 2 } is logged as "1:2", followed by the role and then the two
            // states in the order given here.
            service.Raise<IBTMediaServiceEvents>(e => e.A2DPConnectionStateChanged(new object[] { 1, 2 }, BT_MEDIA_PROFILE_ROLE.BT_MEDIA_PROFILE_ROLE_SRC, BT_MEDIA_PROFILE_CONNECTION_STATE.BT_MEDIA_PROFILE_CONNECTED, BT_MEDIA_PROFILE_CONNECTION_STATE.BT_MEDIA_PROFILE_CONNECTION_IN_PROGRESS));
            service.Raise<IBTMediaServiceEvents>(e => e.MediaControl(BT_MEDIA_CONTROL_CODE.BT_MEDIA_NEXT_OP));
            service.Raise<IBTMediaServiceEvents>(e => e.AGPConnectionStateChanged(new object[] { 3, 4 }, BT_MEDIA_PROFILE_CONNECTION_STATE.BT_MEDIA_PROFILE_SOUND_CONNECTION_IN_PROGRESS, BT_MEDIA_PROFILE_CONNECTION_STATE.BT_MEDIA_PROFILE_NO_CONNECTION));
            service.Raise<IBTMediaServiceEvents>(e => e.HFAGConnectionStateChanged(new object[] { 5, 6 }, BT_MEDIA_PROFILE_CONNECTION_STATE.BT_MEDIA_PROFILE_CONNECTED_WITH_SOUND, BT_MEDIA_PROFILE_CONNECTION_STATE.BT_MEDIA_PROFILE_SOUND_DISCONNECTION_IN_PROGRESS));
            service.Raise<IBTMediaServiceEvents>(e => e.HFAGCallStatusChanged(7, BT_MEDIA_HFP_CALL_STATUS.BT_MEDIA_HFP_CALL_RINGING));
            service.Raise<IBTMediaServiceEvents>(e => e.HFAGPropertiesRequested(BT_MEDIA_HFP_AG_PROPERTIES.BT_MEDIA_HFP_NETWORK_OPERATOR));
            service.Raise<IBTMediaServiceEvents>(e => e.HFAGDTMFRequested("*8#"));
            service.Raise<IBTMediaServiceEvents>(e => e.MediaDeviceStateChanged(BT_MEDIA_DEVICE_TYPE.BT_MEDIA_DEVICE_TYPE_STEREO, BT_MEDIA_DEVICE_STATE.BT_MEDIA_DEVICE_STATE_PLUGGED));
            service.Raise<IBTMediaServiceEvents>(e => e.VDPConnectionStateChanged(new object[] { 9, 10 }, BT_MEDIA_PROFILE_CONNECTION_STATE.BT_MEDIA_PROFILE_DISCONNECTION_IN_PROGRESS, BT_MEDIA_PROFILE_CONNECTION_STATE.BT_MEDIA_PROFILE_CODEC_CONNECTION_IN_PROGRESS));
            service.Raise<IBTMediaServiceEvents>(e => e.AVDTProfileChanged(BT_MEDIA_PROFILE.BT_MEDIA_PROFILE_VDP));
            service.Raise<IBTMediaServiceEvents>(e => e.AVRCPPlayStatusRequest());
            service.Raise<IBTMediaServiceEvents>(e => e.AVRCPMediaNameRequest());

            // Assert.Equal compares the sequences element by element, so a missing, extra or
            // reordered line fails the test.
            Assert.Equal(new[]
            {
                "MediaServiceStateChanged BT_MEDIA_SERVICE_STATE_AVAILABLE",
                "A2DPConnectionStateChanged 1:2 BT_MEDIA_PROFILE_ROLE_SRC BT_MEDIA_PROFILE_CONNECTED BT_MEDIA_PROFILE_CONNECTION_IN_PROGRESS",
                "MediaControl BT_MEDIA_NEXT_OP",
                "AGPConnectionStateChanged 3:4 BT_MEDIA_PROFILE_SOUND_CONNECTION_IN_PROGRESS BT_MEDIA_PROFILE_NO_CONNECTION",
                "HFAGConnectionStateChanged 5:6 BT_MEDIA_PROFILE_CONNECTED_WITH_SOUND BT_MEDIA_PROFILE_SOUND_DISCONNECTION_IN_PROGRESS",
                "HFAGCallStatusChanged 7 BT_MEDIA_HFP_CALL_RINGING",
                "HFAGPropertiesRequested BT_MEDIA_HFP_NETWORK_OPERATOR",
                "HFAGDTMFRequested *8#",
                "MediaDeviceStateChanged BT_MEDIA_DEVICE_TYPE_STEREO BT_MEDIA_DEVICE_STATE_PLUGGED",
                "VDPConnectionStateChanged 9:10 BT_MEDIA_PROFILE_DISCONNECTION_IN_PROGRESS BT_MEDIA_PROFILE_CODEC_CONNECTION_IN_PROGRESS",
                "AVDTProfileChanged BT_MEDIA_PROFILE_VDP",
                "AVRCPPlayStatusRequest",
                "AVRCPMediaNameRequest",
            }, log);
        }

        [Fact]
        public void MediaService2Events_VDPConnectionStateChangedGetsItsValues()
        {
            var service = new ServiceEventSource(typeof(CBTMediaServiceClass));
            // The same coclass also provides IBTMediaService2Events; its provider is separate from
            // the one bound in the test above.
            var events = service.Bind<IBTMediaService2Events_Event>();
            var log = new List<string>();
            events.VDPConnectionStateChanged += (address, role, state, old) => log.Add($"VDPConnectionStateChanged {Address(address)} {role} {state} {old}");

            // Traced: { 11, 12 } becomes "11:12", followed by SNK, CONNECTED and NO_CONNECTION in
            // argument order.
            service.Raise<IBTMediaService2Events>(e => e.VDPConnectionStateChanged(new object[] { 11, 12 }, BT_MEDIA_PROFILE_ROLE.BT_MEDIA_PROFILE_ROLE_SNK, BT_MEDIA_PROFILE_CONNECTION_STATE.BT_MEDIA_PROFILE_CONNECTED, BT_MEDIA_PROFILE_CONNECTION_STATE.BT_MEDIA_PROFILE_NO_CONNECTION));

            Assert.Equal(new[] { "VDPConnectionStateChanged 11:12 BT_MEDIA_PROFILE_ROLE_SNK BT_MEDIA_PROFILE_CONNECTED BT_MEDIA_PROFILE_NO_CONNECTION" }, log);
        }

        [Fact]
        public void AudioGatewayEvents_EachHandlerGetsItsOwnEventsValues()
        {
            var service = new ServiceEventSource(typeof(CBTMediaServiceClass));
            // The audio gateway events are bound on a source built from the media service class,
            // like the two tests above.
            var events = service.Bind<IBTMS2AudioGatewayEvents_Event>();
            var log = new List<string>();
            events.CallAccepted += callId => log.Add($"CallAccepted {callId}");
            events.CallTerminated += callId => log.Add($"CallTerminated {callId}");
            events.CallInitiated += number => log.Add($"CallInitiated {number}");

            // Raised in a different order from the subscriptions, so the log follows the order of
            // the raises, not the order of the handlers.
            service.Raise<IBTMS2AudioGatewayEvents>(e => e.CallInitiated("+15550100"));
            service.Raise<IBTMS2AudioGatewayEvents>(e => e.CallAccepted(21));
            service.Raise<IBTMS2AudioGatewayEvents>(e => e.CallTerminated(22));

            Assert.Equal(new[] { "CallInitiated +15550100", "CallAccepted 21", "CallTerminated 22" }, log);
        }

        [Fact]
        public void RemoteControlVSEvents_RCVSCommandCompleteGetsItsValues()
        {
            var service = new ServiceEventSource(typeof(CBTMediaServiceClass));
            var events = service.Bind<IBTRemoteControlVSEvents_Event>();
            var log = new List<string>();
            // The output array is joined with Address too, so { "track", 31 } is logged as
            // "track:31".
            events.RCVSCommandComplete += (command, output) => log.Add($"RCVSCommandComplete {command} {Address(output)}");

            service.Raise<IBTRemoteControlVSEvents>(e => e.RCVSCommandComplete(BT_MEDIA_VS_COMMAND.BT_MEDIA_VS_COMMAND_PLAY_ITEM, new object[] { "track", 31 }));

            Assert.Equal(new[] { "RCVSCommandComplete BT_MEDIA_VS_COMMAND_PLAY_ITEM track:31" }, log);
        }

        [Fact]
        public void RemoteControlEvents_RemoteControlIndicationGetsItsValue()
        {
            // Built from the plugin's class, whose listed source interfaces supply the connection
            // point that Raise and the provider look up.
            var plugin = new ServiceEventSource(typeof(CBTGenericPluginClass));
            var events = plugin.Bind<IBTRemoteControlEvents_Event>();
            var log = new List<string>();
            events.RemoteControlIndication += code => log.Add($"RemoteControlIndication {code}");

            plugin.Raise<IBTRemoteControlEvents>(e => e.RemoteControlIndication(BT_MEDIA_CONTROL_CODE.BT_MEDIA_PAUSE_OP));

            Assert.Equal(new[] { "RemoteControlIndication BT_MEDIA_PAUSE_OP" }, log);
        }
    }
}
