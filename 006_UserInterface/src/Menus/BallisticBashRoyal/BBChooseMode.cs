/*
 * Declares BBChooseMode, a MenuPlus screen that also implements IFastAccess, along with two
 * related types. BBChooseBatterItem is a TabButton subtype that is configured only through
 * set-only properties. RoundResultData is a value type that holds one player's round figures and
 * can be built from a BBRoyalData or from thirteen separate values. The menu overrides the
 * MenuPlus lifecycle hooks for showing, hiding, listener registration, layout, language and
 * disposal. It keeps two BBChooseBatterItem references, two Timer fields and a
 * NetworkTimeComponent field as per-instance state. Every method is marked
 * MethodImplOptions.NoInlining, so the JIT keeps each one as a separate call and never folds it
 * into its callers.
 */
using DB;
using Game;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;
using UnityEngine;
using UserInterface.Events;
using UserInterface.Menus.Shared.UserProfile;
using SharedComponents.UserInterface.Control;
using Ixtarex.Casper.Events;
using Texture = Ixtarex.Engine.UI.Flash.Display.Texture;
using NetworkTimeComponent = Game.NetworkTimeComponent;

namespace UserInterface.Menus.BallisticBashRoyal
{
	/// <summary>
	/// Passes null to the MenuPlus base constructor and implements IFastAccess explicitly, so
	/// SetFastValue is reachable only through an IFastAccess reference, never through a
	/// BBChooseMode one.
	/// </summary>
	public class BBChooseMode : MenuPlus, IFastAccess
	{
		public MovieClip leftBackgroundHolder;

		public MovieClip topCenterHolder;

		public BackButton btnBack;

		public Textfield title;

		public MenuSubtitle menuSubtitle;

		public MovieClip menuBackground;

		public MovieClip bg_fx;

		/// <summary>
		/// Readonly, so the two mode items and the effect clip can be assigned only inside a
		/// constructor of this class; later code can change what they show but cannot swap in other
		/// instances.
		/// </summary>
		private readonly BBChooseBatterItem _classicModeItem;

		private readonly BBChooseBatterItem _challengeModeItem;

		private readonly MovieClip _fxAnimation;

		/// <summary>
		/// As a uint constant, the value 3 is substituted into each use at compile time; comparing
		/// it with an int count promotes both sides to long, so a negative count compares as
		/// negative instead of wrapping to a huge unsigned value.
		/// </summary>
		private const uint REQUIRED_PLAYERS = 3u;

		private List<string> m_playersList;

		/// <summary>
		/// TimeSpan is a value type, so this field reads TimeSpan.Zero until something assigns it.
		/// </summary>
		private TimeSpan timeLeft;

		private Timer RoyalTimer;

		private NetworkTimeComponent m_networkTime;

		private Timer m_fetchTimer;

		private bool m_buttonsEnabled;

		private LinkID linkId;

		/// <summary>
		/// Static, so a single map is shared by every BBChooseMode instance instead of one per
		/// menu; it is null until assigned.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		/// <summary>
		/// Get-only, so callers cannot replace the component through this property; m_networkTime
		/// is separate storage and is not tied to it by the declaration.
		/// </summary>
		private NetworkTimeComponent NetworkTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BBChooseMode() : base(null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetLanguage()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnAddedToStage(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// previousMenu defaults to null, so callers may omit it; it carries a Type, not a menu
		/// instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Show(Type previousMenu = null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadChallengeModeState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ButtonsUnclickable(bool enabled)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadTimerState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HideTimer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StartConnection(object param)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void AddListeners()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Back(object obj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GoToAP(object obj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMatch(string resultJson)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPlayerDisconnected(string resultJson)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPlayerConnected(string resultJson)
		{
		}

		/// <summary>
		/// Uses the (GameEvent, SharedObjectId, GameEventArgs) callback shape, unlike the
		/// neighbouring handlers, which each take a single resultJson string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnConnectionStatusChanged(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{
		}

		/// <summary>
		/// obj defaults to null, so this can be bound as an action that receives a payload and can
		/// also be called with no argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void QuitMatchMaking(object obj = null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMatchConnected(string resultJson)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainBridge_RoyalEventStatusChanged()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainBridge_OnNetworkTimeFetched()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RemoveListeners()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void _goBtn_TouchTap(object sender, TouchEventArgs touchEvent)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CheckConnectionLostPopUp()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ShowComplete(Type previousMenu)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Hide(Type nextMenu = null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetUpButtonsActions()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GoBack(object obj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GoClassicMode(object obj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TryLoadChallengeMode()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WaitForChallengeTimerFetched(int ms)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFetchingProcessFinished()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Fetch_Timer_Tick(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GochallengeMode(object obj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadNextMenu(Type type, object param)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetTitle()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainMenu_TouchTap(object sender, TouchEventArgs touchEvent)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Init(object param)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RequestTime()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Timer_Tick(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetRoyalTimer(string value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdatePlayerCounter()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateLabel()
		{
		}

		/// <summary>
		/// Explicit interface implementation: it is hidden on a BBChooseMode reference and runs
		/// only after a cast to IFastAccess.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}

	/// <summary>
	/// TabButton subtype implementing IFastAccess; all four public properties have only setters, so
	/// holders of an item can configure it but cannot read any value back through them.
	/// </summary>
	public class BBChooseBatterItem : TabButton, IFastAccess
	{
		/// <summary>
		/// Protected constants visible to subclasses; their text, "classic" and "challenge", is
		/// copied into each use at compile time.
		/// </summary>
		protected const string MODE_CLASSIC = "classic";

		protected const string MODE_BATTLE_ROYALE = "challenge";

		public MovieClip bg;

		public MovieClip logo;

		public Textfield timeTitle;

		public Textfield timeValueTxt;

		/// <summary>
		/// All three strings start null until assigned, and the bool below starts false.
		/// </summary>
		private string _mode;

		private string _timerValue;

		private bool _isEnabled;

		private string _alineTimerVertical;

		/// <summary>
		/// Static, so one map serves every BBChooseBatterItem instance.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BBChooseBatterItem()
		{
		}

		public string mode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public string timer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public string alineTimerVertical
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// Declared without override, so a call made through a TabButton reference does not reach
		/// this setter; only code typed as BBChooseBatterItem does.
		/// </summary>
		public bool enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}

	public partial struct RoundResultData
	{
		/// <summary>
		/// Public fields on a struct: assigning one RoundResultData to another copies all thirteen
		/// values, and changing the copy leaves the original as it was.
		/// </summary>
		public int place;

		public string avatarPath;

		public int totalScore;

		public int bestRoundScore;

		public int bestSingleScore;

		public int hitRatio;

		public int topStreak;

		public int homeRuns;

		public int totalCirclesHits;

		public int ballDistance;

		public bool isNewTotalScore;

		public bool isNewScoreInRound;

		public bool isNewSingleHitScore;

		/// <summary>
		/// Chaining to this() zero-initialises every field before the body runs, so any field the
		/// body leaves unset reads 0, false or null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoundResultData(BBRoyalData royalData) : this()
		{
		}

		/// <summary>
		/// Parameters follow field order; the eight ints after _avatarPath sit side by side, so
		/// swapping two of them still compiles and silently stores values in the wrong fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoundResultData(int _place, string _avatarPath, int _totalScore, int _bestRoundScore, int _bestSingleScore, int _hitRatio, int _topStreak, int _homeRuns, int _totalCirclesHits, int _ballDistance, bool _isNewTotalScore, bool _isNewScoreInRound, bool _isNewSingleHitScore) : this()
		{
		}
	}
}
