namespace BTMDevMonSrv
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IBTLocalRadioEvents_HSStateChangedEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.In()] BT_LR_PROFILE_CLASS eProfileClass, [System.Runtime.InteropServices.In()] int bAMPMode);

    /// <summary>
    /// Coclass interface: its Guid is that of the default interface, and CoClass names the class
    /// that creating it makes.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("43658EED-A3DC-4919-86C3-925B40218BBA")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CBTLocalRadioClass))]
    public interface CBTLocalRadio : IBTLocalRadio, IBTLocalRadioEvents_Event
    {
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6F82173E-7798-4690-A39F-EDF5EF0CF65A")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CBTBatteryStatusClass))]
    public interface CBTBatteryStatus : IBTBatteryStatus, IBTBatteryStatusEvents_Event
    {
    }

    /// <summary>
    /// ComEventInterface names the provider that the runtime creates when a program subscribes.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IBTLocalRadioEvents), typeof(IBTLocalRadioEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IBTLocalRadioEvents_Event
    {

        event IBTLocalRadioEvents_BluetoothStateChangedEventHandler BluetoothStateChanged;

        event IBTLocalRadioEvents_HSStateChangedEventHandler HSStateChanged;

        event IBTLocalRadioEvents_BluetoothDeviceChangedEventHandler BluetoothDeviceChanged;

        event IBTLocalRadioEvents_BluetoothFoldersChangedEventHandler BluetoothFoldersChanged;
    }

    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IBTBatteryStatusEvents), typeof(IBTBatteryStatusEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IBTBatteryStatusEvents_Event
    {

        event IBTBatteryStatusEvents_BatteryStatusDeviceChangedEventHandler BatteryStatusDeviceChanged;
    }

    /// <summary>
    /// The IBTBatteryStatusEvents_Event events, each calling the add_ or remove_ method beside it.
    /// </summary>
    internal sealed partial class IBTBatteryStatusEvents_EventProvider
    {

        event IBTBatteryStatusEvents_BatteryStatusDeviceChangedEventHandler IBTBatteryStatusEvents_Event.BatteryStatusDeviceChanged
        {
            add { this.add_BatteryStatusDeviceChanged(value); }
            remove { this.remove_BatteryStatusDeviceChanged(value); }
        }

        /// <summary>
        /// Called by Dispose; unadvises every sink still listed.
        /// </summary>
        private void Finalize()
        {
            EventProviderTeardown.Run(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, helper => ((IBTBatteryStatusEvents_SinkHelper)(helper)).m_dwCookie);
        }
    }

    /// <summary>
    /// The IBTLocalRadioEvents_Event events, each calling the add_ or remove_ method beside it.
    /// </summary>
    internal sealed partial class IBTLocalRadioEvents_EventProvider
    {

        event IBTLocalRadioEvents_BluetoothStateChangedEventHandler IBTLocalRadioEvents_Event.BluetoothStateChanged
        {
            add { this.add_BluetoothStateChanged(value); }
            remove { this.remove_BluetoothStateChanged(value); }
        }

        event IBTLocalRadioEvents_HSStateChangedEventHandler IBTLocalRadioEvents_Event.HSStateChanged
        {
            add { this.add_HSStateChanged(value); }
            remove { this.remove_HSStateChanged(value); }
        }

        event IBTLocalRadioEvents_BluetoothDeviceChangedEventHandler IBTLocalRadioEvents_Event.BluetoothDeviceChanged
        {
            add { this.add_BluetoothDeviceChanged(value); }
            remove { this.remove_BluetoothDeviceChanged(value); }
        }

        event IBTLocalRadioEvents_BluetoothFoldersChangedEventHandler IBTLocalRadioEvents_Event.BluetoothFoldersChanged
        {
            add { this.add_BluetoothFoldersChanged(value); }
            remove { this.remove_BluetoothFoldersChanged(value); }
        }

        /// <summary>
        /// Called by Dispose; unadvises every sink still listed.
        /// </summary>
        private void Finalize()
        {
            EventProviderTeardown.Run(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, helper => ((IBTLocalRadioEvents_SinkHelper)(helper)).m_dwCookie);
        }
    }

    /// <summary>
    /// The teardown that the event providers run from Dispose.
    /// </summary>
    internal static class EventProviderTeardown
    {

        /// <summary>
        /// Under the provider's lock: unadvises the cookie of every sink helper still listed,
        /// releases the connection point and clears both fields. It also runs on the finalizer
        /// thread, so no exception escapes.
        /// </summary>
        internal static void Run(object provider, ref System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint, ref System.Collections.ArrayList sinkHelpers, System.Converter<object, int> cookieOf)
        {
            lock (provider)
            {
                try
                {
                    if ((connectionPoint != null))
                    {
                        foreach (object helper in sinkHelpers)
                        {
                            connectionPoint.Unadvise(cookieOf(helper));
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(connectionPoint);
                        connectionPoint = null;
                        sinkHelpers = null;
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }
    }
}
