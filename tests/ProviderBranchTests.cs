/*
 * Runs the same theory bodies over seven provider cases, each naming one event of one _Event
 * interface. Each ProviderCase hides the typed delegate and the typed interfaces behind untyped
 * delegates, so a single test can attach, detach, raise and inspect advised sinks for any
 * provider. Start creates a ServiceEventSource for the case's class and binds the provider. Each
 * theory then checks one rule: handlers sharing a sink list, removal of unknown handlers, other
 * events being ignored, last-handler removal, Dispose, or a source without the connection point.
 */
using System.Runtime.InteropServices;
using Stubs;
using Xunit;
using Audio = BTMAudioSrv;
using DevMon = BTMDevMonSrv;

namespace BTMInterop.Tests
{
    /// <summary>
    /// The branches every event provider rests on, run over one event of each of the seven
    /// providers, since each is its own piece of code.
    /// </summary>
    public class ProviderBranchTests
    {
        /// <summary>One event of one provider, reached through its _Event interface.</summary>
        public sealed class ProviderCase
        {
            public Type Coclass;
            /// <summary>
            /// A class whose source does not offer this event interface, used only to expect a
            /// COMException on subscribing.
            /// </summary>
            public Type Lacking;
            public Func<ServiceEventSource, object> Bind;
            /// <summary>
            /// Wraps a parameterless callback into the event's own delegate type, ignoring the
            /// event's arguments, so tests can count or log calls uniformly.
            /// </summary>
            public Func<Action, Delegate> Handler;
            /// <summary>
            /// Add and Remove take the provider as object and cast it to the _Event interface
            /// inside Case.
            /// </summary>
            public Action<object, Delegate> Add;
            public Action<object, Delegate> Remove;
            public Action<ServiceEventSource> Raise;
            /// <summary>
            /// Raises a different event of the same source interface. It is null for cases that
            /// give none, which keeps those cases out of ProvidersWithOtherEvents.
            /// </summary>
            public Action<ServiceEventSource> RaiseOther;
            /// <summary>
            /// Lists the sinks the source currently has advised. The first theory reads index 1 as
            /// the sink of the second handler added.
            /// </summary>
            public Func<ServiceEventSource, IReadOnlyList<object>> Advised;
        }

        /// <summary>
        /// TEvent is the provider-side _Event interface and TSource the source interface the events
        /// are raised through. The typed lambdas given here are closed over once, so the table
        /// entries stay type-checked.
        /// </summary>
        private static ProviderCase Case<TEvent, TSource>(Type coclass, Type lacking, Func<Action, Delegate> handler, Action<TEvent, Delegate> add, Action<TEvent, Delegate> remove, Action<TSource> raise, Action<TSource> raiseOther = null) where TEvent : class
        {
            return new ProviderCase
            {
                Coclass = coclass,
                Lacking = lacking,
                Bind = source => source.Bind<TEvent>(),
                Handler = handler,
                Add = (provider, h) => add((TEvent)provider, h),
                Remove = (provider, h) => remove((TEvent)provider, h),
                Raise = source => source.Raise(raise),
                RaiseOther = raiseOther == null ? null : source => source.Raise(raiseOther),
                Advised = source => source.Advised<TSource>(),
            };
        }

        /// <summary>
        /// The keys become theory case names. Four audio providers use CBTMediaServiceClass with
        /// CBTGenericPluginClass as the lacking class, RemoteControlEvents reverses that pair, and
        /// the two device-monitor providers swap their classes.
        /// </summary>
        private static readonly Dictionary<string, ProviderCase> Cases = new Dictionary<string, ProviderCase>
        {
            ["MediaServiceEvents"] = Case<Audio.IBTMediaServiceEvents_Event, Audio.IBTMediaServiceEvents>(
                typeof(Audio.CBTMediaServiceClass), typeof(Audio.CBTGenericPluginClass),
                hit => (Audio.IBTMediaServiceEvents_MediaControlEventHandler)(code => hit()),
                (e, h) => e.MediaControl += (Audio.IBTMediaServiceEvents_MediaControlEventHandler)h,
                (e, h) => e.MediaControl -= (Audio.IBTMediaServiceEvents_MediaControlEventHandler)h,
                s => s.MediaControl(Audio.BT_MEDIA_CONTROL_CODE.BT_MEDIA_PLAY_OP),
                s => s.AVRCPMediaNameRequest()),
            ["MediaService2Events"] = Case<Audio.IBTMediaService2Events_Event, Audio.IBTMediaService2Events>(
                typeof(Audio.CBTMediaServiceClass), typeof(Audio.CBTGenericPluginClass),
                hit => (Audio.IBTMediaService2Events_VDPConnectionStateChangedEventHandler)((a, r, c, o) => hit()),
                (e, h) => e.VDPConnectionStateChanged += (Audio.IBTMediaService2Events_VDPConnectionStateChangedEventHandler)h,
                (e, h) => e.VDPConnectionStateChanged -= (Audio.IBTMediaService2Events_VDPConnectionStateChangedEventHandler)h,
                s => s.VDPConnectionStateChanged(new object[] { 1 }, Audio.BT_MEDIA_PROFILE_ROLE.BT_MEDIA_PROFILE_ROLE_SRC, Audio.BT_MEDIA_PROFILE_CONNECTION_STATE.BT_MEDIA_PROFILE_CONNECTED, Audio.BT_MEDIA_PROFILE_CONNECTION_STATE.BT_MEDIA_PROFILE_NO_CONNECTION)),
            ["AudioGatewayEvents"] = Case<Audio.IBTMS2AudioGatewayEvents_Event, Audio.IBTMS2AudioGatewayEvents>(
                typeof(Audio.CBTMediaServiceClass), typeof(Audio.CBTGenericPluginClass),
                hit => (Audio.IBTMS2AudioGatewayEvents_CallAcceptedEventHandler)(id => hit()),
                (e, h) => e.CallAccepted += (Audio.IBTMS2AudioGatewayEvents_CallAcceptedEventHandler)h,
                (e, h) => e.CallAccepted -= (Audio.IBTMS2AudioGatewayEvents_CallAcceptedEventHandler)h,
                s => s.CallAccepted(1),
                s => s.CallTerminated(1)),
            ["RemoteControlVSEvents"] = Case<Audio.IBTRemoteControlVSEvents_Event, Audio.IBTRemoteControlVSEvents>(
                typeof(Audio.CBTMediaServiceClass), typeof(Audio.CBTGenericPluginClass),
                hit => (Audio.IBTRemoteControlVSEvents_RCVSCommandCompleteEventHandler)((c, o) => hit()),
                (e, h) => e.RCVSCommandComplete += (Audio.IBTRemoteControlVSEvents_RCVSCommandCompleteEventHandler)h,
                (e, h) => e.RCVSCommandComplete -= (Audio.IBTRemoteControlVSEvents_RCVSCommandCompleteEventHandler)h,
                s => s.RCVSCommandComplete(Audio.BT_MEDIA_VS_COMMAND.BT_MEDIA_VS_COMMAND_GET_CAPABILITIES, new object[0])),
            ["RemoteControlEvents"] = Case<Audio.IBTRemoteControlEvents_Event, Audio.IBTRemoteControlEvents>(
                typeof(Audio.CBTGenericPluginClass), typeof(Audio.CBTMediaServiceClass),
                hit => (Audio.IBTRemoteControlEvents_RemoteControlIndicationEventHandler)(code => hit()),
                (e, h) => e.RemoteControlIndication += (Audio.IBTRemoteControlEvents_RemoteControlIndicationEventHandler)h,
                (e, h) => e.RemoteControlIndication -= (Audio.IBTRemoteControlEvents_RemoteControlIndicationEventHandler)h,
                s => s.RemoteControlIndication(Audio.BT_MEDIA_CONTROL_CODE.BT_MEDIA_STOP_OP)),
            ["LocalRadioEvents"] = Case<DevMon.IBTLocalRadioEvents_Event, DevMon.IBTLocalRadioEvents>(
                typeof(DevMon.CBTLocalRadioClass), typeof(DevMon.CBTBatteryStatusClass),
                hit => (DevMon.IBTLocalRadioEvents_HSStateChangedEventHandler)((n, p, a) => hit()),
                (e, h) => e.HSStateChanged += (DevMon.IBTLocalRadioEvents_HSStateChangedEventHandler)h,
                (e, h) => e.HSStateChanged -= (DevMon.IBTLocalRadioEvents_HSStateChangedEventHandler)h,
                s => s.HSStateChanged("headset", DevMon.BT_LR_PROFILE_CLASS.BT_LR_CONN_MONO_AUDIO_HSP, 0),
                s => s.BluetoothFoldersChanged()),
            ["BatteryStatusEvents"] = Case<DevMon.IBTBatteryStatusEvents_Event, DevMon.IBTBatteryStatusEvents>(
                typeof(DevMon.CBTBatteryStatusClass), typeof(DevMon.CBTLocalRadioClass),
                hit => (DevMon.IBTBatteryStatusEvents_BatteryStatusDeviceChangedEventHandler)(() => hit()),
                (e, h) => e.BatteryStatusDeviceChanged += (DevMon.IBTBatteryStatusEvents_BatteryStatusDeviceChangedEventHandler)h,
                (e, h) => e.BatteryStatusDeviceChanged -= (DevMon.IBTBatteryStatusEvents_BatteryStatusDeviceChangedEventHandler)h,
                s => s.BatteryStatusDeviceChanged()),
        };

        public static TheoryData<string> AllProviders => new TheoryData<string>(Cases.Keys);

        /// <summary>
        /// Only MediaServiceEvents, AudioGatewayEvents and LocalRadioEvents supply a second event,
        /// so this yields three of the seven names.
        /// </summary>
        public static TheoryData<string> ProvidersWithOtherEvents => new TheoryData<string>(Cases.Where(c => c.Value.RaiseOther != null).Select(c => c.Key));

        /// <summary>
        /// Each call builds a fresh source and provider, so no sink state carries over between
        /// theory runs.
        /// </summary>
        private static ProviderCase Start(string name, out ServiceEventSource source, out object provider)
        {
            ProviderCase c = Cases[name];
            source = new ServiceEventSource(c.Coclass);
            provider = c.Bind(source);
            return c;
        }

        [Theory]
        [MemberData(nameof(AllProviders))]
        public void TwoHandlersBothHear_AndRemovingOneUnadvisesExactlyItsSink(string name)
        {
            ProviderCase c = Start(name, out ServiceEventSource source, out object provider);
            var heard = new List<string>();
            Delegate first = c.Handler(() => heard.Add("first"));
            c.Add(provider, first);
            c.Add(provider, c.Handler(() => heard.Add("second")));
            c.Raise(source);
            Assert.Equal(new[] { "first", "second" }, heard);

            // The sink list is captured before removal so the comparison can show which sink was
            // unadvised.
            IReadOnlyList<object> sinks = c.Advised(source);
            c.Remove(provider, first);
            // Only the second handler's sink remaining proves that removing the first handler
            // unadvised its own sink, not the last one added or all of them.
            Assert.Equal(new[] { sinks[1] }, c.Advised(source));
            heard.Clear();
            c.Raise(source);
            Assert.Equal(new[] { "second" }, heard);
        }

        [Theory]
        [MemberData(nameof(AllProviders))]
        public void RemovingAHandlerNeverAdded_ChangesNothing(string name)
        {
            ProviderCase c = Start(name, out ServiceEventSource source, out object provider);
            var heard = new List<string>();
            Delegate never = c.Handler(() => heard.Add("never added"));
            // Removing a never-added handler is tried on an empty provider and again with one sink
            // advised. Neither attempt may throw, unadvise or silence the added handler.
            c.Remove(provider, never);
            c.Add(provider, c.Handler(() => heard.Add("added")));
            IReadOnlyList<object> sinks = c.Advised(source);

            c.Remove(provider, never);

            Assert.Equal(sinks, c.Advised(source));
            c.Raise(source);
            Assert.Equal(new[] { "added" }, heard);
        }

        [Theory]
        [MemberData(nameof(ProvidersWithOtherEvents))]
        public void ASinkAddedForOneEvent_IgnoresTheSourcesOtherEvents(string name)
        {
            ProviderCase c = Start(name, out ServiceEventSource source, out object provider);
            int calls = 0;
            c.Add(provider, c.Handler(() => calls++));

            // This raises a different method of the same source interface, which the handler's
            // sink must not forward.
            c.RaiseOther(source);

            Assert.Equal(0, calls);
        }

        [Theory]
        [MemberData(nameof(AllProviders))]
        public void RemovingTheLastHandler_UnadvisesIt_ThenReachesReleaseComObject(string name)
        {
            ProviderCase c = Start(name, out ServiceEventSource source, out object provider);
            Delegate only = c.Handler(() => { });
            c.Add(provider, only);

            // ReleaseComObject is the runtime's COM, which Linux lacks.
            Assert.Throws<PlatformNotSupportedException>(() => c.Remove(provider, only));
            // Although Remove throws, the sink list is already empty, so the unadvise step must
            // run before the release call that fails.
            Assert.Empty(c.Advised(source));
        }

        [Theory]
        [MemberData(nameof(AllProviders))]
        public void Dispose_UnadvisesEverySinkStillAdvised_AndThrowsNothing(string name)
        {
            ProviderCase c = Start(name, out ServiceEventSource source, out object provider);
            int calls = 0;
            c.Add(provider, c.Handler(() => calls++));
            c.Add(provider, c.Handler(() => calls++));

            ((IDisposable)provider).Dispose();

            // After Dispose, no sink remains and a raise reaches neither handler. Dispose must
            // also complete without throwing, unlike the last-handler Remove above.
            Assert.Empty(c.Advised(source));
            c.Raise(source);
            Assert.Equal(0, calls);
        }

        [Theory]
        [MemberData(nameof(AllProviders))]
        public void SubscribingOnASourceWithoutThatConnectionPoint_ThrowsCOMException(string name)
        {
            ProviderCase c = Cases[name];
            // Binding against the lacking class succeeds. The missing connection point surfaces
            // only when the first handler is added.
            object provider = c.Bind(new ServiceEventSource(c.Lacking));

            Assert.Throws<COMException>(() => c.Add(provider, c.Handler(() => { })));
        }
    }
}
