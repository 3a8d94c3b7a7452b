/*
 * Wraps a native online-services object behind managed methods: each instance method passes the
 * stored native handle, plus its own arguments unchanged, to one extern function that is resolved
 * inside the app binary. Results travel the other way when native code calls the static callback
 * methods. AsyncCallback relays those results to the m_asyncCallback event through the static
 * Instance, and drops the two voice-chat start/stop notifications. The handle lives in self:
 * InitSelf sets it and records who owns it, and Dispose runs CloseHandle once to destroy or forget
 * it. A handle must be attached before any wrapper runs, and the Register* methods add handlers to
 * the managed events.
 */
using System;
using System.Runtime.InteropServices;
using Ixtarex.Engine;
using MonoTouch;
using Newtonsoft.Json;

namespace JeevesFramework
{
	/// <summary>
	/// Implements ISystem (the lifecycle hooks OnCreate, OnUpdate and OnDestroy), IDisposable
	/// (releasing the native handle) and INativeReference (exposing the raw handle). The class is
	/// not sealed. InitSelf, the Disposing event and the two virtual hooks are protected or
	/// virtual, so a subclass can attach a native object, override the hooks and react to teardown.
	/// </summary>
	public class GCOnlineSystem : ISystem, IDisposable, INativeReference
	{
		/// <summary>
		/// "__Internal" makes the Mono/Xamarin iOS runtime resolve every DllImport below against
		/// symbols linked into the app executable itself, so each EntryPoint string must name a
		/// symbol in that binary. Every extern uses the Cdecl convention. Every extern also
		/// marshals bool as UnmanagedType.I1, a single byte like a C/C++ bool, where the default
		/// would be a four-byte BOOL.
		/// </summary>
		private const string c_libName = "__Internal";
		
		/// <summary>
		/// AsyncCallback raises this event with the raw callback number and the JSON text that
		/// native code sent. Handlers compare the int against CallbackType and parse the string
		/// themselves. RegisterAsyncCallback adds handlers here.
		/// </summary>
		public event Action<int, string>	m_asyncCallback;
		/// <summary>
		/// Handlers get a callback number, a native address and a byte count. Reading the bytes
		/// needs Marshal.Copy or unsafe code, for example Marshal.Copy(ptr, buf, 0, (int)size) into
		/// a byte[size] buffer. A size above int.MaxValue does not fit that cast.
		/// </summary>
		public event Action<int, IntPtr, uint> m_dataReceivedCallback;
		/// <summary>
		/// Carries only an int. No Register method in this class adds to it, so subscribers attach
		/// through the public event directly.
		/// </summary>
		public event Action<int>	m_videoCallback;
		/// <summary>
		/// Cloud counterpart of m_asyncCallback, filled by RegisterCloudAsyncCallback. Because it
		/// is a separate event, a handler subscribed here is not added to m_asyncCallback, and the
		/// reverse holds too.
		/// </summary>
		public event Action<int, string> 	m_asyncCloudCallback;
		/// <summary>
		/// Cloud counterpart of m_dataReceivedCallback; RegisterCloudAsyncCallback adds its second
		/// argument here.
		/// </summary>
		public event Action<int, IntPtr, uint> m_dataReceivedCloudCallback;
		/// <summary>
		/// Carries the same three values as LogFunc: error level, category and message.
		/// RegisterLogCallback adds handlers here.
		/// </summary>
		public event Action<int, string, string> m_logCallback;
		
		/// <summary>
		/// AsyncCallback is static, so it reads this field to find whose events to raise. While the
		/// field is null, every incoming async callback is discarded. Being a single static, it
		/// lets only one object at a time receive forwarded callbacks.
		/// </summary>
		private static GCOnlineSystem Instance;
		/// <summary>
		/// These static fields hold delegates of the native callback types. A delegate turned into
		/// a function pointer for native code stays callable only while some managed reference
		/// keeps it from being collected. Static fields live for the lifetime of the type, not of
		/// one object.
		/// </summary>
		private static CallbackFunc NativeRegisterAyncCallback;
		private static DataCallbackFunc NativeDataReceivedCallback;
		private static LogFunc NativeLogDelegate;
		private static CallbackFunc NativeCloudRegisterAyncCallback;
		private static DataCallbackFunc NativeCloudDataReceivedCallback;
		
		/// <summary>
		/// Native object handle, passed first to every extern except Construct, CanSendEmail and
		/// SendEmail. It starts as IntPtr.Zero and only InitSelf sets it. It is exposed through
		/// INativeReference.Self, and CloseHandle clears it only when autoDestroy is false.
		/// </summary>
		[Ixtarex.Templates.TemplateIgnore(true)]
		private IntPtr self;
		/// <summary>
		/// Ownership flag set by InitSelf. True means this object owns the native instance and
		/// CloseHandle destroys it. False means the handle is borrowed and is only forgotten. The
		/// field default, before InitSelf, is false.
		/// </summary>
		private bool autoDestroy;
		/// <summary>
		/// CloseHandle sets this once, after teardown. A later CloseHandle reads it and throws
		/// ObjectDisposedException. Only CloseHandle reads it.
		/// </summary>
		private bool disposed;
		
		/// <summary>
		/// Shape of the native async-result callback: a callback number and a string the runtime
		/// converts from a native C string when native code calls in. A delegate of this type given
		/// to an extern becomes a function pointer. The managed delegate must stay referenced for
		/// as long as native code may call it.
		/// </summary>
		public delegate void CallbackFunc(int i_type, string i_resultJson);
		/// <summary>
		/// Shape of the binary-result callback: a callback number, a pointer to native bytes, and
		/// their count as a uint.
		/// </summary>
		public delegate void DataCallbackFunc(int i_type, IntPtr i_data, uint i_size);
		/// <summary>
		/// Shape of native log delivery: a level, a category and a message, all passed to
		/// RegisterLogCallbackInternal's delegate.
		/// </summary>
		public delegate void LogFunc(int i_errorLevel, string i_category, string i_message);
		
		/// <summary>
		/// Gives names to the int that AsyncCallback receives and forwards as the first argument of
		/// m_asyncCallback.
		/// </summary>
		public enum CallbackType
		{
			/// <summary>
			/// Every member has an explicit number, so adding or reordering names leaves existing
			/// values unchanged. Handlers and AsyncCallback compare raw ints, so changing a number
			/// here changes which incoming value a name matches.
			/// </summary>
			Authenticated = 0,
			GameCenterDidFinished= 1,
			Matchmaking= 2,
			MatchmakingFailed= 3,
			MatchMakingCancelled= 4,
			BestHost= 5,
			QueryGroupActivity= 6,
			ProfileSaved = 7,
			ProfileSaveFailed = 8,
			ProfileLoaded = 9,
			ProfileLoadFailed = 10,
			ProfileConflict = 11,
			PlayerConnected= 12,
			PlayerDisconnected= 13,
			InviteInitialized = 14,
			InviteAccepted = 15,
			MatchStarted= 16,
			MatchDisconnected= 17,
			MatchCancelled= 18,
			ReconnectInviteInitialized= 19,
			ReconnectInviteAccepted= 20,
			ReconnectInviteeResponseAccepted= 21,
			ReconnectInviteeResponseNotAccepted= 22,
			ReconnectMatchStarted= 23,
			LeaderboardScores= 24,
			LeaderboardScoresFailed= 25,
			LeaderboardScoresReported= 26,
			LeaderboardScoresReportFailed= 27,
			LeaderboardScoresForPlayer = 28,
			LeaderboardScoresForPlayerFailed = 29,
			ScoresForPlayers = 30,
			ScoresForPlayersFailed = 31,
			PendingScoreChallenges= 32,
			PendingScoreChallengesFailed= 33,
  			SendAllPlayersDataReliable= 34,
  			SendAllPlayersDataUnreliable= 35,
  			AvatarLoaded= 36,
			VoiceChatChannelJoined = 37,
			ChatChannelPlayerConnecting = 38,
			ChatChannelPlayerConnected = 39,
			ChatChannelPlayerDisconnected = 40,
			ChatChannelPlayerSpeaking = 41,
			ChatChannelPlayerSilent = 42,
			/// <summary>
			/// AsyncCallback drops these two values, 43 and 44, before m_asyncCallback is raised.
			/// Renumbering either member changes which incoming ints get dropped.
			/// </summary>
			VoiceChatStarted= 43,
			VoiceChatStopped = 44,
			MicrophoneActiveSet = 45,
			VolumeSet = 46,
			CloudAuthenticated = 47,
			AlertNoGameCenter = 48,
			AlertLoginGameCenter = 49,
			AlertLoginICloud = 50,
			NetworkConnected = 51,
			NetworkDisconnected = 52,
			ProfileSlotIndex = 53,
			ProfileSlotIndexFailed = 54,
			ProfileLoadRawSlot1 = 55,
			ProfileLoadRawSlot2 = 56,
			ProfileLoadRawSlot3 = 57,
			ArcadeVideoStarted = 58,
			ArcadeVideoEnded = 59,
			ArcadeVideoSkipped = 60,
			CloudFileSaved = 61,
			CloudFileSaveFailed = 62,
			CloudFileLoaded = 63,
			CloudFileLoadFailed = 64,
			CloudFileConflict = 65,
			RecurringLeaderboardScore = 66,
			RecurringLeaderboardScoreFailed = 67,
			LeaderboardsLoaded = 68,
			EventDataLoaded = 69,
			EventDataLoadFailed = 70,
			CloudFileDeleted = 71,
			CloudFileDeleteFailed = 72,
			DailyLoginDataLoaded = 73,
			/// <summary>
			/// The highest value in use is 74. A new member needs an unused number; two members
			/// sharing one would both compare equal to the same incoming int.
			/// </summary>
			DailyLoginDataLoadFailed = 74,
		}
		
		/// <summary>
		/// Gives names to the int that arrives with DataCallbackFunc results, and is separate from
		/// CallbackType. The 0 here (DataFromPeerClients) and the 0 in CallbackType (Authenticated)
		/// are unrelated, so a handler must know which callback delivered the number before
		/// decoding it.
		/// </summary>
		public enum DataCallbackType
		{
			DataFromPeerClients = 0,
			ProfileData = 1,
			ProfileConflictData = 2,
			ProfileSaveIndexCallback = 3,
			CloudFileData = 4
		}
		
		//PInvoke methodes
		#region PInvoke
		
		// GCOnlineSystem_Destruct
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_Destruct", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_Destruct(IntPtr self);
		
		// GCOnlineSystem_Construct
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_Construct", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr GCOnlineSystem_Construct();
		
		//void GCOnlineSystem_RegisterLogCallbackInternal(IntPtr self, LogFunc logFunc);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_RegisterLogCallbackInternal", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_RegisterLogCallbackInternal(IntPtr self, LogFunc i_logFunc);
		
		//void GCOnlineSystem_RegisterAsyncCallbackInternal(IntPtr self, CallbackFunc ayncCallback, DataCallbackFunc dataReceivedCallback);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_RegisterAsyncCallbackInternal", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_RegisterAsyncCallbackInternal(IntPtr self, CallbackFunc i_ayncCallback, DataCallbackFunc i_dataReceivedCallback);
		
		//bool GCOnlineSystem_AsyncAuthenticate(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncAuthenticate", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncAuthenticate(IntPtr self);
		
		//bool GCOnlineSystem_AsyncMatchmaking(IntPtr self, string matchRequest);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncMatchmaking", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncMatchmaking(IntPtr self, string i_matchRequest);
		
		//void GCOnlineSystem_ShowMatchmakingView(IntPtr self, string matchRequest);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_ShowMatchmakingView", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_ShowMatchmakingView(IntPtr self,string i_matchRequest);
		
		//void GCOnlineSystem_ShowMatchmakingViewWithInvite(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_ShowMatchmakingViewWithInvite", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_ShowMatchmakingViewWithInvite(IntPtr self);
		
		//void GCOnlineSystem_CancelMatchmaking( IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_CancelMatchmaking", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_CancelMatchmaking(IntPtr self);
		
		//void GCOnlineSystem_DisconnectCurrentMatch(IntPtr self, bool shouldReconnect);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_DisconnectCurrentMatch", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_DisconnectCurrentMatch(IntPtr self, [MarshalAs(UnmanagedType.I1)] bool shouldReconnect);
		
		//void GCOnlineSystem_ChooseBestHostingPlayer(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_ChooseBestHostingPlayer", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_ChooseBestHostingPlayer(IntPtr self);
		
		//void GCOnlineSystem_QueryMatchmakingGroupActivity(IntPtr self, int group);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_QueryMatchmakingGroupActivity", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_QueryMatchmakingGroupActivity(IntPtr self, int group);
		
		//void GCOnlineSystem_Reconnect(IntPtr self, string message);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_Reconnect", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_Reconnect(IntPtr self, string i_message);
		
		//void GCOnlineSystem_CancelPendingReconnectInvite(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_CancelPendingReconnectInvite", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_CancelPendingReconnectInvite(IntPtr self);
		
		//void GCOnlineSystem_ResetReconnectFlags(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_ResetReconnectFlags", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_ResetReconnectFlags(IntPtr self);
		
		//bool GCOnlineSystem_AsyncSaveProfile(IntPtr self, string profileName, IntPtr profile, uint size);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncSaveProfile", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncSaveProfile(IntPtr self, string i_profileName, IntPtr i_profile, uint i_size);
		
		//bool GCOnlineSystem_AsyncLoadProfile(IntPtr self, string profileName);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncLoadProfile", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncLoadProfile(IntPtr self, string i_profileName);
		
		//void GCOnlineSystem_ShowAchievementView(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_ShowAchievementView", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_ShowAchievementView(IntPtr self);

		//IntPtr GCOnlineSystem_GetAchievements(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_GetAchievements", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr GCOnlineSystem_GetAchievements(IntPtr self);
		
		//IntPtr GCOnlineSystem_GetAchievementByID(IntPtr self, string identifier);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_GetAchievementByID", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr GCOnlineSystem_GetAchievementByID(IntPtr self, string i_identifier);
		
		//bool GCOnlineSystem_ReportAchievements(IntPtr self, string achievements);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_ReportAchievements", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_ReportAchievements(IntPtr self, string i_achievements);
		
		//void GCOnlineSystem_ResetAllAcheivements(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_ResetAllAcheivements", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_ResetAllAcheivements(IntPtr self);
		
		//bool GCOnlineSystem_isMultiplayerAvailable(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_isMultiplayerAvailable", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_isMultiplayerAvailable(IntPtr self);
		
		//bool GCOnlineSystem_isUnderage(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_isUnderage", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_isUnderage(IntPtr self);
		
		//void GCOnlineSystem_ShowLeaderboardView(IntPtr self, string leaderboardID);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_ShowLeaderboardView", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_ShowLeaderboardView(IntPtr self, string i_leaderboardID);
		
		//void GCOnlineSystem_ReleaseOpenedViewController(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_ReleaseOpenedViewController", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_ReleaseOpenedViewController(IntPtr self);
		
		//bool GCOnlineSystem_AsyncGetLeaderboardScores(IntPtr self, string leaderboardID, uint ranksAbove, uint ranksBelow, bool friendsOnly);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncGetLeaderboardScores", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncGetLeaderboardScores(IntPtr self, string i_leaderboardID, uint i_ranksAbove, uint i_ranksBelow, [MarshalAs(UnmanagedType.I1)] bool friendsOnly);
		
		//bool GCOnlineSystem_AsyncGetLeaderboardEntryBelowPlayer(IntPtr self, string leaderboardID, uint scoreBelow);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncGetLeaderboardEntryBelowPlayer", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncGetLeaderboardEntryBelowPlayer(IntPtr self, string i_leaderboardID, uint i_scoreBelow);
		
		//bool GCOnlineSystem_AsyncGetScoresForPlayers(IntPtr self, string playerIDs, string leaderboardID);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncGetScoresForPlayers", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncGetScoresForPlayers(IntPtr self, string i_playerIDs, string i_leaderboardID);
		
		//bool GCOnlineSystem_AsyncGetPendingScoreChallenges(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncGetPendingScoreChallenges", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncGetPendingScoreChallenges(IntPtr self);
		
		//bool GCOnlineSystem_AsyncReportLeaderboardScores(IntPtr self, string scores);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncReportLeaderboardScores", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncReportLeaderboardScores(IntPtr self, string i_scores);

		//bool GCOnlineSystem_AsyncReportRecurringLeaderboardScores(IntPtr self, string scores);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncReportRecurringLeaderboardScores", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncReportRecurringLeaderboardScores(IntPtr self, string i_scores);
		
		//bool GCOnlineSystem_IsLeaderboardRecurrent(IntPtr self, string leaderboardID);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_IsLeaderboardRecurrent", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_IsLeaderboardRecurrent(IntPtr self, string i_leaderboardID);
		
		//bool GCOnlineSystem_IsLeaderboardActive(IntPtr self, string leaderboardID);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_IsLeaderboardActive", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_IsLeaderboardActive(IntPtr self, string i_leaderboardID);
	
		//void GCOnlineSystem_AsyncRequestRecurringLeaderboardsScores(IntPtr self, string ids);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncRequestRecurringLeaderboardsScores", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_AsyncRequestRecurringLeaderboardsScores(IntPtr self, string ids);
		
		//void GCOnlineSystem_SendDataReliableToAllPlayers(IntPtr self, IntPtr data, uint size);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_SendDataReliableToAllPlayers", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_SendDataReliableToAllPlayers(IntPtr self, IntPtr i_data, uint i_size);
		
		//void GCOnlineSystem_SendDataUnreliableToAllPlayers(IntPtr self, IntPtr data, uint size);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_SendDataUnreliableToAllPlayers", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_SendDataUnreliableToAllPlayers(IntPtr self, IntPtr i_data, uint i_size);
		
		//void GCOnlineSystem_AsyncLoadAvatarImage(IntPtr self, string saveFolder, string playerID, bool isSmallSize);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncLoadAvatarImage", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_AsyncLoadAvatarImage(IntPtr self, string i_saveFolder, string i_playerID, [MarshalAs(UnmanagedType.I1)] bool i_isSmallSize);
		
		//void GCOnlineSystem_StartVoiceChat(IntPtr self, string channel);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_StartVoiceChat", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_StartVoiceChat(IntPtr self, string i_channel);
		
		//void GCOnlineSystem_StopVoiceChat(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_StopVoiceChat", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_StopVoiceChat(IntPtr self);
		
		//void GCOnlineSystem_SetMicrophoneActive(IntPtr self, bool active);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_SetMicrophoneActive", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_SetMicrophoneActive(IntPtr self, [MarshalAs(UnmanagedType.I1)] bool i_active);
		
		//void GCOnlineSystem_SetVolume(IntPtr self, float volume);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_SetVolume", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_SetVolume(IntPtr self, float i_volume);
		
		//void GCOnlineSystem_RegisterCloudAsyncCallback_private(IntPtr self, CallbackFunc asyncCallback, DataCallbackFunc dataReceivedCallback);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_RegisterCloudAsyncCallback_private", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_RegisterCloudAsyncCallback_private(IntPtr self, CallbackFunc i_asyncCallback, DataCallbackFunc i_dataReceivedCallback);
		
		//bool GCOnlineSystem_AsyncCloudSaveProfile(IntPtr self, string i_profileName, IntPtr i_profile, uint i_size, bool i_saveConflict);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncCloudSaveProfile", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncCloudSaveProfile(IntPtr self, string i_profileName, IntPtr i_profile, uint i_size, [MarshalAs(UnmanagedType.I1)] bool i_saveConflict);
		
		//bool GCOnlineSystem_AsyncCloudLoadProfile(IntPtr self, string i_profileName);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncCloudLoadProfile", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncCloudLoadProfile(IntPtr self, string i_profileName);
		
		//bool GCOnlineSystem_AsyncCloudSaveFile(IntPtr self, string i_profileName, IntPtr i_profile, uint i_size, bool i_saveConflict);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncCloudSaveFile", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncCloudSaveFile(IntPtr self, string i_profileName, IntPtr i_profile, uint i_size, [MarshalAs(UnmanagedType.I1)] bool i_saveConflict);
		
		//bool GCOnlineSystem_AsyncCloudLoadFile(IntPtr self, string i_profileName);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncCloudLoadFile", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncCloudLoadFile(IntPtr self, string i_profileName);
		
		//bool GCOnlineSystem_AsyncCloudAuthenticate(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncCloudAuthenticate", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_AsyncCloudAuthenticate(IntPtr self);
		
		//const char* GCOnlineSystem_GetDeviceHash(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_GetDeviceHash", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr GCOnlineSystem_GetDeviceHash(IntPtr self);

		//void GCOnlineSystem_AsyncGetActiveSlotIndex(IntPtr self, string i_profileName);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncGetActiveSlotIndex", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_AsyncGetActiveSlotIndex(IntPtr self, string i_profileName);

		//void GCOnlineSystem_AsyncSetActiveSlotIndex(IntPtr self, string i_profileName, int index);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncSetActiveSlotIndex", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_AsyncSetActiveSlotIndex(IntPtr self, string i_profileName, int index);

		//void GCOnlineSystem_AsyncFetchCloudData(IntPtr self, string i_profileName, int index);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncFetchCloudData", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_AsyncFetchCloudData(IntPtr self, string i_profileName, int index);

		//void GCOnlineSystem_AsyncPushCloudData(IntPtr self, string i_profileName, IntPtr i_profile, uint i_size);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncPushCloudData", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_AsyncPushCloudData(IntPtr self, string i_profileName, IntPtr i_profile, uint i_size);

		//void GCOnlineSystem_AsyncDeleteSaveSlot(IntPtr self, string i_profileName, int index);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_AsyncDeleteSaveSlot", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_AsyncDeleteSaveSlot(IntPtr self, string i_profileName, int index);

		//const char* GCOnlineSystem_GetBundleID(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_GetBundleID", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr GCOnlineSystem_GetBundleID(IntPtr self);
		
		//const char* GCOnlineSystem_GetCurrentProfileTag(IntPtr self)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_GetCurrentProfileTag", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr GCOnlineSystem_GetCurrentProfileTag(IntPtr self);

		//const char* GCOnlineSystem_GetConflictProfileTag(IntPtr self)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_GetConflictProfileTag", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr GCOnlineSystem_GetConflictProfileTag(IntPtr self);

		//const char* GCOnlineSystem_GetFormattedDate(IntPtr self, double seconds)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_GetFormattedDate", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr GCOnlineSystem_GetFormattedDate(IntPtr self, double seconds);
		
		//const char* GCOnlineSystem_GetDeviceModel(IntPtr self)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_GetDeviceModel", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr GCOnlineSystem_GetDeviceModel(IntPtr self);
		
		//void GCOnlineSystem_ShowNativeAlertDialog(IntPtr self, string i_message, string i_title);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_ShowNativeAlertDialog", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_ShowNativeAlertDialog(IntPtr self, string i_message, string i_title);

		//const char* GCOnlineSystem_GetKeyBoardLayout(IntPtr self)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_GetKeyBoardLayout", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr GCOnlineSystem_GetKeyBoardLayout(IntPtr self);
		
		//bool GCOnlineSystem_IsNetworkConnected(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_IsNetworkConnected", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_IsNetworkConnected(IntPtr self);

		//bool GCOnlineSystem_CanSendEmail();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_CanSendEmail", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_CanSendEmail();
		
		//void GCOnlineSystem_SendEmail(string address, string title, string message);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_SendEmail", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_SendEmail(string address, string title, string message);
		
		//void GCOnlineSystem_OnActiveGameplayStatusChanged(IntPtr self, bool isInActiveGameplay);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_OnActiveGameplayStatusChanged", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_OnActiveGameplayStatusChanged(IntPtr self, [MarshalAs(UnmanagedType.I1)] bool isInActiveGameplay);
		
		//void GCOnlineSystem_ShowAccessPoint(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_ShowAccessPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_ShowAccessPoint(IntPtr self);
		
		//void GCOnlineSystem_HideAccessPoint(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_HideAccessPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_HideAccessPoint(IntPtr self);
		
		//void GCOnlineSystem_FocusAccessPoint(IntPtr self, bool isFocused);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_FocusAccessPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_FocusAccessPoint(IntPtr self, [MarshalAs(UnmanagedType.I1)] bool isFocused);
		
		//void GCOnlineSystem_TriggerAccessPoint(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_TriggerAccessPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_TriggerAccessPoint(IntPtr self);

		//bool GCOnlineSystem_IsAccessPointAvailable(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_IsAccessPointAvailable", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_IsAccessPointAvailable(IntPtr self);

		//bool GCOnlineSystem_IsNewOs(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_IsNewOs", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool GCOnlineSystem_IsNewOs(IntPtr self);

		//void GCOnlineSystem_ShowAppleArcadeSplashScreen(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_ShowAppleArcadeSplashScreen", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_ShowAppleArcadeSplashScreen(IntPtr self);
		
		//void GCOnlineSystem_StopAppleArcadeSplashScreen(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_StopAppleArcadeSplashScreen", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_StopAppleArcadeSplashScreen(IntPtr self);
		
		//void GCOnlineSystem_ShowAccessPointHightlights(IntPtr self, bool doShowHighLights);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_ShowAccessPointHightlights", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_ShowAccessPointHightlights(IntPtr self, [MarshalAs(UnmanagedType.I1)] bool doShowHighLights);
		
		//void GCOnlineSystem_HideAccessPointHightlights(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_HideAccessPointHightlights", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_HideAccessPointHightlights(IntPtr self);

		//void GCOnlineSystem_ShowRateUsPopup(IntPtr self);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_ShowRateUsPopup", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_ShowRateUsPopup(IntPtr self);
		
		//void GCOnlineSystem_LoadFileFromPublicDatabase(IntPtr self, string name)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[DllImport(c_libName, EntryPoint = "GCOnlineSystem_LoadFileFromPublicDatabase", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GCOnlineSystem_LoadFileFromPublicDatabase(IntPtr self, string name);
		
		#endregion
		/// <summary>
		/// The parameterless constructor is empty and calls neither GCOnlineSystem_Construct nor
		/// InitSelf. Right after construction, self is IntPtr.Zero and autoDestroy is false, so
		/// disposing at once only clears the handle. NoInlining, repeated on every method here,
		/// keeps the runtime from folding a method body into its callers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Ixtarex.Util.Preserve]
		public GCOnlineSystem()
		{
		}
		
		/// <summary>
		/// ISystem lifecycle hook with an empty body: this hook creates no native object and
		/// registers no callbacks.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OnCreate()
		{
		}
		
		/// <summary>
		/// Empty per-frame hook. Nothing is polled here, so results arrive only when native code
		/// calls the static callbacks, not from the update loop. dt is not read.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OnUpdate(double dt)
		{
		}
		
		/// <summary>
		/// Does not call Dispose. The native handle stays attached until Dispose is called
		/// separately.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OnDestroy()
		{
		}
		
		/// <summary>
		/// Adds both handlers to the managed events only; passing delegates to native code is
		/// RegisterAsyncCallbackInternal's job. Adding null to an event leaves it unchanged, so
		/// either argument may be null. Registering the same delegate twice makes it run twice per
		/// callback, and this class has no matching removal method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RegisterAsyncCallback(Action<int, string> asyncCallback, Action<int, IntPtr, uint> dataReceivedCallback)
		{
			m_asyncCallback += asyncCallback;
			m_dataReceivedCallback += dataReceivedCallback;
		}
		
		/// <summary>
		/// Managed-side only: it subscribes to m_logCallback and does not pass anything to native
		/// code, unlike RegisterLogCallbackInternal. Duplicate registrations add duplicate calls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RegisterLogCallback(Action<int, string, string> logCallback)
		{
			m_logCallback += logCallback;
		}
		

		/// <summary>
		/// Under iOS AOT, native code can call into managed code only through static methods marked
		/// with this attribute, which names the delegate type they match. So this method is static
		/// and reaches an instance through Instance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MonoTouch.MonoPInvokeCallbackAttribute(typeof (CallbackFunc))]
		static private void AsyncCallback(int callbackType, string jsonString)
		{
			// No target object means the callback is dropped without raising anything, including
			// when Instance is null during shutdown.
			if (Instance != null)
			{
				// Example: callbackType 43 (VoiceChatStarted) or 44 (VoiceChatStopped) stops here.
				// Callback 16 (MatchStarted), or any number without a CallbackType name, passes on
				// to the event.
				if(callbackType != (int) CallbackType.VoiceChatStarted && callbackType != (int) CallbackType.VoiceChatStopped) // ignore these callbacks
				{
					// ?.Invoke reads the event field once and does nothing when no handler is
					// subscribed. Handlers run on whatever thread native code used to call in.
					Instance.m_asyncCallback?.Invoke(callbackType, jsonString);
				}
			}
		}
		
		/// <summary>
		/// Its signature matches DataCallbackFunc, and the attribute names that type, so the
		/// runtime can give native code a callable entry for it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MonoTouch.MonoPInvokeCallbackAttribute(typeof (DataCallbackFunc))]
		static private void DataReceivedCallback(int callbackType, IntPtr dataPtr, uint size)
		{
		}
		
		/// <summary>
		/// Its signature matches LogFunc (level, category, message), so it can be handed to
		/// RegisterLogCallbackInternal as a native-callable function.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MonoTouch.MonoPInvokeCallbackAttribute(typeof (LogFunc))]
		static private void NativeLog(int level, string category, string log)
		{
		}

		/// <summary>
		/// Cloud twin of RegisterAsyncCallback: it only adds to m_asyncCloudCallback and
		/// m_dataReceivedCloudCallback. Null arguments add nothing, duplicates run twice, and
		/// nothing is passed to native code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RegisterCloudAsyncCallback(Action<int, string> asyncCallback, Action<int, IntPtr, uint> dataReceivedCallback)
		{
			m_asyncCloudCallback += asyncCallback;
			m_dataReceivedCloudCallback += dataReceivedCallback;
		}
		
		/// <summary>
		/// Its signature matches CallbackFunc and it is static with the AOT callback attribute, so
		/// native code can call it as a cloud result callback.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MonoTouch.MonoPInvokeCallbackAttribute(typeof (CallbackFunc))]
		static private void AsyncCloudCallback(int callbackType, string jsonString)
		{
		}
		
		/// <summary>
		/// Its signature matches DataCallbackFunc, in the same native-callable form as
		/// DataReceivedCallback, for cloud binary results.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MonoTouch.MonoPInvokeCallbackAttribute(typeof (DataCallbackFunc))]
		static private void DataReceivedCloudCallback(int callbackType, IntPtr dataPtr, uint size)
		{
		}
		
		#region External references management
		////////////////////
		// Disposal       //
		[Ixtarex.Templates.TemplateIgnore(true)]
		IntPtr INativeReference.Self
		{
			// Explicit interface getter: the raw handle can be read only through a reference typed
			// as INativeReference, not as a public member of GCOnlineSystem. It returns
			// IntPtr.Zero before InitSelf and after a borrowed-handle dispose.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return self; }
		}

		/// <summary>
		/// CloseHandle raises this before the native object is destroyed, so subscribers can still
		/// use self. Being protected, only this class and subclasses can subscribe.
		/// </summary>
		protected event System.Action Disposing;
		
		/// <summary>
		/// Attaches a native handle and records ownership. The default true means CloseHandle will
		/// destroy it, and false means it will only be cleared. Calling InitSelf again replaces
		/// self; the earlier handle is not destroyed here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void InitSelf(IntPtr _self, bool autoDestroy = true)
		{
			// From this point, every wrapper passes this value to native code.
			self = _self;
			this.autoDestroy = autoDestroy;
		}

		/// <summary>
		/// Teardown shared by both Dispose paths, in a fixed order: refuse a repeat call, notify
		/// Disposing while the handle is still valid, destroy or forget the handle, mark disposed,
		/// then cancel finalization. If a Disposing handler throws, the later steps do not run and
		/// disposed stays false, so Dispose can be called again.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CloseHandle()
		{
			if (disposed)
			{
				// The object name in the exception is ToString(), which is the type name unless a
				// subclass overrides it.
				throw new ObjectDisposedException(ToString());
			}

			// The event field is null when nothing has subscribed, so it is checked before being
			// raised.
			if (Disposing != null)
			{
				Disposing();
			}

			// Ownership decides the branch. With autoDestroy true the native object is destroyed;
			// with false only the managed reference is dropped.
			if (autoDestroy)
			{
				// Owned handle: the native destructor runs. self still holds the old address
				// afterwards, and the disposed flag is what marks the object finished.
				GCOnlineSystem_Destruct(self);
			}
			else
			{
				// Borrowed handle: only the reference is cleared, and the native object is left
				// alone.
				self = IntPtr.Zero;
			}

			// Set after the handle is dealt with, so a repeat Dispose is refused only once
			// teardown has got this far.
			disposed = true;

			// Tells the runtime this object needs no finalization, because its handle has already
			// been handled.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Explicit IDisposable implementation that forwards to the public Dispose, so a using
		/// block and a direct call take the same path through CloseHandle.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void System.IDisposable.Dispose()
		{
			Dispose();
		}
		
		/// <summary>
		/// A second call throws ObjectDisposedException from CloseHandle instead of returning
		/// quietly, so callers must track whether they have already disposed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			CloseHandle();
		}

		/// <summary>
		/// Virtual hook in the Dispose(bool) shape with an empty base body; an override does not
		/// need to call the base.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void Dispose2(bool disposing)
		{
		}
		
		/// <summary>
		/// Virtual hook with an empty base body; an override does not need to call the base.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void ConstructNative()
		{
			
		}
		#endregion
		
		/// <summary>
		/// Hands i_logFunc to native code as a function pointer. Under iOS AOT the delegate must
		/// wrap a static method marked MonoPInvokeCallback, such as NativeLog. The caller must also
		/// keep the delegate referenced for as long as native code may call it, or the collector
		/// can free it and leave native code with a dangling pointer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RegisterLogCallbackInternal(LogFunc i_logFunc)
		{
			GCOnlineSystem_RegisterLogCallbackInternal(self, i_logFunc);
		}
		
		/// <summary>
		/// Hands both delegates to native code as function pointers, under the same lifetime and
		/// static-method rules as RegisterLogCallbackInternal. If AsyncCallback is the one passed,
		/// results reach m_asyncCallback only while Instance is set and only after
		/// RegisterAsyncCallback has added handlers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RegisterAsyncCallbackInternal(CallbackFunc i_ayncCallback, DataCallbackFunc i_dataReceivedCallback)
		{
			GCOnlineSystem_RegisterAsyncCallbackInternal(self, i_ayncCallback, i_dataReceivedCallback);
		}
		
		
		/// <summary>
		/// Passes the request string through unchanged; nothing on the managed side validates or
		/// builds it. The call returns void, so any outcome can only come back through the
		/// registered callbacks.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowMatchmakingView(string i_matchRequest)
		{
			GCOnlineSystem_ShowMatchmakingView(self, i_matchRequest);
		}
		
		/// <summary>
		/// Takes no request argument; the native object behind self receives only its own handle.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowMatchmakingViewWithInvite()
		{
			GCOnlineSystem_ShowMatchmakingViewWithInvite(self);
		}
		
		/// <summary>
		/// Returns nothing, so a caller cannot tell here whether a matchmaking run was in progress;
		/// any notification has to arrive through the callbacks.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CancelMatchmaking()
		{
			GCOnlineSystem_CancelMatchmaking(self);
		}
		
		/// <summary>
		/// The extern declaration is what marshals shouldReconnect as a one-byte bool; the value is
		/// forwarded unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DisconnectCurrentMatch([MarshalAs(UnmanagedType.I1)] bool shouldReconnect)
		{
			GCOnlineSystem_DisconnectCurrentMatch(self, shouldReconnect);
		}
		
		/// <summary>
		/// Returns void, so the chosen player cannot come back from this call; any answer has to
		/// arrive asynchronously through the registered callbacks.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ChooseBestHostingPlayer()
		{
			GCOnlineSystem_ChooseBestHostingPlayer(self);
		}
		
		/// <summary>
		/// group is forwarded with no range check here; a negative or out-of-range number reaches
		/// native code unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void QueryMatchmakingGroupActivity(int group)
		{
			GCOnlineSystem_QueryMatchmakingGroupActivity(self, group);
		}
		
		/// <summary>
		/// i_message is passed through as a native string, with no checks or formatting applied on
		/// the managed side.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Reconnect(string i_message)
		{
			GCOnlineSystem_Reconnect(self, i_message);
		}
		
		/// <summary>
		/// Carries only self. The managed side keeps no record of pending invites, so there is
		/// nothing local to clear.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CancelPendingReconnectInvite()
		{
			GCOnlineSystem_CancelPendingReconnectInvite(self);
		}
		
		/// <summary>
		/// Carries only self. Any reconnect state it resets lives on the native side, since this
		/// class stores none.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ResetReconnectFlags()
		{
			GCOnlineSystem_ResetReconnectFlags(self);
		}
		
		/// <summary>
		/// Opens a native view. This class keeps no record of opened views;
		/// ReleaseOpenedViewController is the matching call that takes only the handle.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowAchievementView()
		{
			GCOnlineSystem_ShowAchievementView(self);
		}
		
		/// <summary>
		/// The method name's spelling matches the EntryPoint string exactly. Changing the
		/// EntryPoint string to a name not exported from the binary breaks the symbol lookup at the
		/// first call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ResetAllAcheivements()
		{
			GCOnlineSystem_ResetAllAcheivements(self);
		}
		
		/// <summary>
		/// i_leaderboardID is forwarded unchanged; the managed side does not check it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowLeaderboardView(string i_leaderboardID)
		{
			GCOnlineSystem_ShowLeaderboardView(self, i_leaderboardID);
		}
		
		/// <summary>
		/// Takes no view argument and only self. Whichever view it refers to is not tracked by this
		/// class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ReleaseOpenedViewController()
		{
			GCOnlineSystem_ReleaseOpenedViewController(self);
		}
		
		/// <summary>
		/// All ids travel as one string; any list format inside it is defined by the native
		/// function. The call returns void, so scores can only come back through the callbacks.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AsyncRequestRecurringLeaderboardsScores(string ids)
		{
			GCOnlineSystem_AsyncRequestRecurringLeaderboardsScores(self, ids);
		}

		/// <summary>
		/// i_data must point to at least i_size readable bytes for the duration of the call.
		/// Example: pin a byte[64] with GCHandle.Alloc(buf, GCHandleType.Pinned), pass
		/// AddrOfPinnedObject() and 64, and free the handle afterwards. A size larger than the
		/// buffer makes native code read past its end.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SendDataReliableToAllPlayers(IntPtr i_data, uint i_size)
		{
			GCOnlineSystem_SendDataReliableToAllPlayers(self, i_data, i_size);
		}
		
		/// <summary>
		/// Same buffer rules and signature as SendDataReliableToAllPlayers; only the native entry
		/// point differs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SendDataUnreliableToAllPlayers(IntPtr i_data, uint i_size)
		{
			GCOnlineSystem_SendDataUnreliableToAllPlayers(self, i_data, i_size);
		}
		
		/// <summary>
		/// Both strings are forwarded unchanged, and the extern declaration marshals i_isSmallSize
		/// as a one-byte bool. The call returns void, so completion is reported, if at all, through
		/// the callbacks.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AsyncLoadAvatarImage(string i_saveFolder, string i_playerID, [MarshalAs(UnmanagedType.I1)] bool i_isSmallSize)
		{
			GCOnlineSystem_AsyncLoadAvatarImage(self, i_saveFolder, i_playerID, i_isSmallSize);
		}
		
		/// <summary>
		/// i_channel is forwarded unchanged. AsyncCallback drops callback numbers 43 and 44, so
		/// those two values never reach m_asyncCallback after this call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void StartVoiceChat(string i_channel)
		{
			GCOnlineSystem_StartVoiceChat(self, i_channel);
		}
		
		/// <summary>
		/// Carries only self. As with StartVoiceChat, callback values 43 and 44 are filtered out
		/// before m_asyncCallback.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void StopVoiceChat()
		{
			GCOnlineSystem_StopVoiceChat(self);
		}
		
		/// <summary>
		/// The extern declaration marshals i_active as a one-byte bool; the value is forwarded as
		/// is.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetMicrophoneActive([MarshalAs(UnmanagedType.I1)] bool i_active)
		{
			GCOnlineSystem_SetMicrophoneActive(self, i_active);
		}
		
		/// <summary>
		/// No clamping on the managed side. For example, 1.5f or -1f reaches native code unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetVolume(float i_volume)
		{
			GCOnlineSystem_SetVolume(self, i_volume);
		}
		
		/// <summary>
		/// Protected, so only this class and subclasses can hand cloud callbacks to native code.
		/// The delegate lifetime and static-method rules of RegisterAsyncCallbackInternal apply.
		/// AsyncCloudCallback and DataReceivedCloudCallback have the matching signatures.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void RegisterCloudAsyncCallback_private(CallbackFunc i_asyncCallback, DataCallbackFunc i_dataReceivedCallback)
		{
			GCOnlineSystem_RegisterCloudAsyncCallback_private(self, i_asyncCallback, i_dataReceivedCallback);
		}
		
		// How to access the index of the current slot.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AsyncGetActiveSlotIndex(string i_profileName)
		{
			// Returns void; the index can only come back through the registered callbacks.
			GCOnlineSystem_AsyncGetActiveSlotIndex(self, i_profileName);
		}

		// How to set the index of the current slot.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AsyncSetActiveSlotIndex(string i_profileName, int index)
		{
			// index is forwarded with no range check; for example, -1 reaches native code
			// unchanged.
			GCOnlineSystem_AsyncSetActiveSlotIndex(self, i_profileName, index);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AsyncFetchCloudData(string i_profileName, int index)
		{
			// Both arguments are forwarded unchanged, index without a range check. Fetched data
			// can only come back through the callbacks, since the call returns void.
			GCOnlineSystem_AsyncFetchCloudData(self, i_profileName, index);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AsyncPushCloudData(string i_profileName, IntPtr i_profile, uint i_size)
		{
			// i_profile must point to at least i_size readable bytes while the call runs, with the
			// same pinning rules as SendDataReliableToAllPlayers. The void return gives no success
			// signal.
			GCOnlineSystem_AsyncPushCloudData(self, i_profileName, i_profile, i_size);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AsyncDeleteSaveSlot(string i_profileName, int index)
		{
			// index is forwarded unchecked. Deletion results, if reported, arrive only through the
			// callbacks.
			GCOnlineSystem_AsyncDeleteSaveSlot(self, i_profileName, index);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowNativeAlertDialog(string i_message, string i_title)
		{
			// The message comes first and the title second, in the same order as the extern, so
			// swapping the arguments swaps the dialog's text silently.
			GCOnlineSystem_ShowNativeAlertDialog(self, i_message, i_title);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SendEmail(string address, string title, string message)
		{
			// Static, and its extern takes no handle, so it works before InitSelf and after
			// Dispose. The strings are passed unchanged.
			GCOnlineSystem_SendEmail(address, title, message);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OnActiveGameplayStatusChanged([MarshalAs(UnmanagedType.I1)] bool isInActiveGameplay)
		{
			// The extern declaration marshals the flag as a one-byte bool; the value is forwarded
			// on every call, even if it did not change.
			GCOnlineSystem_OnActiveGameplayStatusChanged(self, isInActiveGameplay);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowAccessPoint()
		{
			// Carries only self; this class keeps no visibility state, so repeated calls all reach
			// native code.
			GCOnlineSystem_ShowAccessPoint(self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HideAccessPoint()
		{
			// Counterpart of ShowAccessPoint; also carries only self with no local state.
			GCOnlineSystem_HideAccessPoint(self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void FocusAccessPoint([MarshalAs(UnmanagedType.I1)] bool isFocused)
		{
			// The extern declaration marshals isFocused as a one-byte bool; the value is forwarded
			// unchanged.
			GCOnlineSystem_FocusAccessPoint(self, isFocused);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void TriggerAccessPoint()
		{
			// Carries only self and returns nothing.
			GCOnlineSystem_TriggerAccessPoint(self);
		}

		// New functionality for Apple Arcade
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowAppleArcadeSplashScreen()
		{
			// Carries only self. StopAppleArcadeSplashScreen is the matching call, and neither
			// keeps managed state.
			GCOnlineSystem_ShowAppleArcadeSplashScreen(self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void StopAppleArcadeSplashScreen()
		{
			// Counterpart of ShowAppleArcadeSplashScreen; carries only self.
			GCOnlineSystem_StopAppleArcadeSplashScreen(self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowAccessPointHightlights([MarshalAs(UnmanagedType.I1)] bool doShowHighLights)
		{
			// Takes a bool, while the Hide counterpart takes none, so Show with false is a
			// different native call from HideAccessPointHightlights. The name's spelling matches
			// its EntryPoint.
			GCOnlineSystem_ShowAccessPointHightlights(self, doShowHighLights);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HideAccessPointHightlights()
		{
			// Carries only self; it is a separate native entry point from
			// ShowAccessPointHightlights(false).
			GCOnlineSystem_HideAccessPointHightlights(self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowRateUsPopup()
		{
			// Carries only self and returns nothing.
			GCOnlineSystem_ShowRateUsPopup(self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void LoadFileFromPublicDatabase(string name)
		{
			// name is forwarded unchanged. The call returns void, so any loaded file can only
			// reach managed code through the registered callbacks.
			GCOnlineSystem_LoadFileFromPublicDatabase(self, name);
		}
	}
}
