/*
 * Runs the heads-up display for a multi-player batting round. The constructor builds the HUD
 * widgets. Show, ShowComplete and AddListeners wire them to GameBridge, game-event and input
 * callbacks, and Hide and RemoveListeners detach those callbacks before Dispose stops the timers
 * and releases the widgets. UI-state changes switch the bat controls between batting and pitching
 * modes, and taps and controller bumpers feed the chase widget and the base-steal state. Match
 * score lists fill the rival rows of a three-row rank panel, and round timers count down in 1000
 * ms steps before round results lead to a delayed final-score screen. Fields such as currentState,
 * newBatter, FTUEPlaying, scoreList and playersInfo are shared between callbacks, so their values
 * depend on which events have already arrived.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DB;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.BaseLogic;
using Ixtarex.Engine.CommandManagement;
using static Ixtarex.Engine.Gamepad;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.ManagerModel;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.ResourceManagement;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Jeeves.ClientLib;
using UserInterface.Core.Navigation;
using static UserInterface.GameBridgeComponent;
using UserInterface.HUD.Batting;
using UserInterface.HUD.Commentaries;
using UserInterface.HUD.HomeRun;
using UserInterface.HUD.Messages;
using UserInterface.HUD.Scores;
using UserInterface.HUD.Stats;
using UserInterface.Menus.Shared.Interactive;
using Ixtarex.Engine.UI.Flash.Engine.InputEvent;
using UserInterface.Ballistic;
using UnityEngine;
using Math = System.Math;
using Mathf = UnityEngine.Mathf;
using MessageData = UserInterface.BridgeTypes.MessageData;

namespace UserInterface.HUD
{
    internal partial class HUDBBRoyalMenu : MenuPlus, IFastAccess
    {
        public int swingsCurrent;

        public MessagesDisplay messageManager;
        public MessagesDisplay tipMessageManager;

        public HRScoreboard scoreboardPanel;

        public HRJumbotron jumbotron;
        public HRChase chase;

        public BatControls batControls;
        public HitReplay hitReplay;

        public PauseButton pauseButton;
        public PitcherTransitionStats animStats_pitcher;
        public BatterTransitionStats animStats_batter;
        public PitcherTransitionProfile animProfile_pitcher;
        public MovieClip CheatScoreboard;
        public MovieClip CheatRoundResults;
        public MovieClip background;
        public HRWelcomeMessage welcomeMessage;
        public CommentaryBox commentaryBox;
        public HitAnalysis hitAnalysis;
        public HitDistance hitDistance;
        public MovieClip roundContainer;
        public HRMultiplier multiplier;
        public HRStreak streak;

        private int previous_place;
        private int current_place;

        public FinalScore finalScore;
        public int next_round;

        public BattlerRanks battlerRankContainer;
        /// <summary>
        /// The three rank rows are readonly, so they can only be looked up in the constructor.
        /// ResetPoints reaches them directly, and the other methods reach them through the battlers
        /// list.
        /// </summary>
        readonly BattlerRankItem _battler0;
        readonly BattlerRankItem _battler1;
        readonly BattlerRankItem _battler2;

        /// <summary>
        /// Holds the three rows in the order _battler0, _battler1, _battler2, so battlers[i] is the
        /// row fetched for BATTLER_i. UpdateScoreboardRoyal and RoundScoreboardRoyal give score
        /// entries only to indexes 1 and up, and LoadAvatars walks every index.
        /// </summary>
        readonly List<BattlerRankItem> battlers;

        /// <summary>
        /// The round label and the timer clips are children of roundContainer and are fetched once
        /// in the constructor. UpdateRoundTimer later resets the clip widths to the same 20 and 45
        /// that the constructor sets.
        /// </summary>
        private readonly Textfield _roundNumber;
        private readonly MovieClip _roundTimerMc;
        private readonly MovieClip _roundTimeToLeftMc;

        private readonly Textfield _roundTimeToLeft;
        private readonly Textfield _timeToLeftBack;

        public bool m_lastRound = false;

        public BBRstartBattlers ballisticBRStartBattlersList;

        /// <summary>
        /// Both pitching objects arrive as plain objects from GameBridge callbacks and are cast to
        /// GameObject when stored. Dispose drops both references.
        /// </summary>
        private GameObject pitchingTargetZone;
        private GameObject pitchingTargetBall;

        /// <summary>
        /// Set on every GameUIStateChanged call, including ones whose state is None. OnPitcherReady
        /// starts the bat-controls charge animation only while this is false.
        /// </summary>
        private bool attacking;

        public MovieClip screenBlocker;
        public ButtonContinue btnContinue;

        /// <summary>
        /// Set by the strike, ball and strikeout events. While it is true and the mouse is enabled,
        /// every tap that passes the earlier guards in MouseInputPerformed shows the bat controls
        /// and calls OnFirstBatStarted.
        /// </summary>
        private bool newBatter;
        /// <summary>
        /// Set in OnHideWelcomeMessage when the match data does not tell time. While it is true,
        /// MouseInputPerformed returns before doing anything with the tap.
        /// </summary>
        private bool FTUEPlaying;
        private string myPlayerId;
        private int qteTime;

        private bool scoreIsIncreasing;
        private bool matchConceded;

        private bool enablePitchCountDownCall = false;

        /// <summary>
        /// Shown by ShowRoundResults in place of the local score when the local player is among the
        /// players who lost the round.
        /// </summary>
        private int opponentFinalScore;

        /// <summary>
        /// Pairs of player id and score in the order GetRoyalScores returns them.
        /// UpdateScoreboardRoyal replaces the list, and RoundScoreboardRoyal maps entry k to rank
        /// row k + 1.
        /// </summary>
        private List<KeyValuePair<string, int>> scoreList;
        private List<PlayerRoyalInfo> playersInfo;
        private List<string> m_roundKicked;

		private int _round;

		private string _roundTimeToLeftValue;

		private string _scoreTimeToLeftValue;

		private bool isPaused = false;

        /// <summary>
        /// Both countdowns hold milliseconds. Their timers are created with a 1000 interval and
        /// each tick subtracts 1000, so 30000 means thirty ticks of time left.
        /// </summary>
        private int timeLeft;
        private int scoreTimeLeft;
        private Timer roundTimer;
        private Timer roundScoreTimer;
        private Timer m_finalScoreTimer;

        /// <summary>
        /// Starts at None, and ShowComplete sets it back to None. GameUIStateChanged acts only when
        /// an incoming non-None state differs from it, so after ShowComplete the first Swing or
        /// Pitch is always handled.
        /// </summary>
        private GameUIStateType currentState = GameUIStateType.None;

        private int targetScore;
        private Dictionary<string, int> m_lastChangedValue;
        private List<string> m_kicked;
        /// <summary>
        /// Round-result state: ShowRoundResults records m_screenTime and m_weLoosed, and
        /// ShowGlobalRoundResults reads them when the final-score timer fires.
        /// ShowGlobalRoundResults and Dispose reset the winner, loser, kicked and changed-value
        /// collections to null.
        /// </summary>
        private List<KeyValuePair<PlayerRoyalInfo, int>> m_winners;
        private List<KeyValuePair<PlayerRoyalInfo, int>> m_loosers;
        private int m_screenTime;
        private bool m_weLoosed;
        /// <summary>
        /// Static, so one map is shared by every instance. SetFastValue passes it by ref, which
        /// lets the helper replace the shared reference.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        /// <summary>
        /// Safe to call when the start-battlers list was never set. It passes null to
        /// playRemoveAnimation, so no callback is given to run after the animation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void hideBBRStartBattlers()
        {
            if (ballisticBRStartBattlersList != null)
            {
                ballisticBRStartBattlersList.playRemoveAnimation(null);
            }
        }
        
        
        /// <summary>
        /// Creation order matters here. Each container (battlerRankContainer, roundContainer,
        /// _roundTimerMc, _roundTimeToLeftMc) is constructed before getChildByName looks up its
        /// children, so moving a lookup above its container's creation would dereference null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HUDBBRoyalMenu()
        {
			batControls = new BatControls();
            hitReplay = new HitReplay();
            scoreboardPanel = new  HRScoreboard();
            jumbotron = new HRJumbotron();
            chase = new HRChase();
			pauseButton = new  PauseButton();

            animStats_pitcher = new PitcherTransitionStats();
            animStats_batter = new BatterTransitionStats();
            animProfile_pitcher = new PitcherTransitionProfile();

            CheatScoreboard = new MovieClip();
            CheatRoundResults = new MovieClip();
            
            background = new MovieClip();
            // Parks the background on frame 10, the same frame Dispose returns it to.
            background.StopAtFrame(10);

            hitAnalysis = new HitAnalysis();
            hitDistance = new HitDistance();

            welcomeMessage = new HRWelcomeMessage();
            commentaryBox = new CommentaryBox();

            roundContainer = new MovieClip();
	        multiplier = new HRMultiplier();
			streak = new HRStreak();

            previous_place = -1;
            current_place = -1;
			
            finalScore = new FinalScore();

            next_round = -1;

            battlerRankContainer = new BattlerRanks();

            scoreList = new List<KeyValuePair<string, int>>();
            playersInfo = new List<PlayerRoyalInfo>();
            battlers = new List<BattlerRankItem>();

			// Each rank row is fetched by its container constant and held on frame 1 before it is
			// added to battlers at the matching index.
			_battler0 = battlerRankContainer.getChildByName<BattlerRankItem>(BattlerRanks.BATTLER_0);
			_battler0.gotoAndStop(1);

			_battler1 = battlerRankContainer.getChildByName<BattlerRankItem>(BattlerRanks.BATTLER_1);
			_battler1.gotoAndStop(1);

            _battler2 = battlerRankContainer.getChildByName<BattlerRankItem>(BattlerRanks.BATTLER_2);
			_battler2.gotoAndStop(1);

			battlers.Add(_battler0);
			battlers.Add(_battler1);
			battlers.Add(_battler2);

			// Initial placement relative to the stage offset. Resize later replaces the x value
			// with a right-aligned position.
			battlerRankContainer.x = Defines.StageOffset.x + 300;
            battlerRankContainer.y = Defines.StageOffset.y + 10;

            _roundNumber = roundContainer.getChildByName<Textfield>(BBRoyal.ROUND_LABEL);
			// Shows "I" until the round setter writes the round number as digits.
			_roundNumber.SetTextWithShrinking("I");
			_roundTimerMc = roundContainer.getChildByName<MovieClip>(BBRoyal.MATCH_TIME_LABEL);
			_roundTimerMc.StopAtFrame(1);
			_roundTimerMc.width = 20;
			_roundTimeToLeftMc = _roundTimerMc.getChildByName<MovieClip>(BBRoyal.TIME_TO_LEFT_LABEL);
			_roundTimeToLeftMc.width = 45;

			_roundTimeToLeft = _roundTimeToLeftMc.getChildByName<Textfield>(BBRoyal.TIME_TO_LEFT_FOR);
			// timeLeft still holds its default of 0 here, so the label starts with zero formatted
			// as a time.
			_roundTimeToLeft.SetTextWithShrinking(Game.MatchData.FormatTime(timeLeft));

			_timeToLeftBack = _roundTimeToLeftMc.getChildByName<Textfield>(BBRoyal.TIME_TO_LEFT_BACK);
			_timeToLeftBack.autoSize = TextFieldAutoSize.LEFT;

			// Resize later replaces this x value with a position centred in a 720-wide span.
			roundContainer.x = Defines.StageOffset.x + 660;
			roundContainer.y = Defines.StageOffset.y + 10;


            // The blocker is a stage-sized rectangle filled with black at 0.6 alpha. Its height
            // also drives the vertical placement of the hit-analysis and hit-distance widgets in
            // Resize.
            screenBlocker = new MovieClip();
            screenBlocker.graphics.beginFill(0, 0.6f);
            screenBlocker.x = Defines.StageOffset.x;
            screenBlocker.y = Defines.StageOffset.y;
            screenBlocker.graphics.drawRect(0, 0, Defines.StageResolution.x, Defines.StageResolution.y);

            btnContinue = new ButtonContinue();

        }

        /// <summary>
        /// Drops the references to player id, pitching objects and round lists first. Then each
        /// running timer is stopped before its reference is dropped, so its tick handler is no
        /// longer called once the menu is gone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
            myPlayerId = null;

			pitchingTargetBall = null;
			pitchingTargetZone = null;

			m_lastChangedValue = null;
			m_kicked = null;
			m_roundKicked = null;
			m_winners = null;
			m_loosers = null;

			if (roundTimer != null)
			{
				roundTimer.Stop();
				roundTimer = null;
			}

			if (roundScoreTimer != null)
			{
				roundScoreTimer.Stop();
				roundScoreTimer = null;
			}

			if (m_finalScoreTimer != null)
			{
				m_finalScoreTimer.Stop();
				m_finalScoreTimer = null;
			}

			BallisticTransitionController.Instance.Disable(false);
			
			// The two MemoryTracker calls bracket the widget teardown with "start" and "end"
			// markers.
			MemoryTracker.muNotify(this, "BBOnlineMenu.dispose", "start", null);
			if(background != null)
			{
				background.gotoAndStop(10);
			}

			// hideBBRStartBattlers is called before the field is cleared because it reads that
			// field.
			if (ballisticBRStartBattlersList != null)
			{
				hideBBRStartBattlers();
				ballisticBRStartBattlersList = null;
			}

			if (batControls != null)
			{
				batControls.Dispose();
				batControls = null;
			}

			if (hitReplay != null)
			{
				hitReplay.Dispose();
				hitReplay = null;
			}

			if (welcomeMessage != null)
			{
				// The hide handler is detached before Dispose, so the disposed welcome message
				// keeps no delegate pointing back at this menu.
				welcomeMessage.OnHideCompleted -= OnHideWelcomeMessage;
				welcomeMessage.Dispose();
				welcomeMessage = null;
			}

			if (streak != null)
			{
				streak.Dispose();
				streak = null;
			}

			if (multiplier != null)
			{
				multiplier.Dispose();
				multiplier = null;
			}

			MemoryTracker.muNotify(this, "BBOnlineMenu.dispose", "end", null);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLanguage()
        {
        }

        /// <summary>
        /// GameObject.Find returns null when no object has that name, so a scoreboard-position
        /// object must exist in the scene before Show runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Show(Type previousMenu = null)
        {
            GameObject scoreboardPos = GameObject.Find(Defines.SCOREBOARD_POS);

            // World x maps to panel x and world z maps to panel y. A negative x puts the
            // scoreboard on the left: x = -3 gives Left, while x = 0 or above gives Right.
            scoreboardPanel.x = scoreboardPos.transform.position.x;
            scoreboardPanel.y = scoreboardPos.transform.position.z;
            scoreboardPanel.scoreboardPosition = scoreboardPos.transform.position.x < 0 ? HUD.Position.Left : HUD.Position.Right;

			// Every GameBridge handler added below is removed again in Hide. The game-event
			// handlers are removed in RemoveListeners instead.
			DimensionWatcher.RegisterOnDimensionChangeHandler(Resize);
            GlobalEventProducer.AddListener(EventType.UIEvents, UIEventsHandler);
			GameBridge.Instance.MatchSetUpCompleted += GameBridge_MatchSetUpCompleted;

            GameBridge.Instance.BallisticPitchingZone += SavePitchingZone;
			GameBridge.Instance.BallisticPitchingBall += SavePitchingBall;

			GameBridge.Instance.BallisticPitchControls+= SetPitchControlsData;

			GameBridge.Instance.BallisticGameUISet += GameUIStateChanged;
			GameBridge.Instance.BallisticBattingControlsChange += GameBridge_BattingControlsChanged;
			GameBridge.Instance.BallisticHitReplayShow += GameBridge_ShowHitReplayRequested;
			GameBridge.Instance.BallisticHitReplayHide += GameBridge_HideHitReplayRequested;
			GameBridge.Instance.BallisticCommentaryBoxShow += GameBridge_CommentaryBoxRequested;
			GameBridge.Instance.BallisticBatterStatsShown += GameBridge_OnBatterStatsShown;
			GameBridge.Instance.BallisticPitcherStatsShown += GameBridge_OnPitcherStatsShown;
			GameBridge.Instance.BallisticStatsHide += GameBridge_OnStatsHidden;
			GameBridge.Instance.BallisticShowResultScoreboard += TogleCheatScoreboard;
			GameBridge.Instance.BallisticFixedScorebaord += SetFixedScoreboardData;
			GameBridge.Instance.BallisticShowMenuRequested += ShowMenuRequested;
			pauseButton.onPauseHit += Game.MatchDataState.MatchStateBR.HandlePauseAction;

            // The pause-confirm handler is wired only on mobile layouts.
            if (LayoutValues.Instance.IS_MOBILE)
            {
                pauseButton.ConfirmButtonClicked += Game.MatchDataState.MatchStateBR.OnMatchPaused;
            }
            
			Game.GameListeners.GameEvents.BallisticBatterStrike += OnBatterStrike;
			Game.GameListeners.GameEvents.BallisticBatterBall += OnBatterBall;
			Game.GameListeners.GameEvents.BallisticBatterStrikeout += OnBatterStrikeOut;
			
			Game.GameListeners.GameEvents.BallisticPitcherReady += OnPitcherReady;
			Game.GameListeners.GameEvents.BallisticMatchEnded += OnMatchEndedReceived;
            Game.GameListeners.GameEvents.SetTargetScore += SetTargetScore;

			battlerRankContainer.starsContainer.mouseEnabled = false;
            battlerRankContainer.starsContainer.mouseChildren = false;

            // Removing before adding keeps a single FirstBatStarted subscription when Show runs
            // more than once.
            BallisticTransitionController.Instance.FirstBatStarted -= OnFirstBatStarted;
            BallisticTransitionController.Instance.FirstBatStarted += OnFirstBatStarted;

            // Registers this HUD with BBRoyal before base.Show runs, so BBRoyal holds it from the
            // start of the base show logic.
            BBRoyal.Instance.SetHUDLoaded(this);

            base.Show(previousMenu);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ShowComplete(Type previousMenu)
        {
            // Lays the widgets out once with the current dimensions and zero differences. Later
            // dimension changes reach Resize through the handler registered in Show.
            var dimensions = DimensionWatcher.Dimension;
            Resize(dimensions.X, dimensions.Y, 0.0f, 0.0f);

			AddListeners();
			
            GameBridge.Instance.OnUIReady();

            // Resetting to None lets GameUIStateChanged act on the next Swing or Pitch even if it
            // matches the state from an earlier showing.
            this.currentState = GameUIStateType.None;

			// Sets the round-data flag on the match data once the HUD has finished showing.
			GameBridge.Instance.MatchData.m_roundDataFlag = true;

            streak.Hide(true);
            multiplier.Hide(true);
            animStats_batter.visible = false;
            animStats_pitcher.visible = false;
            animProfile_pitcher.visible = false;

            // Removing before adding keeps a single subscription alongside AddListeners.
            batControls.CheckCanBunt -= Game.MatchDataState.MatchStateBR.HandleCanBunt;
            batControls.CheckCanBunt += Game.MatchDataState.MatchStateBR.HandleCanBunt;
			batControls.BunButtonClicked -= Game.MatchDataState.MatchStateBR.OnBunt;
			batControls.BunButtonClicked += Game.MatchDataState.MatchStateBR.OnBunt;
			batControls.HandleBatClanker -= Game.MatchDataState.MatchStateBR.OnGenerateRandomChar;
			batControls.HandleBatClanker += Game.MatchDataState.MatchStateBR.OnGenerateRandomChar;
			batControls.SwingButtonClicked -= Game.MatchDataState.MatchStateBR.OnSwing;
			batControls.SwingButtonClicked += Game.MatchDataState.MatchStateBR.OnSwing;
			batControls.SwingButtonClicked -= OnBatConfirmed;
			batControls.SwingButtonClicked += OnBatConfirmed;
			batControls.SpecialButtonClicked -= Game.MatchDataState.MatchStateBR.OnRunner;
			batControls.SpecialButtonClicked += Game.MatchDataState.MatchStateBR.OnRunner;
			batControls.SpecialButtonClicked -= OnBatConfirmed;
			batControls.SpecialButtonClicked += OnBatConfirmed;
			batControls.LoadBatternOptions -= Game.MatchDataState.MatchStateBR.LoadBatForBatter;
			batControls.LoadBatternOptions += Game.MatchDataState.MatchStateBR.LoadBatForBatter;
            // SwitchRunners is added without a prior removal, unlike the handlers above.
            // RemoveListeners is where it is taken off.
            batControls.SwitchRunners += Game.MatchDataState.MatchStateBR.HandleStealBaseStateChange;

            // Queues four setup steps in this order, each with a 0.05 delay and a null argument:
            // batter data, bat-control labels and layout, pitch-speed listener, and fixed
            // scoreboard text.
            TimeBasedEventSequence tSequence = new TimeBasedEventSequence();
            tSequence.AddTimedStep(this.GetDataForBatter, null, 0.05f);
            tSequence.AddTimedStep(this.SetBatControlsData, null, 0.05f);
            tSequence.AddTimedStep(this.SetPitchControlsData, null, 0.05f);
            tSequence.AddTimedStep(this.SetFixedScoreboardData, null, 0.05f);
            tSequence.Start();

            // When the welcome message finishes hiding, OnHideWelcomeMessage dispatches the match
            // start.
            welcomeMessage.OnHideCompleted += OnHideWelcomeMessage;

			base.ShowComplete(previousMenu);
        }

        /// <summary>
        /// Detaches the GameBridge handlers added in Show and the round-event handlers, then hides
        /// the bat controls and drops their steal-state handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Hide(Type nextMenu = null)
        {
            GameBridge.Instance.MatchSetUpCompleted -= GameBridge_MatchSetUpCompleted;

            GameBridge.Instance.BallisticPitchingZone -= SavePitchingZone;
			GameBridge.Instance.BallisticPitchingBall -= SavePitchingBall;

			GameBridge.Instance.BallisticPitchControls-= SetPitchControlsData;

			GameBridge.Instance.BallisticGameUISet -= GameUIStateChanged;
			GameBridge.Instance.BallisticBattingControlsChange -= GameBridge_BattingControlsChanged;
			GameBridge.Instance.BallisticHitReplayShow -= GameBridge_ShowHitReplayRequested;
			GameBridge.Instance.BallisticHitReplayHide -= GameBridge_HideHitReplayRequested;
			GameBridge.Instance.BallisticCommentaryBoxShow -= GameBridge_CommentaryBoxRequested;
			GameBridge.Instance.BallisticBatterStatsShown -= GameBridge_OnBatterStatsShown;
			GameBridge.Instance.BallisticPitcherStatsShown -= GameBridge_OnPitcherStatsShown;
			GameBridge.Instance.BallisticStatsHide -= GameBridge_OnStatsHidden;
			GameBridge.Instance.BallisticShowResultScoreboard -= TogleCheatScoreboard;
			GameBridge.Instance.BallisticFixedScorebaord -= SetFixedScoreboardData;
			GameBridge.Instance.BallisticShowMenuRequested -= ShowMenuRequested;

			RoundGameEvents.RoundWinnersAssigned -= RoundScoreboardRoyal;
			RoundGameEvents.ShowLocalRoundEnd -= ShowLocalRoundEnd;
			RoundGameEvents.ShowRoundResults -= ShowRoundResults;
			RoundGameEvents.UpdateResults -= UpdateRoundResults;
			RoundGameEvents.UpdateTimer -= UpdateRoundTimer;
			RoundGameEvents.StartScoreTimer -= RoyalTimerStarted;
			RoundGameEvents.GlobalRoundResults -= ShowGlobalRoundResults;
            RoundGameEvents.CheatMatchResult -= ShowCheatMatchResult;

            
            if (batControls!= null)
            {
                batControls.Hide();
                batControls.StealStateChanged -= BatControls_StealStateChanged;
            }
            
			battlerRankContainer.starsContainer.mouseEnabled = false;
            battlerRankContainer.starsContainer.mouseChildren = false;

            // The jumbotron is hidden only when it is currently visible.
            if (jumbotron.visible)
            {
                jumbotron.Hide();
            }

            BallisticTransitionController.Instance.FirstBatStarted -= OnFirstBatStarted;

            base.Hide(nextMenu);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);
        }

        /// <summary>
        /// Only stage constants and widget sizes are used here. Example with a blocker height of
        /// 720: hitAnalysis sits 18 below the stage offset, and hitDistance sits at y = 36.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            hitAnalysis.x = Defines.StageResolution.x / 2.0f;
            hitAnalysis.y = Defines.StageOffset.y + screenBlocker.height * 0.025f;

            hitDistance.x = Defines.StageResolution.x / 2.0f;
            hitDistance.y = screenBlocker.height * 0.05f;

            // Right-aligns the rank panel: a stage 1280 wide and a panel 300 wide give x = 980.
            battlerRankContainer.x = Defines.StageResolution.x - battlerRankContainer.width;
            // Centres the round container inside a 720-wide span that starts at the stage offset:
            // a width of 120 gives offset x + 300.
            roundContainer.x = Defines.StageOffset.x + (720 - roundContainer.width) * 0.5f;
            
            // The start-battlers list is centred on the stage whenever it exists.
            if (ballisticBRStartBattlersList != null)
            {
                ballisticBRStartBattlersList.x = Defines.StageResolution.x / 2;
                ballisticBRStartBattlersList.y = Defines.StageResolution.y / 2;
            }
        }

        /// <summary>
        /// Pairs with RemoveListeners, which takes off each handler added here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void AddListeners()
        {
            Application.focusChanged += AppFocusGained;	

            batControls.CheckCanBunt += Game.MatchDataState.MatchStateBR.HandleCanBunt;
			batControls.BunButtonClicked += Game.MatchDataState.MatchStateBR.OnBunt;
			batControls.HandleBatClanker += Game.MatchDataState.MatchStateBR.OnGenerateRandomChar;
			batControls.SwingButtonClicked += Game.MatchDataState.MatchStateBR.OnSwing;
            batControls.SwingButtonClicked += OnBatConfirmed;
            batControls.SpecialButtonClicked += Game.MatchDataState.MatchStateBR.OnRunner;
            batControls.SpecialButtonClicked += OnBatConfirmed;
            batControls.LoadBatternOptions += Game.MatchDataState.MatchStateBR.LoadBatForBatter;
            batControls.StealStateChanged += BatControls_StealStateChanged;

			// Removing before adding keeps one pause handler when Show and AddListeners both run.
			pauseButton.onPauseHit -= Game.MatchDataState.MatchStateBR.HandlePauseAction;
			pauseButton.onPauseHit += Game.MatchDataState.MatchStateBR.HandlePauseAction;

            if (LayoutValues.Instance.IS_MOBILE)
            {
                pauseButton.ConfirmButtonClicked += Game.MatchDataState.MatchStateBR.OnMatchPaused;
            }

			InputController.Instance.InputPerformed += MouseInputPerformed;
			btnContinue.addEventListener(MouseEvent.CLICK, HUDMenu_TouchTap);

			// Controller input is subscribed only if the mouse is disabled at the moment this
			// runs. A later change to MouseEnabled does not subscribe it.
			if (!InputController.Instance.MouseEnabled)
			{
				InputController.Instance.ControllerInputPerformed += ControllerInputPerformed;
			}
        }
			
        /// <summary>
        /// Removes the timers and game listeners first, then the per-widget and input handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RemoveListeners()
        {
			RemoveTimers();
            RemoveGameListeners();

            Game.GameListeners.GameEvents.BallisticMatchEnded -= OnMatchEndedReceived;

            BattlerRankItem.fadeFinished -= CheckScoreDifference;


            battlerRankContainer.starsContainer.mouseEnabled = false;
            battlerRankContainer.starsContainer.mouseChildren = false;

			Game.GameListeners.GameEvents.BallisticBatterStrike -= OnBatterStrike;
			Game.GameListeners.GameEvents.BallisticBatterBall -= OnBatterBall;
			Game.GameListeners.GameEvents.BallisticBatterStrikeout -= OnBatterStrikeOut;
			
			Game.GameListeners.GameEvents.BallisticPitcherReady -= OnPitcherReady;
            Game.GameListeners.GameEvents.SetTargetScore -= SetTargetScore;

            GameBridge.Instance.MatchSetUpCompleted -= GameBridge_MatchSetUpCompleted;
            
            // Passing null clears the pitch-speed callback that SetPitchControlsData installs.
            TGLBridge.Instance().setPitchSpeedListener(null);
            GameBridge.Instance.BallisticPitchControls -= SetPitchControlsData;
            GameBridge.Instance.BallisticGameUISet -= GameUIStateChanged;
            
            batControls.CheckCanBunt -= Game.MatchDataState.MatchStateBR.HandleCanBunt;
			batControls.BunButtonClicked -= Game.MatchDataState.MatchStateBR.OnBunt;
			batControls.HandleBatClanker -= Game.MatchDataState.MatchStateBR.OnGenerateRandomChar;
			batControls.SwingButtonClicked -= Game.MatchDataState.MatchStateBR.OnSwing;
            batControls.SwingButtonClicked -= OnBatConfirmed;
            batControls.SpecialButtonClicked -= Game.MatchDataState.MatchStateBR.OnRunner;
            batControls.SpecialButtonClicked -= OnBatConfirmed;
            batControls.LoadBatternOptions -= Game.MatchDataState.MatchStateBR.LoadBatForBatter;
            batControls.SwitchRunners -= Game.MatchDataState.MatchStateBR.HandleStealBaseStateChange;
            batControls.StealStateChanged -= BatControls_StealStateChanged;
            // After its own handlers are removed, the bat controls are asked to drop their
            // internal listeners too.
            batControls.RemoveListeners();
            welcomeMessage.OnHideCompleted -= OnHideWelcomeMessage;

            InputController.Instance.InputPerformed -= MouseInputPerformed;
            btnContinue.removeEventListener(MouseEvent.CLICK, HUDMenu_TouchTap);

			InputController.Instance.ControllerInputPerformed -= ControllerInputPerformed;
			pauseButton.onPauseHit -= Game.MatchDataState.MatchStateBR.HandlePauseAction;
			Application.focusChanged -= AppFocusGained;
        }

        /// <summary>
        /// Method that is called when the app regain focus
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AppFocusGained()
        {
            if (Game.MatchDataState.MatchStateBR.isBatting &&
                currentState == GameUIStateType.Swing)
            {
                animStats_batter.visible = true;
                animStats_pitcher.visible = false;

                // The controls are made invisible before Show is called on them again.
                batControls.visible = false;
                batControls.Show();
            }
            else if(!Game.MatchDataState.MatchStateBR.isBatting &&
                    !Game.MatchDataState.MatchStateBR.visible)
            {
                animStats_batter.visible = false;
                animStats_pitcher.visible = true;

                batControls.visible = false;
                batControls.Show();
            }
        }
        
        /// <summary>
        /// Write-only. It stores the value and writes it to the round label as digits, so setting 3
        /// replaces the constructor's "I" with "3".
        /// </summary>
        public int round
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
				_round = value;
				
				_roundNumber.SetTextWithShrinking(_round.ToString());
            }
        }

		/// <summary>
		/// Only stores the text. Nothing on screen changes when this is set.
		/// </summary>
		public string roundTimeToLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
				_roundTimeToLeftValue = value;
            }
        }
 
        public string scoreTimeToLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _scoreTimeToLeftValue = value;
            }
        }

        /// <summary>
        /// Strikes, balls and strikeouts all mark a new batter. The next qualifying tap in
        /// MouseInputPerformed then reveals the bat controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnBatterStrike(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            newBatter = true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnBatterBall(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            newBatter = true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnBatterStrikeOut(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            newBatter = true;
		}
        
        /// <summary>
        /// Hides the three stat panels and the hit analysis before the menu itself is hidden
        /// without a transition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMatchEndedReceived(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
		{
			animStats_batter.visible = false;
			animStats_pitcher.visible = false;
			animProfile_pitcher.visible = false;
			hitAnalysis.Hide();

			this.Hide(takeTransition: false);
		}

        /// <summary>
        /// Attached to both the swing and the special button, so either choice refreshes the streak
        /// and multiplier chances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnBatConfirmed(BatType batType)
        {
			streak.UpdateChances();
			multiplier.UpdateChances();
        }

        /// <summary>
        /// The HUD is registered as displayed before the scoreboard is rebuilt, and the controls
        /// are hidden and locked last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init(object param)
        {
			GameBridge.Instance.RegisterHUDDisplayed();
            UpdateScoreboard();
			HideAndLockControls();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GameBridge_MatchSetUpCompleted()
        {
			LoadAvatars();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SavePitchingZone(object obj)
        {
            // The cast throws InvalidCastException if the object is not a GameObject. A null value
            // is stored as null.
            pitchingTargetZone = (GameObject) obj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SavePitchingBall(object obj)
		{
			// The cast has the same rule as SavePitchingZone. The handler then detaches itself
			// from DumpBallisticPitchingBall.
			pitchingTargetBall = (GameObject) obj;
			GameBridge.Instance.DumpBallisticPitchingBall -= SavePitchingBall;
		}

        /// <summary>
        /// Hides the bat controls with no mode selected and turns off mouse input on the streak and
        /// multiplier widgets, including their children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideAndLockControls()
        {
            batControls.visible = false;
			batControls.currentMode = BatMode.NONE;

            streak.mouseEnabled = false;
            streak.mouseChildren = false;

            multiplier.mouseEnabled = false;
            multiplier.mouseChildren = false;
		}

        /// <summary>
        /// Clears the bat controls and puts them in NONE mode, hides the chase, streak, multiplier,
        /// welcome and hit widgets, empties both message managers, and closes the final score with
        /// true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideUIElements()
        {
            batControls.Clean();
			batControls.visible = false;
			batControls.currentMode = BatMode.NONE;

			chase.Hide(true);
			
			multiplier.visible = false;
			multiplier.Hide(true);

            streak.visible = false;
            streak.Hide(true);

            welcomeMessage.visible = false;

            welcomeMessage.Hide();
            hitAnalysis.Hide();

            messageManager.Clean();
            tipMessageManager.Clean();

            finalScore.Close(true);
        }

        /// <summary>
        /// The value is kept locally and also passed to the jumbotron.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetTargetScore(int targetScore)
        {
            this.targetScore = targetScore;
            jumbotron.SetTargetScore(targetScore);

        }

        /// <summary>
        /// attacking is updated even for None, but None never changes currentState. Example: Swing,
        /// None, Swing shows the batting controls once, because the second Swing equals the stored
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GameUIStateChanged(GameUIStateType newState, bool isAttacking)
        {
            this.attacking = isAttacking;

            if (newState == GameUIStateType.None)
            {
                return;
            }
            
			if (newState != currentState)
			{
                currentState = newState;
			    
			    switch (currentState)
			    {
			        // Bat controls are hidden first and then displayed in batting mode.
			        case GameUIStateType.Swing :
                        batControls.visible = false;
                        batControls.Display(BatMode.BATTING);
			            break;
			        
			        // Pitch mode dispatches the screen-touch handling before it displays the
			        // pitching layout. States other than Swing and Pitch are stored with no
			        // visible change.
			        case GameUIStateType.Pitch :
					    batControls.visible = false;
					    batControls.HandleScreenTouchDispatch();
                        batControls.Display(BatMode.PITCHING);
					    break;
			    }
            }
		}

        /// <summary>
        /// The match-start event is dispatched on every hide. When the match data does not tell
        /// time, mouse input is also disabled, FTUEPlaying blocks taps, and the bat controls are
        /// faded with 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnHideWelcomeMessage(HRWelcomeMessage sender)
        {
            GameBridge.Instance.DispatchStartMatchEvent();

            if (!GameBridge.Instance.MatchData.DataStateObject.TellTime)
            {
                FTUEPlaying = true;

                InputController.Instance.MouseEnabled = false;
                batControls.Fade(1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckBeatenHighScore()
        {
            // The comparison is >=, so tying the high score also shows the message: a score of 500
            // against a high score of 500 shows it.
            if (kMyPlayerId.score >= jumbotron.highScore)
            {
                messageManager.ShowMessage<HighScoreMessage>();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSpecialAction(bool minimapVisible)
		{
			// The special-action look follows the base index of the potential steal in the match
			// state.
			batControls.ChangeSpecialActionAppearance(Game.MatchDataState.MatchStateBR.PotentialSteal.baseIndex);
        }
        #region StealArea

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetStealButtonRunnerColors()
        {
        }
        #endregion
        #region HomeRunView

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetHomeAvatar(string avatarPath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAwayAvatar(string avatarPath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDataForBatter(object obj)
        {
        }
        #endregion
        #region ControlsData

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetBatControlsData(object obj)
        {
            // Button labels are set before SwitchUI runs.
            batControls.SetButtonlabels();
            batControls.SwitchUI();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPitchControlsData(object obj)
        {
            // Installs a callback that passes every pitch speed reported through the bridge on to
            // the bat controls. RemoveListeners clears it by passing null.
            TGLBridge.Instance().setPitchSpeedListener((BridgeTypes.PitchSpeed speed) =>
            {
                batControls.SetPitchingSpeed(speed);
            });
        }
        #endregion
        #region FixedStuff

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetFixedScoreboardData(object obj)
        {
            // The team label always gets this fixed spaced text. The player and opponent labels
            // come from the match data.
            scoreboardPanel.teamLabel.text = "T E A M";
            scoreboardPanel.playerLabel.text = GameBridge.Instance.MatchData.playerName;
            scoreboardPanel.opponentLabel.text = GameBridge.Instance.MatchData.fieldName;
            
            // The stadium card arrives asynchronously. Only inside the callback is the image
            // changed and the label background resized, so the resize sees the new image.
            MediaManager.Instance.TextureManager.FetchFromWeb(GameBridge.Instance.MatchData.stadiumCardPath, (textInfo =>
            {
                MatchImage image = new MatchImage(scoreboardPanel.stadiumCard);
                image.Change(textInfo);

                scoreboardPanel.UpdateBGLabelSize();
            }));	
        }
        #endregion

        /// <summary>
        /// Plays the kick animation on the start-battlers list. The charge animation starts only
        /// when the last UI state did not mark this side as attacking.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPitcherReady(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            Log.LogBallistic("New batter");

            ballisticBRStartBattlersList.playKickAnimation(null);

            if (!attacking)
            {
                batControls.StartChargeAnimation();
            }
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGameQuit(string returnToLevel)
        {
            // The match state is reset before the level change is requested.
            Game.MatchDataState.MatchStateBR.Reset();
            Game.GameLogic.Instance.ReturnToLevel(returnToLevel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMatchConceded()
        {
            matchConceded = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowMenuRequested(BridgeTypes.MenuType id, object param)
        {
            // Each level band shows a lock message with a matching step and number: 28 to 37 gives
            // step 2, 38 to 47 gives step 3, and 48 and up gives step 4. Other menu ids are
            // ignored.
            switch (id)
            {
                case BridgeTypes.MenuType.BR_LEVEL_28_TO_37:
					messageManager.ShowLock(BBRoyalMenuStep.STEP_2,2);
                    break;
                case BridgeTypes.MenuType.BR_LEVEL_38_TO_47:
					messageManager.ShowLock(BBRoyalMenuStep.STEP_3,3);
                    break;
                case BridgeTypes.MenuType.BR_LEVEL_48_PLUS:
					messageManager.ShowLock(BBRoyalMenuStep.STEP_4,4);
                    break;
            }
        }
        #region ShowHitReplay
        /// <summary>
        /// Closing the replay hides both stat panels and the hit and distance messages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GameBridge_HideHitReplayRequested()
        {
            animStats_batter.visible = false;
            animStats_pitcher.visible = false;

            HideHitMessage();
            HideDistanceMessage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GameBridge_ShowHitReplayRequested(HitReplayData replayData)
        {

            // When stealing is allowed, the runners are switched with 3 before the replay starts.
            if (Game.MatchDataState.MatchStateBR.allowSteal)
            {
                batControls.SwitchRunners(3);
            }

			GameBridge.Instance.betweenBattlesShown = true;

			// Sound changes happen only when the game is not muted: the replay sound plays and the
			// loop is paused.
			if (!GameBridge.Instance.isGameMuted)
			{
				SoundManager.Instance.PlaySound(kUtilitySFX.BR_ANALYTICS_REPLAY, uint.MinValue, 0);
				SoundManager.Instance.SetPaused(kUtilitySFX.MATCH_BRONZE_LOOP, true);
			}
        }
        #endregion
        #region CommentaryBox
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GameBridge_CommentaryBoxRequested(CommentaryData commentaryData, bool forceShown)
        {
            // A null commentary hides the box. Any other value makes the box visible and shows
            // that data.
            if (commentaryData == null)
            {
                commentaryBox.Hide();
            }
            else
            {
                commentaryBox.visible = true;
                commentaryBox.Show(commentaryData);
            }
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GameBridge_BattingControlsChanged(BattingControlsType controlsType)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GameBridge_OnBatterStatsShown(object obj)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GameBridge_OnPitcherStatsShown(object obj1, object obj2)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPitchingTransAvatar(string path)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetBatterTransOpponent(BBRPlayerProfileData data)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPitcherTransOpponent(BBRPlayerProfileData data)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GameBridge_OnStatsHidden(bool isBatter)
        {
            // The flag picks which stat panel to hide: true for the batter panel, false for the
            // pitcher panel.
            if (isBatter)
                animStats_batter.visible = false;
            else
                animStats_pitcher.visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartMainActionEvent(int totalTime,int countdownTime,int qteTime)
		{
			// countdownTime goes to the chase's totalTime and totalTime goes to its
			// interactiveTime before the chase is shown.
			chase.totalTime = countdownTime;
			chase.interactiveTime = totalTime;
            
			chase.Visible = true;
        }
        #region Messages
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowHitMessage(BatHitSections hitSection, SwingStyles swingStyle)
		{
			// Hit analysis is skipped entirely during a bronze tie-breaker. Otherwise both enums
			// are passed as their integer values.
			if (GameBridge.Instance.isBronzeTieBreaker == false) {
				hitAnalysis.Play ((int)hitSection, (int)swingStyle);
			}
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideHitMessage()
        {
            hitAnalysis.Hide();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowDistanceMessage(int distance)
        {
            hitDistance.Show(distance);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideDistanceMessage()
        {
            hitDistance.Hide();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowAnimatedMessage(MessageData messagedata)
        {
		}
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HUDMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            btnContinue.CheckForInteraction((Touch)touchEvent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnContinue()
        {
			// Removes the click listener that AddListeners attached, so later clicks no longer
			// reach the continue button.
			btnContinue.removeEventListener(MouseEvent.CLICK, HUDMenu_TouchTap);
        }
        #region InputPerformed

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ControllerInputPerformed(InputSource inputSource, InputEventType type, bool isDuplicate)
        {
            // Press and release send the same index: the left bumper sends 2 and the right bumper
            // sends 1. Pressing and releasing the left bumper therefore calls
            // HandleStealBaseStateChange(2) twice. Other input event types are ignored.
            switch (type)
            {
                case InputEventType.Bumper_Down:
                    switch (inputSource)
                    {
                        case InputSource.LeftBumper:
							Game.MatchDataState.MatchStateBR.HandleStealBaseStateChange(2);
                            break;
                        
                        case InputSource.RightBumper:
							Game.MatchDataState.MatchStateBR.HandleStealBaseStateChange(1);
                            break;
                    }
                    break;

                case InputEventType.Bumper_Up:
                    switch (inputSource)
                    {
                        case InputSource.LeftBumper:
							Game.MatchDataState.MatchStateBR.HandleStealBaseStateChange(2);
                            break;
                        
                        case InputSource.RightBumper:
							Game.MatchDataState.MatchStateBR.HandleStealBaseStateChange(1);
                            break;
                    }
                    break;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatControls_StealStateChanged(StealBaseState stealBaseState)
        {
            // Uses the same index mapping as the bumpers: SwapRight switches with 1 and SwapLeft
            // with 2. Other states do nothing.
            switch (stealBaseState)
            {
                case StealBaseState.SwapRight:
                    batControls.SwitchRunners(1);
                    break;

                case StealBaseState.SwapLeft:
                    batControls.SwitchRunners(2);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MouseInputPerformed(InputEvent inputEvent)
        {
            // Guard order matters. A tap during the tap cooldown or while FTUEPlaying is set does
            // nothing. A new batter is revealed before the scoreboard check, so that still happens
            // while the scoreboard is visible. Only the chase touch is blocked by a visible
            // scoreboard.
            if (InputController.Instance.TapCooldownInEffect)
            {
                return;
            }

            if (FTUEPlaying)
            {
                return;
            }

            if (newBatter && InputController.Instance.MouseEnabled)
            {
                batControls.visible = true;
                OnFirstBatStarted();
            }

            if (scoreboardPanel.visible)
            {
                return;
            }

            chase.HandleScreenTouch();
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateScoreboard()
        {
            //set last updated
            GameBridge.Instance.SetLastUpdatedMatch(kRoyaleScoreboard.id);
            
            // Marks the score as increasing, then rebuilds the panel from fresh match scores with
            // no changed id and a change of 0.
            scoreIsIncreasing = true;

            UpdateScoreboardRoyal(
                GameBridge.Instance.MatchData.GetRoyalScores(),
                null,
                0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateScoreboardRoyal(List<KeyValuePair<string, int>> sortedScoreList,
                                           string changedId,
                                           int scoreChange)
        {
            // Both lists are replaced from match data before any row is touched, so later row
            // fills and RoundScoreboardRoyal read the same snapshot.
            scoreList = sortedScoreList;
            playersInfo = GameBridge.Instance.MatchData.GetRoyalPlayers();

			List<string> playerIds = GetRoyalPlayerList();

            // Rival rows are filled from index 1 and battlers[0] never takes a score-list entry
            // here. Score entry k goes to row k + 1. With scores [("a", 90), ("b", 40)], row 1
            // shows a with 90 and row 2 shows b with 40. The head id leaves the queue once it is
            // matched to a row, at once when the score list is empty, or at the end of a pass
            // that removed nothing.
            while(playerIds.Count > 0)
			{
				// The head id is compared against the score entry for each rival row in turn.
				string playerId = playerIds[0];
				// Kept so the end of the pass can tell whether anything was removed from the
				// queue.
				int countBefore = playerIds.Count;

				// With three rows, x takes the values 1 and 2 only.
				for(int x = 1; x < battlers.Count; x++)
				{
					// Score entry x - 1 exists only when x is at most the score count. With one
					// score, x = 1 reads entry 0, and x = 2 falls through to the branches below.
					if( x <= scoreList.Count)
					{
						if ( playerId == scoreList[x-1].Key )
						{
                            // Masking with Int32.MaxValue clears the sign bit, so the seed is
                            // never negative even after TickCount wraps: -5 becomes 2147483643.
                            // The same seed goes to PlayerRandom[x] and to each star in row x.
                            int seed = Environment.TickCount & Int32.MaxValue;
                            GameBridge.Instance.MatchData.PlayerRandom[x].StartSeed = seed;
                            PlayerRoyalInfo currentPlayer = GameBridge.Instance.MatchData.PlResults[playerId];

							battlers[x].mouseEnabled = false;
							battlers[x].playerName.SetTextWithShrinking( currentPlayer.name,13);
							battlers[x].passIcon.SetText( currentPlayer.passcode);
							battlers[x].nationality = currentPlayer.nationality;
                            // Avatar paths are built from the avatar id, the size-1 avatar name
                            // and the image extension. LoadAvatars and RoundScoreboardRoyal use
                            // the same pattern.
                            battlers[x].avatarPath = MatchData.GetAvatarFromId(currentPlayer.avatar) +
                                                     GameBridge.GetSettingsComponent().GetAvatarNameBySize(1) +
                                                     GameDBManager.IMAGE_EXTENSION;

                            // show runs only when the row is hidden, so a visible row is not shown
                            // a second time.
                            if( battlers[x].visible == false )
                            {
                                battlers[x].show();
                            }

							// Stars are animated only while the rank panel is at full scale.
							// Approximately tolerates float rounding around 1.
							if ( Mathf.Approximately(battlerRankContainer.scale,1f) )
							{
								foreach (StarItem star in battlers[x].starsContainer.GetChildren(false))
								{
                                    star.show(seed);
                                }
                            }

							RankIcon icon = battlers[x].rankIcon;
							
							// The icon frame equals the row index, and the tint is picked by the
							// local player's current rank minus one, so rank 1 uses rankColor[0].
							icon.gotoAndStop(x);
							icon.pulse.stop();
							icon.pulse.visible = true;
							icon.star.visible = false;
                            icon.TintImages(BBRoyalMenu.rankColor[kMyPlayerId.currentRank - 1]);
							
							// Removing the head before breaking makes the queue shorter than
							// countBefore, so the fallback removal at the end of the pass does not
							// run.
							playerIds.RemoveAt(0);

							battlers[x].currentScore = scoreList[x-1].Value;
							
							break;
						}
					}
					else if( x == 1 )
					{
						battlers[0].currentScore = 0;

						playerIds.RemoveAt(0);
					}
					else if( x >= playerIds.Count )
					{
						battlers[x].mouseEnabled = false;
						battlers[x].passIcon.SetText("AA-FKD2");
						
						battlers[x].alpha = battlerRankContainer.scale;
						battlers[x].playerName.SetTextWithShrinking("Batter_" + x);

						// Even rows get 149 and odd rows get 2. With three rows only x = 2 reaches
						// this branch, so 149 is the value used.
						battlers[x].starsContainer.DistributeStars(x % 2 == 0 ? 149 : 2);

                        RankIcon icon = battlers[x].rankIcon;
						icon.star.visible = false;
						icon.pulse.visible = false;
						icon.gotoAndStop(0);
					}
				}

				// When more ids remain than rival rows, the id at index 2 is dropped: after a
				// match removes a from [a, b, c, d], the queue [b, c, d] becomes [b, c].
				if ( playerIds.Count > battlers.Count-1 )
				{
					string changingSpot = playerIds[battlers.Count - 1];
					
					if (playerId == changedId)
					{
						playerId = changingSpot;
					}
					
					playerIds.RemoveRange(battlers.Count - 1, 1);
				}

				// If the pass removed nothing, the head is dropped so every pass shortens the
				// queue and the while loop ends.
				if (playerIds.Count == countBefore)
				{
					playerIds.RemoveAt(0);
				}
			}
            
            TimeBasedEventSequence tSequence = new TimeBasedEventSequence();

            tSequence.AddTimedStep(new Action<object>(act =>
            {
            }), null, 0.01f);
            
            tSequence.Start();

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void SetAvatar(string playerId, string avatarPath)
		{
			// The row is chosen by the player's position in opponentsId, and the path is the
			// avatar from the id with a "_maquina" suffix and the image extension.
			battlers[opponentsId.IndexOf(playerId)].currentAvatar = MatchData.GetAvatarFromId(avatarPath) + "_maquina" + GameDBManager.IMAGE_EXTENSION;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadAvatars()
		{
            string path;

			for(int x = 0; x < battlers.Count; x++)
			{
                
				// Every row first gets the local player's avatar. Rows with a matching
				// players-info entry then also receive a nationality and an avatar path.
				path = GameBridge.Instance.MatchData.GetPlayerInformation(kMyPlayerId.playerId, "avatar");
                path = MatchData.GetAvatarFromId(path) + GameBridge.GetSettingsComponent().GetAvatarNameBySize(1) + GameDBManager.IMAGE_EXTENSION;
				battlers[x].currentAvatar = path;

				if (x < playersInfo.Count)
				{
					// Rows 0 and 1 both read playersInfo[0], and row 2 reads playersInfo[1]. With
					// two info entries, row 2 is skipped because 2 is not less than 2.
					int infoIndex = x > 0 ? x - 1 : 0;

					PlayerRoyalInfo info = playersInfo[infoIndex];

					battlers[x].nationality = info.nationality;
					path = MatchData.GetAvatarFromId(info.avatar) +
                           GameBridge.GetSettingsComponent().GetAvatarNameBySize(1) +
                           GameDBManager.IMAGE_EXTENSION;
					
					battlers[x].avatarPath = path;
				}
			}

            // After a delay of 1, each row's current avatar and avatar path are assigned to
            // themselves and the nationality is set again from the same index rule. This runs the
            // property setters a second time with the same values.
            TimeBasedEventSequence sequence = new TimeBasedEventSequence();
            sequence.AddTimedStep(new Action<object>(obj =>
            {
                for (int i = 0; i < battlers.Count; i++)
                {
                    battlers[i].currentAvatar = battlers[i].currentAvatar;

                    if (i < playersInfo.Count)
                    {
                        int infoIndex1 = i > 0 ? i - 1 : 0;
                        PlayerRoyalInfo info1 = playersInfo[infoIndex1];
                        battlers[i].nationality = info1.nationality;
                        battlers[i].avatarPath = battlers[i].avatarPath;
                    }
                }
            }), null, 1);
            sequence.Start();
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
		private void RoundScoreboardRoyal(List<PlayerRoyalInfo> players)
		{
			// Stops at whichever runs out first, the scores or the rival rows. Five scores on a
			// three-row panel fill only rows 1 and 2, from entries 0 and 1.
			for ( int x = 0; x < scoreList.Count && x + 1 < battlers.Count; x++ )
			{
				var score = scoreList[x];
				battlers[x + 1].currentScore = score.Value;
				
				// A score whose id is missing from the round's players still updates the row's
				// score but leaves its nationality and avatar unchanged.
				var player = players.Find(info => info.id == score.Key);
				
				if (player != null)
				{
					battlers[x + 1].nationality = player.nationality;
					string path = MatchData.GetAvatarFromId(player.avatar) + GameBridge.GetSettingsComponent().GetAvatarNameBySize(1) + GameDBManager.IMAGE_EXTENSION;
					battlers[x + 1].avatarPath = path;
				}
			}
			// The kicked players are applied before the full scoreboard rebuild. The
			// round-scoreboard flag is cleared last.
			UpdateRoundKicked();
			UpdateScoreboard();
			GameBridge.Instance.MatchData.roundScorebard = false;
		}
		
        [MethodImpl(MethodImplOptions.NoInlining)]
		private void RoyalTimerStarted(int roundTimer)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void TogleCheatScoreboard( bool value )
		{
			// Only a true value acts, hiding both cheat panels. A false value leaves them as they
			// are.
			if ( value )
			{
				CheatScoreboard.visible = false;
				CheatRoundResults.visible = false;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowLocalRoundEnd(List<string> finishedPlayers)
		{
			CheatScoreboard.visible = false;
			CheatRoundResults.visible = false;

			UpdateRoundResults(finishedPlayers);
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHideStartBattlerList(MessageBase sender)
        {
            // Hides the start-battlers list and detaches this handler, so it runs for one hidden
            // message only.
            ballisticBRStartBattlersList.visible = false;

            MessageManager.OnMessageHided -= OnHideStartBattlerList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateRoundResults(List<string> finishedPlayers)
		{
			if ( CheatScoreboard.visible )
				return;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetPoints()
		{
			_battler0.resetScore();
			_battler1.resetScore();
			_battler2.resetScore();
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowRoundResults(List<string> loosedPlayers, int screenTime, int finalScoreMsLeft)
		{
			// Both values are kept for ShowGlobalRoundResults, which runs later from the
			// final-score timer.
			m_screenTime = screenTime;
			m_weLoosed = loosedPlayers.Contains(kMyPlayerId.playerId);
			

			// The final score and its timer are skipped while the cheat scoreboard is showing. The
			// timer fires after ChangeFinalScoreDelay with a count of 1, and its tick calls
			// ShowGlobalRoundResults.
			if (CheatScoreboard.visible == false)
			{
				ShowFinalScore(m_weLoosed ? opponentFinalScore : kMyPlayerId.score);
				this.m_finalScoreTimer = TimerUtils.CreateTimer(m_finalScoreTimer, ChangeFinalScoreDelay, 1, this.FinalScoreTimer_Tick);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowFinalScore(int score)
		{
			// A score of 0 shows nothing and leaves the bat controls untouched.
			if (score == 0)
			{
				return;
			}

			// Bat controls are hidden only while in the Swing state before the final score
			// appears.
			if (currentState == GameUIStateType.Swing)
			{
				batControls.visible = false;
			}

			finalScore.visible = true;
			finalScore.Show(score);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FinalScoreTimer_Tick(object sender, System.EventArgs e)
        {
            this.ShowGlobalRoundResults();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowGlobalRoundResults()
		{
			// The final score is closed and the round collections are cleared before either early
			// return, so both exits leave the same cleared state.
			this.finalScore.Close(false);
			
			m_winners = null;
			m_loosers = null;

			m_lastChangedValue = null;
			m_kicked = null;


			// Nothing more happens on a connection problem or when the local player lost.
			// Otherwise transitions are disabled and the stored screen time is passed on.
			if ( GameLogic.Instance.IsThereAnyConnectionProblem() )
			{
				return;
			}
			
			if ( m_weLoosed )
			{
				return;
			}

            BallisticTransitionController.Instance.Disable(false);
			ShowRoundResults(m_screenTime);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowCheatMatchResult(Dictionary<string, string> infoDict)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GameWasResumed(double timeSleeped)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private  void UpdateRoundScoreTimer(int scoreTime)
		{
			scoreTimeLeft = scoreTime;
            
            // Ticks every 1000 with a count of whole seconds plus one: 5500 ms gives 6 ticks and 0
            // gives 1. The scoreboard is refreshed right after the timer is set.
            this.roundScoreTimer = TimerUtils.CreateTimer(roundScoreTimer, 1000, scoreTimeLeft / 1000 + 1, RoundScoreTimer_Tick);
            this.UpdateScoreboard();
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateRoundTimer(int roundTime)
		{
			timeLeft = roundTime;

            // Uses the same tick rule as the score timer: 30000 ms gives 31 ticks.
            this.roundTimer = TimerUtils.CreateTimer(roundTimer, 1000, timeLeft / 1000 + 1, RoundTimer_Tick);

			// Resets the timer clip to its white frame, full alpha and the constructor widths
			// before writing the new time.
			_roundTimeToLeftMc.gotoAndStop("HUD_Timer_White");
			_roundTimerMc.alpha = 1;

			_roundTimerMc.width = 20;
			_roundTimeToLeftMc.width = 45;

			_roundTimeToLeft.SetTextWithShrinking(Game.MatchDataState.MatchStateBR.FormatTime(timeLeft));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void RoundScoreTimer_Tick(object sender, EventArgs e)
		{
            // While paused, the timer is resumed and the countdown is left unchanged for that
            // tick.
            if (this.isPaused)
            {
                this.ResumeTimer(roundScoreTimer, RoundScoreTimer_Tick);
                return;
            }

            scoreTimeLeft -= 1000;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RoundTimer_Tick(object sender, EventArgs e)
        {
            // Pause handling matches RoundScoreTimer_Tick. Otherwise each tick subtracts a second
            // and rewrites the label, so 30000 shows as 29000 after the first tick.
            if (this.isPaused)
            {
                this.ResumeTimer(roundTimer, RoundTimer_Tick);
                return;
            }

            timeLeft -= 1000;
            _roundTimeToLeft.SetTextWithShrinking(Game.MatchDataState.MatchStateBR.FormatTime(timeLeft));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateSwingsLeft()
		{
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateSwingsLeftData(object obj)
        {
            UpdateSwingsLeft();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateStreak()
        {
            bool streakVisible = false;

            // The streak is shown only while an extra strike is in progress, the hit animation has
            // finished and the configuration enables streaks. Show runs only on the
            // hidden-to-visible change, and Update runs on every call while the first two
            // conditions hold.
            if (GameLogic.Instance.IsExtraStrikeOnGoing && Game.MatchDataState.MatchStateBR.HitAnimationFinished)
            {
                streakVisible = true;
                streakVisible &= kUxlConfiguration.streak;

                if (streak.visible == false && streakVisible)
                {
                    streak.visible = true;
                    streak.Show();
                }
                
                streak.Update();
            }

            // Whenever any condition fails, the streak is made invisible and Hide is called, even
            // if it was already hidden.
            if (streakVisible == false)
            {
                streak.visible = false;
                streak.Hide();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateMultiplier()
        {
            bool multiplierVisible = false;

            // Uses the same rule as UpdateStreak, with the multiplier flags: Show only when the
            // widget becomes visible, Update on every qualifying call, and Hide whenever a
            // condition fails.
            if (GameLogic.Instance.IsMultiplierOngoing && Game.MatchDataState.MatchStateBR.HitAnimationFinished)
            {
                multiplierVisible = true;
                multiplierVisible &= kUxlConfiguration.multiplier;

                if (multiplier.visible == false && multiplierVisible)
                {
                    multiplier.visible = true;
                    multiplier.Show();
                }

                multiplier.Update();
            }

            if (multiplierVisible == false)
            {
                multiplier.visible = false;
                multiplier.Hide();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateStreakData(object obj)
        {
            UpdateStreak();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateMultiplierData(object obj)
        {
            UpdateMultiplier();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateRoundKicked()
		{
			// Passes the current round-kicked list as it is, which may be null.
			battlerRankContainer.roundKicked(m_roundKicked);
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateScoreboardData(object obj)
        {
            UpdateScoreboard();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnConnectionLost()
        {
            // Runs the same first two steps as RemoveListeners, without touching the widget
            // handlers.
            RemoveTimers();
            RemoveGameListeners();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckScoreDifference(BattlerRankItem item)
		{
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnRankStepOne(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnRankStepTwo(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnRankStepThree(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetRankScale(object data)
        {
            // Unboxing needs a boxed float. A boxed double or int throws InvalidCastException.
            float scale = (float)data;
			battlerRankContainer.scale = scale;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ApplyRankScale(object data)
        {
            // Uses the same unboxing rule as SetRankScale. Whatever the scale, the stars container
            // ends up hidden after this call.
            battlerRankContainer.scale = (float)data;

            if ( battlerRankContainer.scale < 1f && !battlerRankContainer.starsContainer.visible )
            {
                return;
            }

            if ( battlerRankContainer.starsContainer.visible )
            {
                battlerRankContainer.starsContainer.visible = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadStaticAvatar(object avatarPath)
        {
            // A non-string argument throws InvalidCastException at the cast. Null or empty returns
            // before logging.
            if (string.IsNullOrEmpty((string)avatarPath))
            {
                return;
            }

            Log.Trace("avatar path is for local player " + avatarPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadWrapStaticAvatar(string avatarPath)
        {
            if (string.IsNullOrEmpty(avatarPath))
            {
                return;
            }

            Log.Trace("avatar path is for local player " + avatarPath);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadDynamicAvatar(object avatarPath)
        {
            if (string.IsNullOrEmpty((string)avatarPath))
            {
                return;
            }

            Log.Trace("avatar path is for local player " + avatarPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadWrapDynamicAvatar(string avatarPath)
        {
            if (string.IsNullOrEmpty(avatarPath))
            {
                return;
            }

            Log.Trace("avatar path is for local player " + avatarPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnRankStepFour(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadUpAvatar(object avatarPath)
        {
            if (string.IsNullOrEmpty((string)avatarPath))
            {
                return;
            }

            Log.Trace(" Up avatar path is " + avatarPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadBelowWrapAvatar(string avatarPath)
        {
            if (string.IsNullOrEmpty(avatarPath))
            {
                return;
            }

            Log.Trace("avatar path is for below " + avatarPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadBelowAvatar(object avatarPath)
        {
            if (string.IsNullOrEmpty((string)avatarPath))
            {
                return;
            }

            Log.Trace("avatar path is for below " + avatarPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadBelowMovementAvatar(string avatarPath)
        {
            if (string.IsNullOrEmpty(avatarPath))
            {
                return;
            }

            Log.Trace("avatar path is for below movement " + avatarPath);
        }

        /// <summary>
        /// Forwards to the helper with the shared static map passed by ref, along with the token,
        /// level and value unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
	    void IFastAccess.SetFastValue(int token, int level, object value)
	    {
		    IFastAccessHelper.SetFastValue(ref __FastAccessMap, token, level, value);
	    }
    }
}
