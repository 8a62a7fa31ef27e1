/*
 * Lets .NET handlers for three call events (accepted, terminated, initiated) attach to an
 * audio-gateway COM object through a COM connection point. It also declares the enumerations and
 * COM class imports used to talk to Bluetooth media components. The provider receives the
 * connection-point container in its constructor and looks up the connection point only when the
 * first handler is added. It advises one new sink helper per handler and keeps the helpers, with
 * their cookies, in one list shared by all three events. Removing the last helper of any event
 * releases the connection point, so a later add looks it up again; every add and remove locks on
 * the provider itself.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace BTMAudioSrv
{
	internal sealed class IBTMS2AudioGatewayEvents_EventProvider : IBTMS2AudioGatewayEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor and never cleared here; Init queries it every time the
		/// connection point has to be found again.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per attached handler across all three events; it is null until the
		/// first add and again after the last helper is removed, and the remove paths use that null
		/// as "nothing attached".
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null before the first add and after the last remove; each add accessor checks it to
		/// decide whether Init must run.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint pCP = null;
			Guid g = new Guid(new byte[] { 0xde, 0xd8, 0x5b, 0x7a, 0x23, 0x6c, 0x54, 0x4d, 0x8a, 0xec, 0xa9, 0x89, 0x9d, 0x79, 0x6, 0x84 } /* {7A5BD8DE-6C23-4D54-8AEC-A9899D790684} */);
			
			// The byte array is the interface ID passed to FindConnectionPoint; if the call fails,
			// its COM error surfaces as an exception before either field is set, so
			// m_ConnectionPoint stays null and the next add retries.
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
			m_ConnectionPoint = pCP;
			// Init only runs while m_ConnectionPoint is null, which here happens only before the
			// first add or after the last remove has also nulled the list, so replacing the list
			// drops no helpers.
			m_aEventSinkHelpers = new ArrayList();
		}

		public event IBTMS2AudioGatewayEvents_CallAcceptedEventHandler CallAccepted
		{
			add
			{
				// Locking on the provider serializes every add and remove of all three events, so
				// the null check, Init and the list update cannot interleave.
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						// Do this outside constructor in case object is never used.
						Init();
					}

					// Each handler gets its own sink object and its own Advise, so two handlers on
					// this event produce two registrations with distinct cookies rather than one
					// multicast delegate.
					IBTMS2AudioGatewayEvents_SinkHelper helper = new IBTMS2AudioGatewayEvents_SinkHelper();
					int cookie = 0;
					// If Advise throws, the helper never reaches the list, so nothing needs
					// undoing; the connection point found by Init stays cached.
					m_ConnectionPoint.Advise(helper, out cookie);
					// The cookie is kept on the helper because Unadvise needs it when this handler
					// is removed.
					helper.m_dwCookie = cookie;
					helper.m_CallAcceptedDelegate = value;

					m_aEventSinkHelpers.Add(helper);
				}
			}
			remove
			{
				lock (this)
				{
					// A null list means no handler was ever added or the last one was removed, so
					// removing is then a no-op.
					if (m_aEventSinkHelpers != null)
					{
						int index = 0;
						// count is read before RemoveAt, so count == 1 below means the removed
						// helper was the only one in the list, counting helpers of all three
						// events.
						int count = m_aEventSinkHelpers.Count;
						while (index < count)
						{
							IBTMS2AudioGatewayEvents_SinkHelper helper = (IBTMS2AudioGatewayEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Only the first helper whose CallAccepted delegate equals value is
							// removed; a handler added twice needs two removes, and an unknown
							// handler leaves everything unchanged.
							if (helper.m_CallAcceptedDelegate != null && helper.m_CallAcceptedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								// Unadvise runs after RemoveAt, so if it throws, the helper is
								// already out of the list.
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								// Example: with one CallAccepted and one CallTerminated handler,
								// removing CallAccepted sees count 2 and keeps the connection
								// point; removing CallTerminated then sees count 1 and releases
								// it.
								if (count == 1)
								{
									// Releasing and nulling both fields returns the provider to
									// its state before the first add, so the next add runs Init
									// again.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same pattern as CallAccepted, but the handler goes into the helper's CallTerminated slot
		/// and removal matches only that slot.
		/// </summary>
		public event IBTMS2AudioGatewayEvents_CallTerminatedEventHandler CallTerminated
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						// Do this outside constructor in case object is never used.
						Init();
					}

					IBTMS2AudioGatewayEvents_SinkHelper helper = new IBTMS2AudioGatewayEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(helper, out cookie);
					helper.m_dwCookie = cookie;
					helper.m_CallTerminatedDelegate = value;

					m_aEventSinkHelpers.Add(helper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int index = 0;
						int count = m_aEventSinkHelpers.Count;
						while (index < count)
						{
							IBTMS2AudioGatewayEvents_SinkHelper helper = (IBTMS2AudioGatewayEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Helpers made for the other events leave this slot null, so the null
							// check skips them.
							if (helper.m_CallTerminatedDelegate != null && helper.m_CallTerminatedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same pattern again, using the helper's CallInitiated slot.
		/// </summary>
		public event IBTMS2AudioGatewayEvents_CallInitiatedEventHandler CallInitiated
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						// Do this outside constructor in case object is never used.
						Init();
					}

					IBTMS2AudioGatewayEvents_SinkHelper helper = new IBTMS2AudioGatewayEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(helper, out cookie);
					helper.m_dwCookie = cookie;
					helper.m_CallInitiatedDelegate = value;

					m_aEventSinkHelpers.Add(helper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int index = 0;
						int count = m_aEventSinkHelpers.Count;
						while (index < count)
						{
							IBTMS2AudioGatewayEvents_SinkHelper helper = (IBTMS2AudioGatewayEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (helper.m_CallInitiatedDelegate != null && helper.m_CallInitiatedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
					}
				}
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if obj does not expose IConnectionPointContainer;
		/// no COM call is made until a handler is added.
		/// </summary>
		public IBTMS2AudioGatewayEvents_EventProvider(Object obj)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)obj;
		}

		/// <summary>
		/// Unadvises every sink still advised, as the other providers' Dispose does.
		/// </summary>
		public void Dispose()
		{
			// The fields go by ref so the teardown routine can change the provider's own fields;
			// the lambda casts each ArrayList element back to the helper type to read its cookie.
			EventProviderTeardown.Run(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, helper => ((IBTMS2AudioGatewayEvents_SinkHelper)helper).m_dwCookie);
			GC.SuppressFinalize(this);
		}

	}

    /// <summary>
    /// BT_MEDIA_COMMAND
    /// </summary>
    public enum BT_MEDIA_COMMAND
    {
        /// <summary>
        /// Later members count up from 0x41, so VOLUME_DOWN is 0x42 and BACKWARD is 0x4C.
        /// </summary>
        BT_MEDIA_COMMAND_VOLUME_UP = 0x41,
        BT_MEDIA_COMMAND_VOLUME_DOWN,
        BT_MEDIA_COMMAND_MUTE,
        BT_MEDIA_COMMAND_PLAY,
        BT_MEDIA_COMMAND_STOP,
        BT_MEDIA_COMMAND_PAUSE,
        BT_MEDIA_COMMAND_RECORD,
        BT_MEDIA_COMMAND_REWIND,
        BT_MEDIA_COMMAND_FASTFWD,
        BT_MEDIA_COMMAND_EJECT,
        BT_MEDIA_COMMAND_FORWARD,
        BT_MEDIA_COMMAND_BACKWARD
    }

    /// <summary>
    /// BT_MEDIA_COMMAND_MODE
    /// </summary>
    public enum BT_MEDIA_COMMAND_MODE
    {
        BT_MEDIA_COMMAND_MODE_AUTO = 0,
        BT_MEDIA_COMMAND_MODE_PRESS,
        BT_MEDIA_COMMAND_MODE_RELEASE
    }

    /// <summary>
    /// BT_MEDIA_CONTENT_PROTECTION
    /// </summary>
    public enum BT_MEDIA_CONTENT_PROTECTION
    {
        BT_MEDIA_CONTENT_PROTECTION_NONE = 0,
        BT_MEDIA_CONTENT_PROTECTION_DTCP,
        BT_MEDIA_CONTENT_PROTECTION_SCMS_T
    }

    /// <summary>
    /// BT_MEDIA_CONTENT_PROTECTION_TYPE
    /// </summary>
    public enum BT_MEDIA_CONTENT_PROTECTION_TYPE
    {
        /// <summary>
        /// Same three names and values (0, 1, 2) as BT_MEDIA_CONTENT_PROTECTION.
        /// </summary>
        BT_MEDIA_CONTENT_PROTECTION_NONE = 0,
		BT_MEDIA_CONTENT_PROTECTION_DTCP,
		BT_MEDIA_CONTENT_PROTECTION_SCMS_T
    }

    /// <summary>
    /// BT_MEDIA_CONTROL_CODE
    /// </summary>
    public enum BT_MEDIA_CONTROL_CODE
    {
        /// <summary>
        /// The first six values match BT_MEDIA_COMMAND (0x41 to 0x46), while NEXT at 0x4B and PREV
        /// at 0x4C share their values with BT_MEDIA_COMMAND_FORWARD and BACKWARD.
        /// </summary>
        BT_MEDIA_VOLUP_OP = 0x41,
        BT_MEDIA_VOLDOWN_OP,
        BT_MEDIA_MUTE_OP,
        BT_MEDIA_PLAY_OP,
        BT_MEDIA_STOP_OP,
        BT_MEDIA_PAUSE_OP,
        BT_MEDIA_NEXT_OP   = 0x4B,
        BT_MEDIA_PREV_OP
    }

    /// <summary>
    /// BT_MEDIA_DEVICE_STATE
    /// </summary>
    public enum BT_MEDIA_DEVICE_STATE
    {
        BT_MEDIA_DEVICE_STATE_UNPLUGGED = 0,
        BT_MEDIA_DEVICE_STATE_PLUGGED = 1,
    }

    /// <summary>
    /// BT_MEDIA_DEVICE_TYPE
    /// </summary>
    public enum BT_MEDIA_DEVICE_TYPE
    {
        BT_MEDIA_DEVICE_TYPE_MONO = 0,
        BT_MEDIA_DEVICE_TYPE_STEREO = 1,
        BT_MEDIA_DEVICE_TYPE_NONE = 2
    }

    /// <summary>
    /// BT_MEDIA_HFP_AG_PROPERTIES
    /// </summary>
    public enum BT_MEDIA_HFP_AG_PROPERTIES
    {
        BT_MEDIA_HFP_INDICATORS = 0,
        BT_MEDIA_HFP_INDICATORS_VALUES = 1,
        BT_MEDIA_HFP_NETWORK_OPERATOR = 2,
        BT_MEDIA_HFP_SUBSCRIBER_NUMBER = 3
    }
    
    /// <summary>
    /// BT_MEDIA_HFP_CALL_CONTROL_OPERATION
    /// </summary>
    public enum BT_MEDIA_HFP_CALL_CONTROL_OPERATION
    {
        BT_MEDIA_HFP_START_INCOMING_CALL = 0,
        BT_MEDIA_HFP_START_OUTGOING_CALL,
        BT_MEDIA_HFP_SETUP_OUTGOING_CALL,
        BT_MEDIA_HFP_ACCEPT_CALL,
        BT_MEDIA_HFP_REJECT_CALL,
        BT_MEDIA_HFP_TERMINATE_CALL,
        BT_MEDIA_HFP_TRANSFER_CALL_TO_AG,
        BT_MEDIA_HFP_TRANSFER_CALL_TO_HF,
        BT_MEDIA_HFP_HOLD_CALL,
        BT_MEDIA_HFP_UNHOLD_CALL
    }

    /// <summary>
    /// BT_MEDIA_HFP_CALL_STATUS
    /// </summary>
    public enum BT_MEDIA_HFP_CALL_STATUS
    {
		BT_MEDIA_HFP_NO_CALL = 0,
		BT_MEDIA_HFP_CALL_WAITING,
		BT_MEDIA_HFP_CALL_SETUP_IN_PROGRESS,
		BT_MEDIA_HFP_CALL_RINGING,
		BT_MEDIA_HFP_CALL_ACTIVE_ON_HF,
		BT_MEDIA_HFP_CALL_ACTIVE_ON_AG,
		BT_MEDIA_HFP_CALL_HELD					
    }

    /// <summary>
    /// BT_MEDIA_HFP_INDICATOR_CODE
    /// </summary>
    public enum BT_MEDIA_HFP_INDICATOR_CODE
    {
        // 3 mandatory indicators
        BT_MEDIA_HFP_SERVICE = 0,
        BT_MEDIA_HFP_CALL,
        BT_MEDIA_HFP_CALLSETUP,
        
        // 4 optional indicators
        BT_MEDIA_HFP_CALLHELD,
		BT_MEDIA_HFP_SIGNAL,
		BT_MEDIA_HFP_ROAM,
		BT_MEDIA_HFP_BATTCHG,
		
		/// <summary>
		/// Numbered after the seven indicators (0 to 6), so its value is 7, the indicator count.
		/// </summary>
		BT_MEDIA_NUMBER_OF_INDICATORS
    }
    
    /// <summary>
    /// BT_MEDIA_PLAYER_EVENT
    /// </summary>
    public enum BT_MEDIA_PLAYER_EVENT
    {
        BT_MEDIA_PLAYER_EVENT_STATUS_CHANGE = 1,
		BT_MEDIA_PLAYER_EVENT_TRACK_CHANGE = 2,
    }

    /// <summary>
    /// BT_MEDIA_PLAYER_TYPE
    /// </summary>
    public enum BT_MEDIA_PLAYER_TYPE
    {
        BT_MEDIA_PLAYER_GENERIC = 0,
		BT_MEDIA_PLAYER_WMP     = 1,
		/// <summary>
		/// UNKNOWN is 0xFF, apart from the numbered player types.
		/// </summary>
		BT_MEDIA_PLAYER_UNKNOWN = 0xFF
    }
    
    /// <summary>
    /// BT_MEDIA_PLAY_STATUS
    /// </summary>
    public enum BT_MEDIA_PLAY_STATUS
    {
        BT_MEDIA_PLAY_STATUS_STOPPED = 0,
		BT_MEDIA_PLAY_STATUS_PLAYING = 1,
		BT_MEDIA_PLAY_STATUS_PAUSED  = 2,
		BT_MEDIA_PLAY_STATUS_FWD_SEEK = 3,
		BT_MEDIA_PLAY_STATUS_REV_SEEK = 4,
		/// <summary>
		/// ERROR is 0xFF, leaving a gap after REV_SEEK at 4.
		/// </summary>
		BT_MEDIA_PLAY_STATUS_ERROR   = 0xFF
    }
    
    /// <summary>
    /// BT_MEDIA_PROFILE
    /// </summary>
    public enum BT_MEDIA_PROFILE
    {
        BT_MEDIA_PROFILE_NO = 0, //	None
    	BT_MEDIA_PROFILE_A2DP = 1,
    	BT_MEDIA_PROFILE_HSP = 2,
    	BT_MEDIA_PROFILE_HFP = 3,
    	BT_MEDIA_PROFILE_VDP = 4,
        BT_MEDIA_PROFILE_AVRCP = 5
    }

    /// <summary>
    /// BT_MEDIA_PROFILE_CONNECTION_STATE
    /// </summary>
    public enum BT_MEDIA_PROFILE_CONNECTION_STATE
    {
		BT_MEDIA_PROFILE_NO_CONNECTION = 0,
		BT_MEDIA_PROFILE_CONNECTION_IN_PROGRESS,
		BT_MEDIA_PROFILE_CONNECTED,
		BT_MEDIA_PROFILE_CODEC_CONNECTION_IN_PROGRESS, // Used in A2DP
		BT_MEDIA_PROFILE_SOUND_CONNECTION_IN_PROGRESS, // Used in HSP and HFP
		BT_MEDIA_PROFILE_CONNECTED_WITH_SOUND,
		BT_MEDIA_PROFILE_SOUND_DISCONNECTION_IN_PROGRESS,
		BT_MEDIA_PROFILE_DISCONNECTION_IN_PROGRESS
    }
    
    /// <summary>
    /// BT_MEDIA_PROFILE_ROLE
    /// </summary>
    public enum BT_MEDIA_PROFILE_ROLE
    {
        BT_MEDIA_PROFILE_ROLE_NO = 0,
		BT_MEDIA_PROFILE_ROLE_SNK = 1,
		BT_MEDIA_PROFILE_ROLE_SRC = 2,
		BT_MEDIA_PROFILE_ROLE_AG  = 3,
		BT_MEDIA_PROFILE_ROLE_HS  = 4,
		BT_MEDIA_PROFILE_ROLE_CT  = 5,
		BT_MEDIA_PROFILE_ROLE_TG  = 6
    }

    /// <summary>
    /// BT_MEDIA_SERVICE_STATE
    /// </summary>
    public enum BT_MEDIA_SERVICE_STATE
    {
        BT_MEDIA_SERVICE_STATE_NOT_AVAILABLE = 0,
        BT_MEDIA_SERVICE_STATE_AVAILABLE = 1,
    }

    /// <summary>
    /// BT_MEDIA_VS_COMMAND
    /// </summary>
    public enum BT_MEDIA_VS_COMMAND
    {
        /// <summary>
        /// FIRST (0) and LAST (11) bracket the commands, so the actual commands are the values 1 to
        /// 10 between them.
        /// </summary>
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
        BT_MEDIA_VS_COMMAND_LAST = 11
    }
    
	/// <summary>
	/// Imported COM class: the runtime creates the object by the GUID below, and the extern
	/// InternalCall members forward to it, while events arrive through the IBTRemoteControlEvents
	/// source interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IBTRemoteControlEvents))]
	[Guid("91872AE3-5A5C-434E-9CC0-C5B487D67034")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FAggregatable)]
	[ComImport()]
	public class CBTGenericPluginClass : IBTMediaPlayer, CBTGenericPlugin, IBTRemoteControlEvents_Event
	{
        /// <summary>
        /// DispId 5 is the dispatch ID used when Command is called late-bound.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        virtual public extern void Command([In] BT_MEDIA_CONTROL_CODE Command);
        virtual public extern event IBTRemoteControlEvents_RemoteControlIndicationEventHandler RemoteControlIndication;

	}

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("03DC9051-A76B-4ACC-90CE-2A8D66BB5A56")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FAggregatable)]
	[ComImport()]
	public class CBTMediaPlayerCtlClass : IBTMediaPlayerCtl, CBTMediaPlayerCtl
	{
        /// <summary>
        /// Register, unregister and notify all take the plugin as a COM interface pointer and carry
        /// dispatch IDs 1 to 3.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        virtual public extern void RegisterPlayer([In][MarshalAs(UnmanagedType.Interface)] CBTGenericPlugin pMediaPlayer);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        virtual public extern void UnregisterPlayer([In][MarshalAs(UnmanagedType.Interface)] CBTGenericPlugin pMediaPlayer);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        virtual public extern void NotifyPlayerEvent([In][MarshalAs(UnmanagedType.Interface)] CBTGenericPlugin pMediaPlayer, [In] BT_MEDIA_PLAYER_EVENT evt);
	}
}
