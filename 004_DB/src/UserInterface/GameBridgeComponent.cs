/*
 * Declares the game HUD's side of a bridge component as a large set of delegate types, private
 * fields of those types, public events typed by the same delegates, and public methods whose
 * parameter lists match those delegates, so methods and events form pairs such as
 * ChangeBatterPosition(float) with BatterPositionChanged. The events use explicit add and remove
 * accessors, so code outside the class can only subscribe or unsubscribe, while two groups of
 * public delegate fields (ManualControlEvent for touch targets, VisibilityEvent for active or
 * visible flags) can be assigned or invoked by any caller. A set of write-only bool properties
 * lines up one for one with the VisibilityEvent fields. HUD queries go through RequestDataAction,
 * whose answer comes back through an Action<object> callback instead of a return value. Each
 * method and accessor shown is marked NoInlining, so the JIT keeps each one as a separate call.
 */
using Game;
using Ixtarex.Aspects;
using SharedComponents.UserInterface;
using System;
using System.Collections.Generic;

namespace UserInterface {
	[Ixtarex.Engine.KeepInHeadlessMode(false)]
	public partial class GameBridgeComponent : SharedBridgeComponent, IFastAccess {
		/// <summary>
		/// Each private delegate field here shares its delegate type with one public event below
		/// (this one with BasesInteractionRequested), since an event declared with explicit add and
		/// remove accessors gets no compiler-made storage of its own; delegate fields start as null
		/// until a handler is combined into them.
		/// </summary>
		private MinimapBasesInteractionDelegate basesInteractionRequested;
		/// <summary>
		/// Runner and base interaction use two distinct delegate types that each take one int index
		/// (runnerIndex here, baseIndex above), while MinimapInteraction takes a bool plus an int,
		/// so a single call site can name either kind of target.
		/// </summary>
		private MinimapRunnersDelegate runnersInteractionRequested;
		/// <summary>
		/// Same (int baseIndex, MiniMapBaseState) shape as ProvideBaseAction, so a value given to
		/// that method can be handed on to a handler without conversion.
		/// </summary>
		private MinimapBasesActionDelegate baseActionProvided;
		/// <summary>
		/// These three fields use three delegate types that all take (float position); C# does not
		/// convert between delegate types even when their signatures match, so a handler meant for
		/// the begin, change or end step cannot be attached to another step's event by mistake
		/// without an explicit new delegate.
		/// </summary>
		private BatterPositionChangeBeginDelegate batterPositionChangeBegin;
		private BatterPositionChangeDelegate batterPositionChanged;
		private BatterPositionChangeEndDelegate batterPositionChangeEnd;
		/// <summary>
		/// BattingActionUpdated also takes a single float, unlike BattingActionConfirmed, which
		/// takes nothing, so the confirm step carries no position of its own.
		/// </summary>
		private BattingActionUpdatedDelegate battingActionUpdated;
		private BattingActionConfirmedDelegate battingActionConfirmed;
		/// <summary>
		/// Bunt confirmation carries a bool buntEnabled, which is how it differs from the
		/// parameterless batting confirmation above.
		/// </summary>
		private BuntingActionConfirmedDelegate buntingActionConfirmed;
		private BattingControlsDelegate battingControlsChanged;
		/// <summary>
		/// The steal button is driven in both directions: one delegate sets its StealButtonState
		/// for a PlateId, and the one below reports a press together with a
		/// MatchDataState.StealBaseState.
		/// </summary>
		private StealButtonStateSetDelegate stealButtonStateSet;
		private StealButtonPressedDelegate stealButtonPressed;
		private UpdateBatterBarPositionDelegate batterBarPositionUpdated;
		private MatchSetUpCompletedDelegate matchSetUpCompleted;
		/// <summary>
		/// Backing store for HUDDataRequested; its delegate takes a request kind, a result callback
		/// and extra arguments, so several handlers can be asked the same question in one
		/// invocation.
		/// </summary>
		private HUDRequestDataDelegate hudDataRequested;
		/// <summary>
		/// Public plain field, false by default; any code can read or write it, nothing here
		/// updates it, and no locking guards it, so writes from more than one thread are not
		/// ordered.
		/// </summary>
		public bool isAlertPopupShown;
		/// <summary>
		/// Takes (int count, int max), two ints of the same type; swapping them at a call site
		/// compiles without a warning.
		/// </summary>
		private UpdateRoyalPlayersFoundDelegate royalPlayersFoundUpdated;
		private GameMenusDelegate gameMenusChanged;
		private PlayerLeftGameDelegate playerLeftGame;
		private ReconnectMenuClosedDelegate reconnectMenuClosed;
		private SkipButtonShownDelegate skipButtonShown;
		private SkipButtonPressedDelegate skipButtonPressed;
		/// <summary>
		/// Emote selection passes the DB.Database along with the emote, whereas showing an emote
		/// (next field) passes a DB.Club.ID and a bool for top placement instead.
		/// </summary>
		private EmoteSelectionDelegate emoteSelected;
		private ShowEmoteDelegate emoteShown;
		/// <summary>
		/// Fielding selection carries a DB.Database together with the DB.FieldingStrategy; the
		/// fieldingChanged delegate below carries only the strategy.
		/// </summary>
		private FieldingSelectionDelegate fieldingSelected;
		private ChangeFieldingDelegate fieldingChanged;
		/// <summary>
		/// State changes carry both the previous and the new GameStateType plus a bool, while the
		/// visual-state delegate below carries only the new state, so a visual-state handler cannot
		/// tell which state was left.
		/// </summary>
		private EnterStateDelegate gameStateChanged;
		private EnterVisualStateDelegate gameVisualStateChanged;
		/// <summary>
		/// Cheat updates pass a List&lt;string&gt;; the list is a reference type, so a handler that
		/// keeps it sees later changes made by whoever owns it.
		/// </summary>
		private CheatsUpdateDelegate gameCheatsChanged;
		private EnterUIStateDelegate gameUIStateChanged;
		private DebugHudToggleDelegate debugHudVisibilityToggled;
		private DebugInfoDelegate debugInfoChanged;
		private HUDLoadedDelegate hudLoadedSuccessfully;
		private SkipCutsceneDelegate cutsceneSkipped;
		/// <summary>
		/// Pitcher stats take two untyped objects and batter stats take one; a handler has to cast
		/// them, and an explicit cast to the wrong type throws InvalidCastException.
		/// </summary>
		private ShowPitcherStatsTransition pitcherStatsShown;
		private ShowBatterStatsTransition batterStatsShown;
		private HideStatsTransition statsHidden;
		private ShowMessageDelegate animatedMessageRequested;
		private ShowPitchMessageDelegate pitchMessageRequested;
		/// <summary>
		/// Show and hide of the hit message use separate delegate types; only the show side carries
		/// data (DB.BatHitSections and DB.SwingStyles).
		/// </summary>
		private ShowHitMessageDelegate showHitMessageRequested;
		private HideHitMessageDelegate hideHitMessageRequested;
		/// <summary>
		/// The distance message carries a single int distance, and its hide counterpart
		/// (hideDistanceMessageRequested) takes nothing.
		/// </summary>
		private ShowDistanceMessageDelegate showDistanceMessageRequested;
		/// <summary>
		/// Target score for the home-run derby mode is a single int; the matching public event is
		/// named SetHomeRunDerbyTargetScoreEvent, not after this field.
		/// </summary>
		private SetHomeRunDerbyTargetScoreDelegate homeRunDerbyTargetScoreSet;
		private HideDistanceMessageDelegate hideDistanceMessageRequested;
		private RequestPlayerModeDelegate playerModeRequested;
		private CommentaryBoxDelegate commentaryBoxRequested;
		/// <summary>
		/// Hit replay is shown with a HitReplayData argument and hidden through HitReplayDelegate,
		/// which takes no arguments.
		/// </summary>
		private ShowHitReplayDelegate showHitReplayRequested;
		private HitReplayDelegate hideHitReplayRequested;
		private ShowWaitingForOpponentDelegate showWaitingForOpponentRequested;
		private VoiceControlButtonStateSetDelegate voiceControlButtonStateSet;
		private VoiceControlButtonPressedDelegate voiceControlButtonPressed;
		/// <summary>
		/// Connection loss carries no details; the matching public event is OnConnectionLost.
		/// </summary>
		private ConnectionLostDelegate connectionLost;
		/// <summary>
		/// Unlike the events in this class, these ten touch hooks are public delegate fields, so
		/// any code can replace the whole invocation list with = or invoke them directly; each is
		/// null until a handler is added, and invoking a null field throws NullReferenceException,
		/// so callers need a null check or ?.Invoke().
		/// </summary>
		public ManualControlEvent OnRunAllTouched;
		public ManualControlEvent OnRunBackAllTouched;
		public ManualControlEvent OnHomeTouched;
		public ManualControlEvent OnBase1Touched;
		public ManualControlEvent OnBase2Touched;
		public ManualControlEvent OnBase3Touched;
		/// <summary>
		/// The four arrow hooks sit beside the home and three base hooks, giving one
		/// ManualControlEvent per field target plus the two run-all hooks above.
		/// </summary>
		public ManualControlEvent OnArrowToHomeTouched;
		public ManualControlEvent OnArrowToBase1Touched;
		public ManualControlEvent OnArrowToBase2Touched;
		public ManualControlEvent OnArrowToBase3Touched;
		/// <summary>
		/// VisibilityEvent fields take one bool isVisible; each pairs by name with one write-only
		/// property further down (ApplyManualControlsVisibility with GuiVisibleManualControls,
		/// ApplyFieldBase1ActiveStatus with IsActiveBase1, ApplyArrowTLActiveStatus with
		/// IsActiveLaneArrowTopLeft, and so on), nine fields for nine properties.
		/// </summary>
		public VisibilityEvent ApplyManualControlsVisibility;
		public VisibilityEvent ApplyFieldHomeActiveStatus;
		public VisibilityEvent ApplyFieldBase1ActiveStatus;
		public VisibilityEvent ApplyFieldBase2ActiveStatus;
		public VisibilityEvent ApplyFieldBase3ActiveStatus;
		/// <summary>
		/// TL, TR, BL and BR here pair with the TopLeft, TopRight, BottomLeft and BottomRight
		/// lane-arrow properties.
		/// </summary>
		public VisibilityEvent ApplyArrowTLActiveStatus;
		public VisibilityEvent ApplyArrowTRActiveStatus;
		public VisibilityEvent ApplyArrowBLActiveStatus;
		public VisibilityEvent ApplyArrowBRActiveStatus;
		/// <summary>
		/// Private flag, false until set; not written anywhere in the members shown.
		/// </summary>
		private bool IsFieldVisible;
		/// <summary>
		/// Pitch selection, position, initiation and throw delegates each end with a bool
		/// isUserTriggered, which lets handlers treat player input apart from calls made by the
		/// game itself.
		/// </summary>
		private PitchSelectionChangeDelegate pitchSelectionChanged;
		private PitchPositionSetDelegate pitchPositionSet;
		private PitchInitiatedDelegate pitchInitiated;
		/// <summary>
		/// A single bool isPaused both pauses and resumes the pitch timer, so true and false travel
		/// through the same event.
		/// </summary>
		private RequestPitchTimerPauseStateDelegate pitchTimerPauseStateChanged;
		/// <summary>
		/// The request delegate carries no data and returns void, so the current pitch cannot come
		/// back from it; the answer travels through the separate reporting delegate on the next
		/// line, typed with a DB.Pitche.
		/// </summary>
		private RequestCurrentPitchSelectionDelegate requestPitchSelection;
		private ReportCurrentPitchSelectionDelegate pitchSelectionReported;
		private PitchThrownDelegate pitchThrown;
		/// <summary>
		/// Main action start carries three ints (totalTime, countdownTime, qteTime) of the same
		/// type, so their order at call sites is not checked by the compiler.
		/// </summary>
		private MainActionEventStartedDelegate mainActionEventStarted;
		private PitchConfirmedDelegate pitchConfirmed;
		/// <summary>
		/// Quitting carries a string returnToLevel; a null or empty string is passed on unchanged
		/// by the signature.
		/// </summary>
		private GameQuitDelegate gameQuit;
		private ConcedeMatchDelegate matchConceded;
		private RestartMatchDelegate matchRestarted;
		private TogglePauseDelegate togglePause;
		/// <summary>
		/// HideMenuCheatActiveDelegate is the only delegate type in this class that returns a value
		/// (bool); invoking a multicast delegate with several handlers returns only the last
		/// handler's result, and invoking it while null throws.
		/// </summary>
		private HideMenuCheatActiveDelegate hideMenuCheatActive;
		/// <summary>
		/// The next five fields carry the scoreboard pieces one by one: a player name string,
		/// innings, player score, opponent score, strikes with balls, and outs.
		/// </summary>
		private ProvidePlayerNameDelegate playerNameProvided;
		private ProvideInningsDelegate inningsProvided;
		private ProvidePlayerScoreDelegate playerScoreProvided;
		private ProvideOppScoreDelegate oppScoreProvided;
		private ProvideStrikeBallDelegate strikeBallProvided;
		private ProvideNumOutsDelegate numOutsProvided;
		/// <summary>
		/// The game scoreboard update carries a BitmapData, while the HUD scoreboard update on the
		/// next line takes no arguments.
		/// </summary>
		private GameScoreboardUpdatedDelegate gameScoreboardUpdated;
		private HUDScoreboardUpdatedDelegate hudScoreboardUpdated;
		/// <summary>
		/// Royal avatar updates carry a player name and an avatar path, both strings; the field's
		/// type name has no Delegate suffix, unlike most here.
		/// </summary>
		private RoyalAvatarUpdated royalAvatarUpdated;
		/// <summary>
		/// The royal scoreboard delegates carry lists; a handler that stores a list holds the same
		/// instance the caller passed.
		/// </summary>
		private HUDRoyalScoreboardUpdateDelegate hudRoyalScoreboardUpdated;
		private HUDRoyalScoreboardRoundDelegate hudRoyalScoreboardRounded;
		private HUDRoyalTimerDelegate hudRoyalTimerStarted;
		private HUDRoyalScoreboardShowTapToContine hudShowTapToContinue;
		private HUDRoyalCheatTogleScoreboardDelegate hudRoyalCheatTogledScoreboard;
		private HUDShowRoyalLocalRoundEndResultsDelegate hudRoyalLocalRoundEndResultsShowed;
		private HUDRoyalUpdateRoundResultsDelegate hudRoyalRoundResultsUpdated;
		private HUDShowRoyalGlobalRoundEndResultsDelegate hudRoyalGlobalRoundEndResultsShowed;
		private HUDShowFinalScoreDelegate hudFinalScoreShown;
		private HUDHideRoyalRoundEndResultsDelegate hudRoyalRoundEndResultsHiden;
		private HUDShowMatchResultsCheatDelegate hudMatchResultsCheatShow;
		/// <summary>
		/// Resuming the royal timer passes a double secondsSleeped rather than an int, unlike the
		/// other timer values here.
		/// </summary>
		private RoyalResumeTimerDelegate royalTimerResumed;
		/// <summary>
		/// The four home-run counters are parameterless notifications; their values can be queried
		/// with the HR_ members of HUDRequestDataType through RequestDataAction.
		/// </summary>
		private HRSwingsLeftUpdatedDelegate hrSwingsLeftUpdated;
		private HRTimeLeftUpdatedDelegate hrTimeLeftUpdated;
		private HRStreakUpdatedUpdatedDelegate hrStreakUpdated;
		private HRMultiplierUpdatedDelegate hrMultiplierUpdated;
		/// <summary>
		/// Substitution carries the previous and new DB.Athlete.ID, both of the same type, so
		/// swapping them compiles silently.
		/// </summary>
		private GameSubstitutionsDelegate substitutionChanged;
		private GameSubstitutionsRequestDelegate substitutionPauseRequested;
		/// <summary>
		/// The pause response carries success, a message, and whether this instance started the
		/// request, letting the requester and the other side react differently to one answer.
		/// </summary>
		private GameSubstitutionsResponseDelegate substitutionPauseResponse;
		private GameSubstitutionsExitDelegate substitutionExited;
		/// <summary>
		/// Opponent substitution enter and exit are parameterless and typed apart from the local
		/// substitution delegates, so handlers for the local flow cannot be attached to them by
		/// mistake.
		/// </summary>
		private OpponentSubstitutionEnterDelegate opponentSubstitutionEnter;
		private OpponentSubstitutionExitDelegate opponentSubstitutionExit;
		/// <summary>
		/// Forced closing of the substitution menu has its own delegate type, distinct from the
		/// ordinary exit in substitutionExited.
		/// </summary>
		private SubMenuForceClosedExitDelegate subMenuForceClosedExit;

		/// <summary>
		/// Static, so one map is shared by every GameBridgeComponent instance; its keys are
		/// FastTokenKey values and its values ints, and it is null until assigned.
		/// </summary>
		private static Dictionary<FastTokenKey,int> __FastAccessMap;

		/// <summary>
		/// Takes a bool that chooses between runner and base interaction plus one index, the same
		/// int the two single-index minimap delegates carry.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void MinimapInteraction(bool isRunnerInteraction, int index) { }

		/// <summary>
		/// Explicit add and remove accessors mean += and -= from outside call these accessors;
		/// outside code cannot invoke this event or assign it with =, which is the difference from
		/// the public ManualControlEvent and VisibilityEvent fields.
		/// </summary>
		public event MinimapBasesInteractionDelegate BasesInteractionRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		public event MinimapRunnersDelegate RunnersInteractionRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameters match MinimapBasesActionDelegate exactly, so the pair ProvideBaseAction and
		/// BaseActionProvided share one (int, MiniMapBaseState) shape.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ProvideBaseAction(int baseIndex, BridgeTypes.MiniMapBaseState baseActionType) { }

		public event MinimapBasesActionDelegate BaseActionProvided {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Implicit values are Swing = 0, BuntBegin = 1, BuntEnd = 2, Bunt = 3; default(BatType) is
		/// Swing, and inserting a member shifts the value of every member after it, which matters
		/// wherever the numbers are stored or compared.
		/// </summary>
		public enum BatType {
			Swing,
			BuntBegin,
			BuntEnd,
			// A whole bunt at once (the bat stick's forced bunt).
			Bunt,
		}
		/// <summary>
		/// The begin, change and end delegates are declared separately even with identical
		/// signatures, giving each step of a position drag its own event type.
		/// </summary>
		public delegate void BatterPositionChangeBeginDelegate(float position);
		public delegate void BatterPositionChangeDelegate(float position);
		public delegate void BatterPositionChangeEndDelegate(float position);
		public delegate void BattingActionConfirmedDelegate();
		public delegate void BattingActionUpdatedDelegate(float position);
		/// <summary>
		/// The controls delegate passes one BattingControlsType, so a handler gets the mode alone;
		/// BatControlsData further down bundles the same enum with handedness.
		/// </summary>
		public delegate void BattingControlsDelegate(BattingControlsType controlsType);
		/// <summary>
		/// Implicit values run Drag = 0, Tap = 1, ENABLE = 2, WATCH = 3, DISABLE = 4, BLOCK = 5,
		/// ENABLE_CONTROLS_HIDE_UI = 6, WATCH_CONTROLS_HIDE_UI = 7; default(BattingControlsType) is
		/// Drag.
		/// </summary>
		public enum BattingControlsType {
			Drag,
			Tap,
			// The home-run HUD's control changes (HUD/HUDHRMenu): unlock, lock, and unlock after hiding the UI
			ENABLE,
			WATCH,
			DISABLE,
			BLOCK,
			/// <summary>
			/// The two _HIDE_UI members pair with ENABLE and WATCH above, so code that switches on
			/// the plain mode must handle these two as well to cover the same cases.
			/// </summary>
			ENABLE_CONTROLS_HIDE_UI,
			WATCH_CONTROLS_HIDE_UI,
		}
		public delegate void BuntingActionConfirmedDelegate(bool buntEnabled);
		/// <summary>
		/// Takes only the strategy, unlike FieldingSelectionDelegate below, which also takes a
		/// DB.Database.
		/// </summary>
		public delegate void ChangeFieldingDelegate(DB.FieldingStrategy fieldingStrategy);
		public delegate void CheatsUpdateDelegate(List<string> cheats);
		/// <summary>
		/// forceShown travels with the CommentaryData, so one call carries both what to show and
		/// whether to show it regardless of other conditions.
		/// </summary>
		public delegate void CommentaryBoxDelegate(CommentaryData commentaryData, bool forceShown);
		public delegate void ConcedeMatchDelegate();
		public delegate void ConnectionLostDelegate();
		public delegate void DebugHudToggleDelegate(bool visible);
		/// <summary>
		/// Debug info is keyed by DebugInfoType with a free-form message string.
		/// </summary>
		public delegate void DebugInfoDelegate(DebugInfoType infoType, string message);
		public delegate void EmoteSelectionDelegate(DB.Emotes emote, DB.Database db);
		/// <summary>
		/// Carries both the state being left and the state entered, so a handler can act on a
		/// specific transition rather than only on the destination.
		/// </summary>
		public delegate void EnterStateDelegate(GameStateType oldState, GameStateType newState, bool isPitching);
		public delegate void EnterUIStateDelegate(GameUIStateType newState, bool isAttacking);
		public delegate void EnterVisualStateDelegate(GameStateType newState);
		public delegate void FieldingSelectionDelegate(DB.FieldingStrategy fieldingStrategy, DB.Database db);
		public delegate void GameMenusDelegate(GameMenusAction action);
		public delegate void GameQuitDelegate(string returnToLevel);
		/// <summary>
		/// BitmapData is a reference type, so handlers that keep it share the caller's instance.
		/// </summary>
		public delegate void GameScoreboardUpdatedDelegate(Ixtarex.Engine.UI.Flash.Display.BitmapData bitmapData);
		public delegate void GameSubstitutionsDelegate(DB.Athlete.ID previousAthleteID, DB.Athlete.ID newAthleteID);
		public delegate void GameSubstitutionsExitDelegate();
		public delegate void GameSubstitutionsRequestDelegate();
		/// <summary>
		/// Three parameters describe one response: whether it succeeded, a message, and whether
		/// this same instance started the request.
		/// </summary>
		public delegate void GameSubstitutionsResponseDelegate(bool requestSuccess, string requestMessage, bool initiatedByThisInstance);
		public delegate void HRMultiplierUpdatedDelegate();
		public delegate void HRStreakUpdatedUpdatedDelegate();
		public delegate void HRSwingsLeftUpdatedDelegate();
		public delegate void HRTimeLeftUpdatedDelegate();
		public delegate void HUDHideRoyalRoundEndResultsDelegate();
		public delegate void HUDLoadedDelegate();
		/// <summary>
		/// Results come back through the Action&lt;object&gt; callback rather than a return value,
		/// so the caller gets nothing unless some handler calls it, and must cast the object;
		/// params object[] args lets callers add zero or more extra arguments, and with none given
		/// args is an empty array, not null.
		/// </summary>
		public delegate void HUDRequestDataDelegate(HUDRequestDataType requestDataType, Action<object> action, params object[] args);
		/// <summary>
		/// 46 members with implicit values 0 to 45 (HUD_CurrentPitcherPitchTypes = 0,
		/// HUD_GetRoyaleUserAvatar = 45); every member after an inserted or removed one changes
		/// value, so any stored or transmitted numbers would no longer match.
		/// </summary>
		public enum HUDRequestDataType {
			HUD_CurrentPitcherPitchTypes,
			HUD_CurrentPitcherStamina,
			HUD_CurrentPitcherMaxStamina,
			HUD_PitchSelectionHoldingTime,
			HUD_PitchSelectionHoldingDisplacement,
			HUD_CurrentBatterHandedness,
			HUD_CurrentBatterId,
			HUD_CurrentPitchControlsData,
			HUD_PitchSpeedRangeString,
			HUD_BattingTypeSelectionLimits,
			HUD_PitchingTargetZone,
			HUD_PitchingTargetBall,
			HUD_CurrentPitcherId,
			HUD_UpdateStrikes,
			HUD_UpdateBalls,
			HUD_UpdateScoreboard,
			HUD_FixedScoreboard,
			HUD_UpdateOuts,
			HUD_UpdateHomeScore,
			HUD_UpdateVisitorScore,
			HUD_UpdateFieldRunners,
			HUD_UpdateInningsCount,
			HUD_UpdateInningsStatus,
			HUD_UpdateMiniMapRunnersColors,
			HUD_HomeTeamName,
			HUD_AwayTeamName,
			HUD_IsLocalHome,
			/// <summary>
			/// HomeClubID, AwayClubID and LastPlayedMatchType have no HUD_ prefix, and the Subs_
			/// members group substitution queries; the prefix is only part of the name and changes
			/// nothing in how a member is handled.
			/// </summary>
			HomeClubID,
			AwayClubID,
			LastPlayedMatchType,
			Subs_IsPlayerAttacking,
			Subs_GetCurrentActiveAthlete,
			Subs_GetBattingSubstitutionUsed,
			Subs_GetPitchingSubstitutionUsed,
			HUD_InningsScores,
			HUD_CurrentStadium,
			HUD_PlatesWithRunners,
			HUD_GetFieldingLayout,
			/// <summary>
			/// The four HR_ members line up with the parameterless HR update methods, which carry
			/// no values themselves.
			/// </summary>
			HR_UpdateSwingsLeft,
			HR_UpdateTimeLeft,
			HR_UpdateStreak,
			HR_UpdateMultiplier,
			/// <summary>
			/// HUD_UpdateScoreboardRoyal (42) and HUD_UpdateScoreboardRoyale (44) are separate
			/// members with different values, so a switch on one does not catch the other.
			/// </summary>
			HUD_UpdateScoreboardRoyal,
			HUD_RoyalRoundTimeout,
			HUD_UpdateScoreboardRoyale,
			HUD_GetRoyaleUserAvatar,
		}
		public delegate void HUDRoyalCheatTogleScoreboardDelegate(bool value);
		/// <summary>
		/// Takes a List&lt;PlayerRoyalInfo&gt;, one entry per player as the caller builds it.
		/// </summary>
		public delegate void HUDRoyalScoreboardRoundDelegate(List<PlayerRoyalInfo> players);
		public delegate void HUDRoyalScoreboardShowTapToContine();
		/// <summary>
		/// A list of key/value pairs keeps the order the caller built and, unlike a dictionary,
		/// allows duplicate keys; changedId and scoreChange travel alongside it.
		/// </summary>
		public delegate void HUDRoyalScoreboardUpdateDelegate(List<KeyValuePair<string,int>> sortedScoreList, string changedId, int scoreChange);
		/// <summary>
		/// roundTime is a plain int and nothing in the signature fixes its unit.
		/// </summary>
		public delegate void HUDRoyalTimerDelegate(int roundTime);
		public delegate void HUDRoyalUpdateRoundResultsDelegate(List<string> finishedPlayer);
		public delegate void HUDScoreboardUpdatedDelegate();
		public delegate void HUDShowFinalScoreDelegate(int score);
		public delegate void HUDShowMatchResultsCheatDelegate(Dictionary<string, string> infoDict);
		/// <summary>
		/// The loosedPlayers list comes with two ints, screenTime and finalScoreMsLeft, of the same
		/// type, so their order is not checked at compile time.
		/// </summary>
		public delegate void HUDShowRoyalGlobalRoundEndResultsDelegate(List<string> loosedPlayers, int screenTime, int finalScoreMsLeft);
		public delegate void HUDShowRoyalLocalRoundEndResultsDelegate(List<string> finishedPlayer);
		public delegate void HideDistanceMessageDelegate();
		public delegate void HideHitMessageDelegate();
		/// <summary>
		/// Returning bool makes this delegate a query; with no handler attached the field is null
		/// and cannot be invoked.
		/// </summary>
		public delegate bool HideMenuCheatActiveDelegate();
		/// <summary>
		/// One bool isBatter lets a single hide event serve both the batter and the pitcher stats
		/// panels.
		/// </summary>
		public delegate void HideStatsTransition(bool isBatter);
		public delegate void HitReplayDelegate();
		public delegate void MainActionEventStartedDelegate(int totalTime, int countdownTime, int qteTime);
		/// <summary>
		/// ManualControlEvent takes and returns nothing, so a touch hook carries no position or
		/// target; which hook fires is the only information.
		/// </summary>
		public delegate void ManualControlEvent();
		public delegate void MatchSetUpCompletedDelegate();
		public delegate void MinimapBasesActionDelegate(int baseIndex, BridgeTypes.MiniMapBaseState baseActionType);
		public delegate void MinimapBasesInteractionDelegate(int baseIndex);
		public delegate void MinimapRunnersDelegate(int runnerIndex);
		public delegate void OpponentSubstitutionEnterDelegate();
		public delegate void OpponentSubstitutionExitDelegate();
		public delegate void PitchConfirmedDelegate();
		/// <summary>
		/// Initiating a pitch carries the chosen DB.Pitche and a Coord together, where selection
		/// and position-set each carry only one of them.
		/// </summary>
		public delegate void PitchInitiatedDelegate(DB.Pitche pitch, Coord coord, bool isUserTriggered);
		public delegate void PitchPositionSetDelegate(Coord coord, bool isUserTriggered);
		public delegate void PitchSelectionChangeDelegate(DB.Pitche pitch, bool isUserTriggered);
		public delegate void PitchThrownDelegate(PitchThrowResult pitchThrowResult, bool isUserTriggered);
		/// <summary>
		/// Values PVP = 0, PVE = 1, Other = 2; default(PlayedMatchType) is PVP.
		/// </summary>
		public enum PlayedMatchType {
			PVP,
			PVE,
			Other,
		}
		public delegate void PlayerLeftGameDelegate();
		public delegate void ProvideInningsDelegate(int value);
		public delegate void ProvideNumOutsDelegate(int value);
		public delegate void ProvideOppScoreDelegate(int value);
		public delegate void ProvidePlayerNameDelegate(string name);
		public delegate void ProvidePlayerScoreDelegate(int value);
		/// <summary>
		/// strikes then balls, both int; swapping the two arguments at a call site compiles without
		/// warning.
		/// </summary>
		public delegate void ProvideStrikeBallDelegate(int strikes, int balls);
		public delegate void ReconnectMenuClosedDelegate();
		public delegate void ReportCurrentPitchSelectionDelegate(DB.Pitche pitch);
		public delegate void RequestCurrentPitchSelectionDelegate();
		public delegate void RequestPitchTimerPauseStateDelegate(bool isPaused);
		public delegate void RequestPlayerModeDelegate(BridgeTypes.PlayerMode type);
		public delegate void RestartMatchDelegate();
		public delegate void RoyalAvatarUpdated(string playerName, string avatarPath);
		/// <summary>
		/// secondsSleeped is a double, so fractions of a second survive.
		/// </summary>
		public delegate void RoyalResumeTimerDelegate(double secondsSleeped);
		public delegate void RunnerButtonPressedDelegate();
		public delegate void SetHomeRunDerbyTargetScoreDelegate(int targetScore);
		/// <summary>
		/// Batter stats arrive as one untyped object and pitcher stats as two; handlers must cast,
		/// and a wrong explicit cast throws InvalidCastException.
		/// </summary>
		public delegate void ShowBatterStatsTransition(object obj);
		public delegate void ShowDistanceMessageDelegate(int distance);
		/// <summary>
		/// topPosition picks between two placements for the emote of the given club.
		/// </summary>
		public delegate void ShowEmoteDelegate(DB.Emotes emote, DB.Club.ID clubId, bool topPosition);
		public delegate void ShowHitMessageDelegate(DB.BatHitSections hitSection, DB.SwingStyles swingStyle);
		public delegate void ShowHitReplayDelegate(HitReplayData replayData);
		public delegate void ShowMessageDelegate(BridgeTypes.MessageData messageData);
		public delegate void ShowPitchMessageDelegate(PitchMessageData messageData);
		public delegate void ShowPitcherStatsTransition(object obj1, object obj2);
		public delegate void ShowWaitingForOpponentDelegate(bool show);
		public delegate void SkipButtonPressedDelegate();
		public delegate void SkipButtonShownDelegate(bool show);
		public delegate void SkipCutsceneDelegate();
		/// <summary>
		/// The press carries a MatchDataState.StealBaseState, a different type from the
		/// StealButtonState used to set the button's look.
		/// </summary>
		public delegate void StealButtonPressedDelegate(MatchDataState.StealBaseState stealBaseState);
		/// <summary>
		/// Disabled = 0, Enabled = 1, Stealing = 2; default(StealButtonState) is Disabled, so a
		/// field left unset reads as disabled.
		/// </summary>
		public enum StealButtonState {
			Disabled,
			Enabled,
			Stealing,
		}
		/// <summary>
		/// State and plate travel together, so each call sets the button for one PlateId.
		/// </summary>
		public delegate void StealButtonStateSetDelegate(StealButtonState state, PlateId plateId);
		public delegate void SubMenuForceClosedExitDelegate();
		public delegate void TogglePauseDelegate();
		public delegate void UpdateBatterBarPositionDelegate(float position);
		public delegate void UpdateRoyalPlayersFoundDelegate(int count, int max);
		/// <summary>
		/// Shared by the nine VisibilityEvent fields; each takes one bool isVisible.
		/// </summary>
		public delegate void VisibilityEvent(bool isVisible);
		public delegate void VoiceControlButtonPressedDelegate();
		public delegate void VoiceControlButtonStateSetDelegate(VoiceControlState state);
		/// <summary>
		/// Value type: assigning or passing it copies both fields, and default(BatControlsData) is
		/// Drag with isRightHanded false.
		/// </summary>
		public struct BatControlsData {
			public BattingControlsType batControlsType;
			public bool isRightHanded;
		}
		/// <summary>
		/// Disabled = 0, Enabled = 1, Speaking = 2; default(VoiceControlState) is Disabled.
		/// </summary>
		public enum VoiceControlState {
			Disabled,
			Enabled,
			Speaking,
		}
		/// <summary>
		/// First of three calls with the same float position parameter, matching
		/// BatterPositionChangeBegin, then BatterPositionChanged, then BatterPositionChangeEnd by
		/// name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void BeginChangingBatterPosition(float position) { }

		public event BatterPositionChangeBeginDelegate BatterPositionChangeBegin {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Same float parameter as BatterPositionChangeDelegate, the middle step between begin and
		/// end.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ChangeBatterPosition(float position) { }

		public event BatterPositionChangeDelegate BatterPositionChanged {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Closes the begin, change and end trio with the same float position.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void EndChangingBatterPosition(float position) { }

		public event BatterPositionChangeEndDelegate BatterPositionChangeEnd {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Matches BattingActionUpdatedDelegate's single float.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateBattingAction(float position) { }

		public event BattingActionUpdatedDelegate BattingActionUpdated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// No arguments, matching BattingActionConfirmedDelegate; any position must have been given
		/// earlier through UpdateBattingAction.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ConfirmBattingAction() { }

		public event BattingActionConfirmedDelegate BattingActionConfirmed {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes the same bool as BuntingActionConfirmedDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ConfirmBuntingAction(bool buntEnabled) { }

		public event BuntingActionConfirmedDelegate BuntingActionConfirmed {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes one BattingControlsType, any of the eight values listed in that enum.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SelectBattingControlsType(BattingControlsType controlsType) { }

		public event BattingControlsDelegate BattingControlsChanged {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes the same (StealButtonState, PlateId) pair as StealButtonStateSetDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetStealButtonState(StealButtonState state, PlateId plateId) { }

		public event StealButtonStateSetDelegate StealButtonStateSet {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes the MatchDataState.StealBaseState that StealButtonPressedDelegate carries.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void PressStealButton(MatchDataState.StealBaseState stealBaseState) { }

		public event StealButtonPressedDelegate StealButtonPressed {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// One float, the same shape as UpdateBatterBarPositionDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateBatterBarPosition(float position) { }

		public event UpdateBatterBarPositionDelegate BatterBarPositionUpdated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless, matching MatchSetUpCompletedDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void MatchSetUpComplete() { }

		public event MatchSetUpCompletedDelegate MatchSetUpCompleted {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameters copy HUDRequestDataDelegate one for one, including params, so a call like
		/// RequestDataAction(HUDRequestDataType.HUD_CurrentBatterId, cb) yields an empty args
		/// array.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RequestDataAction(HUDRequestDataType requestDataType, Action<object> action, params object[] args) { }

		public event HUDRequestDataDelegate HUDDataRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// MenuActionEvent and AlertPopUpEvent both take a GameMenusAction, the one argument of
		/// GameMenusDelegate, and GameMenusChanged is the only event of that type here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void MenuActionEvent(GameMenusAction action) { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AlertPopUpEvent(GameMenusAction action) { }
		/// <summary>
		/// Takes (count, max) in the same order as UpdateRoyalPlayersFoundDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateRoyalPlayersFounded(int count, int max) { }

		public event UpdateRoyalPlayersFoundDelegate RoyalPlayersFoundUpdated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Only event typed GameMenusDelegate; both menu methods above take its GameMenusAction
		/// argument.
		/// </summary>
		public event GameMenusDelegate GameMenusChanged {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless, matching PlayerLeftGameDelegate and the OnPlayerLeftGame event.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void PlayerLeftGame() { }

		public event PlayerLeftGameDelegate OnPlayerLeftGame {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless, matching ReconnectMenuClosedDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CloseReconnectMenu() { }

		public event ReconnectMenuClosedDelegate ReconnectMenuClosed {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// One bool decides show or hide, so one event serves both.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowSkipButton(bool show) { }

		public event SkipButtonShownDelegate SkipButtonShown {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless press, separate from the show/hide call above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void PressSkipButton() { }

		public event SkipButtonPressedDelegate SkipButtonPressed {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Same (DB.Emotes, DB.Database) pair as EmoteSelectionDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void EmoteSelection(DB.Emotes emote, DB.Database db) { }

		public event EmoteSelectionDelegate EmoteSelected {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Same three arguments as ShowEmoteDelegate: emote, club and top-position flag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowEmote(DB.Emotes emote, DB.Club.ID clubId, bool topPosition) { }

		public event ShowEmoteDelegate EmoteShown {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes the strategy with a DB.Database, matching FieldingSelectionDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void FieldingSelection(DB.FieldingStrategy fieldingStrategy, DB.Database db) { }

		public event FieldingSelectionDelegate FieldingSelected {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes only the strategy, matching ChangeFieldingDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ChangeFielding(DB.FieldingStrategy fieldingStrategy) { }

		public event ChangeFieldingDelegate FieldingChanged {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Passes the old and new GameStateType plus a bool, the three-argument shape of
		/// EnterStateDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void EnteredNewState(GameStateType oldState, GameStateType newState, bool isBatting) { }

		public event EnterStateDelegate GameStateChanged {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Only the new state, as EnterVisualStateDelegate takes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void EnteredNewVisualState(GameStateType newState) { }

		public event EnterVisualStateDelegate GameVisualStateChanged {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes the cheat list by reference; the list itself is not copied by the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CheatsUpdate(List<string> cheats) { }

		public event CheatsUpdateDelegate GameCheatsChanged {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes a GameUIStateType and an isAttacking flag, the shape of EnterUIStateDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void EnteredNewUIState(GameUIStateType newState, bool isAttacking) { }

		public event EnterUIStateDelegate GameUIStateChanged {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// One bool visible, the shape of DebugHudToggleDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ToggleDebugHUD(bool visible) { }

		public event DebugHudToggleDelegate DebugHudVisibilityToggled {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes a DebugInfoType and a message, matching DebugInfoDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateDebugInfo(DebugInfoType infoType, string message) { }

		public event DebugInfoDelegate DebugInfoChanged {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless, matching HUDLoadedDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HUDLoaded() { }

		public event HUDLoadedDelegate HUDLoadedSuccessfully {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless, matching SkipCutsceneDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SkipCurrentCutscene() { }

		public event SkipCutsceneDelegate CutsceneSkipped {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Two untyped objects, as ShowPitcherStatsTransition takes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowPitcherStats(object obj1, object obj2) { }

		public event ShowPitcherStatsTransition OnPitcherStatsShown {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// One untyped object, as ShowBatterStatsTransition takes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowBatterStats(object obj) { }

		public event ShowBatterStatsTransition OnBatterStatsShown {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Both hide methods are parameterless, yet they share one event type, HideStatsTransition,
		/// whose bool isBatter is the only thing that lets a handler tell batter from pitcher.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HideBatterTransitionStats() { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HidePitcherTransitionStats() { }

		public event HideStatsTransition OnStatsHidden {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes a BridgeTypes.MessageData, the argument of ShowMessageDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RequestAnimatedMessage(BridgeTypes.MessageData messageData) { }

		public event ShowMessageDelegate AnimatedMessageRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes a PitchMessageData, separate from the general animated message above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RequestPitchMessage(PitchMessageData messageData) { }

		public event ShowPitchMessageDelegate PitchMessageRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes hit section and swing style, matching ShowHitMessageDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowHitMessage(DB.BatHitSections hitSection, DB.SwingStyles swingStyle) { }

		public event ShowHitMessageDelegate ShowHitMessageRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HideHitMessage() { }

		public event HideHitMessageDelegate HideHitMessageRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// One int distance; hiding is the separate HideDistanceMessage call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowDistanceMessage(int distance) { }

		public event ShowDistanceMessageDelegate ShowDistanceMessageRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// One int target score; the matching event carries an Event suffix in its name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetHomeRunDerbyTargetScore(int targetScore) { }

		public event SetHomeRunDerbyTargetScoreDelegate SetHomeRunDerbyTargetScoreEvent {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HideDistanceMessage() { }

		public event HideDistanceMessageDelegate HideDistanceMessageRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes a BridgeTypes.PlayerMode, matching RequestPlayerModeDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RequestPlayerMode(BridgeTypes.PlayerMode type) { }

		public event RequestPlayerModeDelegate PlayerModeRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Content and the forceShown flag travel together in one call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowCommentaryBox(CommentaryData commentaryData, bool forceShown) { }

		public event CommentaryBoxDelegate CommentaryBoxRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes a HitReplayData; HideHitReplay below takes nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowHitReplay(HitReplayData replayData) { }

		public event ShowHitReplayDelegate ShowHitReplayRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HideHitReplay() { }

		public event HitReplayDelegate HideHitReplayRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// One bool show covers both showing and hiding the waiting notice.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowWaitingForOpponent(bool show) { }

		public event ShowWaitingForOpponentDelegate ShowWaitingForOpponentRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes a VoiceControlState, any of Disabled, Enabled or Speaking.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetVoiceControlButtonState(VoiceControlState state) { }

		public event VoiceControlButtonStateSetDelegate VoiceControlButtonStateSet {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless press, separate from setting the button's state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void PressVoiceControlButton() { }

		public event VoiceControlButtonPressedDelegate VoiceControlButtonPressed {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless, matching ConnectionLostDelegate and the OnConnectionLost event.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ConnectionLost() { }

		public event ConnectionLostDelegate OnConnectionLost {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Set-only property: reading it does not compile, so code that needs the current value has
		/// to keep it elsewhere; it pairs by name with the ApplyManualControlsVisibility field.
		/// </summary>
		public bool GuiVisibleManualControls {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { }
		}

		/// <summary>
		/// Each IsActive property has only a setter and pairs with one VisibilityEvent field: Home
		/// with ApplyFieldHomeActiveStatus, Base1 to Base3 with the matching
		/// ApplyFieldBaseNActiveStatus.
		/// </summary>
		public bool IsActiveHome {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { }
		}

		public bool IsActiveBase1 {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { }
		}

		public bool IsActiveBase2 {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { }
		}

		public bool IsActiveBase3 {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { }
		}

		/// <summary>
		/// The four lane-arrow setters pair with ApplyArrowTL, TR, BL and BR ActiveStatus in that
		/// order.
		/// </summary>
		public bool IsActiveLaneArrowTopLeft {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { }
		}

		public bool IsActiveLaneArrowTopRight {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { }
		}

		public bool IsActiveLaneArrowBottomLeft {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { }
		}

		public bool IsActiveLaneArrowBottomRight {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { }
		}

		/// <summary>
		/// Public entry for clearing the ManualControlEvent and VisibilityEvent fields, the two
		/// public delegate field groups, through the DisposeEvent helpers below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DisposeControlsEvents() { }
		/// <summary>
		/// ref lets the helper reassign the caller's field itself, which a by-value parameter could
		/// not; the overloads exist because ManualControlEvent and VisibilityEvent are distinct
		/// delegate types with no conversion between them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void DisposeEvent(ref ManualControlEvent eventToDispose) { }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void DisposeEvent(ref VisibilityEvent eventToDispose) { }

		/// <summary>
		/// Takes the pitch and the isUserTriggered flag, matching PitchSelectionChangeDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ChangePitchSelection(DB.Pitche pitch, bool isUserTriggered) { }

		public event PitchSelectionChangeDelegate PitchSelectionChanged {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes both a Game.Coord and an Ixtarex.Engine.Vector2 along with isUserTriggered, while
		/// SetPitchPosition below takes only the Coord.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdatePitchPosition(Game.Coord coord, Ixtarex.Engine.Vector2 coordFloat, bool isUserTriggered) { }

		public event PitchPositionUpdatedDelegate PitchPositionUpdated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Coord plus flag, the same shape as PitchPositionSetDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetPitchPosition(Game.Coord coord, bool isUserTriggered) { }

		public event PitchPositionSetDelegate PitchPositionSet {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Pitch, coordinate and flag in one call, matching PitchInitiatedDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void InitiatePitch(DB.Pitche pitch, Coord coord, bool isUserTriggered) { }

		public event PitchInitiatedDelegate PitchInitiated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// One bool for both pause and resume, as RequestPitchTimerPauseStateDelegate takes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RequestPitchTimerState(bool isPaused) { }

		public event RequestPitchTimerPauseStateDelegate PitchTimerPauseStateChanged {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless; the selected pitch is delivered through ReportedPitchSelection and
		/// OnPitchSelectionReported, not returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RequestCurrentPitchSelection() { }

		public event RequestCurrentPitchSelectionDelegate RequestPitchSelection {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Carries the DB.Pitche that answers RequestCurrentPitchSelection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ReportedPitchSelection(DB.Pitche pitch) { }

		public event ReportCurrentPitchSelectionDelegate OnPitchSelectionReported {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes a PitchThrowResult and the isUserTriggered flag, matching PitchThrownDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ThrowPitch(PitchThrowResult pitchThrowResult, bool isUserTriggered) { }

		public event PitchThrownDelegate PitchThrown {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Three same-typed ints whose order must match MainActionEventStartedDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void StartMainActionEvent(int totalTime, int countdownTime, int qteTime) { }

		public event MainActionEventStartedDelegate MainActionEventStarted {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless, matching PitchConfirmedDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ConfirmPitch() { }

		public event PitchConfirmedDelegate PitchConfirmed {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Passes returnToLevel as given; the signature does not reject null or empty strings.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void GameQuit(string returnToLevel) { }

		public event GameQuitDelegate OnGameQuit {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless, matching ConcedeMatchDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ConcedeMatch() { }

		public event ConcedeMatchDelegate OnMatchConceded {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless, matching RestartMatchDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RestartMatch() { }

		public event RestartMatchDelegate OnMatchRestarted {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// One call toggles pause, so repeated calls alternate and carry no target state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void TogglePauseMatch() { }

		public event TogglePauseDelegate OnTogglePause {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// The event whose delegate returns bool; with several subscribers only the last one's
		/// answer is returned when the delegate is invoked.
		/// </summary>
		public event HideMenuCheatActiveDelegate OnHideMenuCheatActive {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// A string name, matching ProvidePlayerNameDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ProvidePlayerName(string name) { }

		public event ProvidePlayerNameDelegate PlayerNameProvided {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// One int, the same shape as the score and outs methods that follow, so mixing them up is
		/// not caught by the compiler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ProvideInnings(int value) { }

		public event ProvideInningsDelegate InningsProvided {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ProvidePlayerScore(int value) { }

		public event ProvidePlayerScoreDelegate PlayerScoreProvided {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ProvideOppScore(int value) { }

		public event ProvideOppScoreDelegate OppScoreProvided {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// strikes first, balls second, matching ProvideStrikeBallDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ProvideStrikeBall(int strikes, int balls) { }

		public event ProvideStrikeBallDelegate StrikeBallProvided {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ProvideNumOuts(int value) { }

		public event ProvideNumOutsDelegate NumOutsProvided {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes a BitmapData; UpdateHUDScoreboard below takes nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateGameScoreboard(Ixtarex.Engine.UI.Flash.Display.BitmapData bitmapData) { }

		public event GameScoreboardUpdatedDelegate GameScoreboardUpdated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateHUDScoreboard() { }

		public event HUDScoreboardUpdatedDelegate HUDScoreboardUpdated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Declared ahead of its method NotifyRoyalAvatarUpdated; member order in a C# class has no
		/// effect on how either is used.
		/// </summary>
		public event RoyalAvatarUpdated OnRoyalAvatarUpdated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Player name first, avatar path second, both strings, so swapping them compiles silently.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void NotifyRoyalAvatarUpdated(string playerName, string avatarPath) { }

		public event HUDRoyalScoreboardUpdateDelegate HUDRoyalScoreboardUpdated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Same list, id and change arguments as HUDRoyalScoreboardUpdateDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateHUDRoyalScoreboard(List<KeyValuePair<string,int>> sortedScoreList, string changedId, int scoreChange) { }

		public event HUDRoyalScoreboardRoundDelegate HUDRoyalScoreboardRounded {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes the List&lt;PlayerRoyalInfo&gt;, matching HUDRoyalScoreboardRoundDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RoundHUDRoyalScoreboard(List<PlayerRoyalInfo> players) { }

		public event HUDRoyalTimerDelegate HUDRoyalTimerStarted {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// One int roundTime, matching HUDRoyalTimerDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void StartHUDRoyalTimer(int roundTime) { }

		public event HUDRoyalScoreboardShowTapToContine HUDShowTapToContinue {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless, matching HUDRoyalScoreboardShowTapToContine.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowTapToContinue() { }

		public event HUDRoyalCheatTogleScoreboardDelegate HUDRoyalCheatTogledScoreboard {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// One bool value, matching HUDRoyalCheatTogleScoreboardDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HUDCheatTogleScoreboard(bool value) { }

		public event HUDShowRoyalLocalRoundEndResultsDelegate HUDRoyalLocalRoundEndResultsShowed {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Local round results take the finishedPlayer list of strings.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HUDShowRoyalLocalRoundEndResults(List<string> finishedPlayer) { }

		public event HUDRoyalUpdateRoundResultsDelegate HUDRoyalRoundResultsUpdated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Same List&lt;string&gt; shape as the local round results, but a different delegate type
		/// and event.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HUDRoyalUpdateRoundResults(List<string> finishedPlayer) { }

		public event HUDShowRoyalGlobalRoundEndResultsDelegate HUDRoyalGlobalRoundEndResultsShowed {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Global results add two ints to the player list, in the order of
		/// HUDShowRoyalGlobalRoundEndResultsDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HUDShowRoyalGlobalRoundEndResults(List<string> loosedPlayers, int screenTime, int finalScoreMsLeft) { }

		public event HUDShowFinalScoreDelegate HUDFinalScoreShown {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// One int score, matching HUDShowFinalScoreDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HUDShowFinalScore(int score) { }

		public event HUDHideRoyalRoundEndResultsDelegate HUDRoyalRoundEndResultsHiden {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless hide for the round-end results shown by the two methods above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HUDHideRoyalRoundEndResults() { }

		public event HUDShowMatchResultsCheatDelegate HUDMatchResultsCheatShow {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes a Dictionary&lt;string,string&gt;, so keys are unique and order is not guaranteed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HUDShowCheatMatchResults(Dictionary<string,string> infoDict) { }

		public event RoyalResumeTimerDelegate RoyalTimerResumed {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Takes a double secondsSleeped, matching RoyalResumeTimerDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RoyalTimerResume(double secondsSleeped) { }

		/// <summary>
		/// The four HR update methods take no values; the current numbers can be queried with
		/// HR_UpdateSwingsLeft, HR_UpdateTimeLeft, HR_UpdateStreak or HR_UpdateMultiplier through
		/// RequestDataAction.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateHRSwingsLeft() { }

		public event HRSwingsLeftUpdatedDelegate HRSwingsLeftUpdated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateHRTimeLeft() { }

		public event HRTimeLeftUpdatedDelegate HRTimeLeftUpdated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateHRStreak() { }

		public event HRStreakUpdatedUpdatedDelegate HRStreakUpdated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateHRMultiplier() { }

		public event HRMultiplierUpdatedDelegate HRMultiplierUpdated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Previous athlete first, new athlete second, both DB.Athlete.ID.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SubstitutionAction(DB.Athlete.ID previousAthleteID, DB.Athlete.ID newAthleteID) { }

		public event GameSubstitutionsDelegate SubstitutionChanged {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless request; the answer comes through RespondSubstitutionPause and
		/// SubstitutionPauseResponse.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RequestSubstitutionPause() { }

		public event GameSubstitutionsRequestDelegate SubstitutionPauseRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Same three arguments as GameSubstitutionsResponseDelegate, including the flag for which
		/// instance started the request.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RespondSubstitutionPause(bool requestSuccess, string requestMessage, bool initiatedByThisInstance) { }

		public event GameSubstitutionsResponseDelegate SubstitutionPauseResponse {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Parameterless ordinary exit, separate from ForceCloseSubsMenu.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ExitSubstitution() { }

		public event GameSubstitutionsExitDelegate SubstitutionExited {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Opponent enter and exit are parameterless and use their own delegate types and
		/// On-prefixed events.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OpponentSubstitutionEnter() { }

		public event OpponentSubstitutionEnterDelegate OnOpponentSubstitutionEnter {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OpponentSubstitutionExit() { }

		public event OpponentSubstitutionExitDelegate OnOpponentSubstitutionExit {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Forced close has its own event, SubMenuForceClosedExit, so handlers can react to it
		/// apart from the ordinary substitution exit.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ForceCloseSubsMenu() { }

		public event SubMenuForceClosedExitDelegate SubMenuForceClosedExit {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { }
		}

		/// <summary>
		/// Public parameterless constructor; instance fields keep their defaults, null for
		/// delegates and false for the two bools, until something assigns them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GameBridgeComponent() { }

		/// <summary>
		/// Explicit interface implementation: it can be called only through an IFastAccess
		/// reference, not through a GameBridgeComponent variable, and takes an int token, an int
		/// level and an untyped value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}
}
