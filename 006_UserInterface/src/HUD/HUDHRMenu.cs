/*
 * Drives the heads-up display of a home-run match: it loads a SWF menu, wraps its named clips in
 * display components, and switches their visibility and data as GameBridge events arrive.
 * OnAddedToStage builds the components and subscribes to input and GameBridge events. Hide and
 * Dispose unsubscribe them, and Dispose then releases each component. ShowComplete runs Init on a
 * new thread, which reads the attacking flag there and hands the display setup to
 * ApplicationMain.OnThreadExecution, as many handlers do before touching clips. The fields
 * attacking, currentState, targetScore and prevScoreDifference carry state across events, so the
 * order of GameUIStateChanged calls decides which controls, scores and lead messages appear.
 */
using System;
using System.Threading;
using BridgeTypes;
using DB;
using Game;
using static Game.MatchDataState;
using Ixtarex.Engine;
using static Ixtarex.Engine.Gamepad;
using Ixtarex.Engine.UI.Flash.Display;
using MessageData = UserInterface.BridgeTypes.MessageData;
using UserInterface.Core.Navigation;
using static UserInterface.GameBridgeComponent;
using UserInterface.HUD.Batting;
using UserInterface.HUD.Commentaries;
using UserInterface.HUD.HomeRun;
using UserInterface.HUD.Messages;
using UserInterface.HUD.Scores;
using UserInterface.HUD.Stats;
using Ixtarex.Aspects;

namespace UserInterface.HUD
{
	public partial class HUDHRMenu : MenuPlus, IFastAccess
	{
		/// <summary>
		/// Shows the hit-quality messages chosen in ShowHitMessage. It starts hidden in Show, and
		/// its listeners are added in OnAddedToStage and removed in RemoveListeners.
		/// </summary>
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

		public BatterTransitionProfile animProfile_batter;

		public MovieClip background;

		public HRWelcomeMessage welcomeMessage;

		public CommentaryBox commentaryBox;

		public HitAnalysis hitAnalysis;

		public HitDistance hitDistance;

		public HRSwingTime swingTime;

		public HRMultiplier multiplier;

		public HRStreak streak;

		public LoseLeadMessage loseLead;

		public TakeLeadMessage takeLead;

		public FinalScore finalScore;

		/// <summary>
		/// Stored by SavePitchingZone as a GameObject cast of its argument, so it holds null when
		/// that argument is not a GameObject.
		/// </summary>
		private GameObject pitchingTargetZone;

		private GameObject pitchingTargetBall;

		/// <summary>
		/// True while the local side is batting. Init, GameUIStateChanged and CheckBeatenHighScore
		/// set or read it to choose between the batting and the pitching layout.
		/// </summary>
		private bool attacking;

		private bool newBatter;

		/// <summary>
		/// While true, GameUIStateChanged returns at once, so tutorial menus keep the controls as
		/// ShowMenuRequested left them. FTUE_END_MENU clears it.
		/// </summary>
		private bool FTUEPlaying;

		private int qteTime;

		/// <summary>
		/// Show clears this flag, and AppFocusGained acts only while it is set, publishing the
		/// unembed signal once and then clearing it.
		/// </summary>
		private bool embedded;

		private bool matchConceded;

		private bool enablePitchCountDownCall;

		/// <summary>
		/// The last score lead (player runs minus opponent runs) that produced a take-lead or
		/// lose-lead message. CheckScoreDifference compares against it so each change of lead is
		/// announced once.
		/// </summary>
		private int prevScoreDifference;

		private int opponentFinalScore;

		/// <summary>
		/// The previous GameUIStateType. GameUIStateChanged updates it only at its end, so the code
		/// before that still sees the old state. While it holds the default value, the idle-loop
		/// stop sound is skipped.
		/// </summary>
		private GameUIStateType currentState;

		/// <summary>
		/// The score to beat. Init seeds it from GameCenter.topScore, and CheckBeatenHighScore
		/// raises it or sets it to 9999 once it has been passed.
		/// </summary>
		private int targetScore;

		public HUDHRMenu()
			: base("data/menus/menu_hud.gsf")
		{
		}

		/// <summary>
		/// Unsubscribes first so no event reaches a component that is already disposed. Each
		/// component is null-checked, so Dispose also works when OnAddedToStage never created it.
		/// </summary>
		public override void Dispose()
		{
			RemoveListeners();
			RemoveGameListeners();
			if (messageManager != null)
			{
				messageManager.Dispose();
			}
			if (tipMessageManager != null)
			{
				tipMessageManager.Dispose();
			}
			if (scoreboardPanel != null)
			{
				scoreboardPanel.Dispose();
			}
			if (pauseButton != null)
			{
				pauseButton.Dispose();
			}
			if (welcomeMessage != null)
			{
				welcomeMessage.Dispose();
			}
			if (commentaryBox != null)
			{
				commentaryBox.Dispose();
			}
			if (jumbotron != null)
			{
				jumbotron.Dispose();
			}
			if (chase != null)
			{
				chase.Dispose();
			}
			if (hitAnalysis != null)
			{
				hitAnalysis.Dispose();
			}
			if (hitDistance != null)
			{
				hitDistance.Dispose();
			}
			if (animStats_pitcher != null)
			{
				animStats_pitcher.Dispose();
			}
			if (animStats_batter != null)
			{
				animStats_batter.Dispose();
			}
			if (animProfile_pitcher != null)
			{
				animProfile_pitcher.Dispose();
			}
			if (animProfile_batter != null)
			{
				animProfile_batter.Dispose();
			}
			if (batControls != null)
			{
				batControls.Dispose();
			}
			if (swingTime != null)
			{
				swingTime.Dispose();
			}
			if (multiplier != null)
			{
				multiplier.Dispose();
			}
			if (streak != null)
			{
				streak.Dispose();
			}
			if (hitReplay != null)
			{
				hitReplay.Dispose();
			}
			if (loseLead != null)
			{
				loseLead.Dispose();
			}
			if (takeLead != null)
			{
				takeLead.Dispose();
			}
			if (finalScore != null)
			{
				finalScore.Dispose();
			}
			base.Dispose();
		}

		public override void SetLanguage()
		{
			base.SetLanguage();
		}

		/// <summary>
		/// Hides both message displays and clears the embedded flag on every show. Nothing from a
		/// previous match stays on screen before Init runs.
		/// </summary>
		protected internal override void Show(Type previousMenu = null)
		{
			base.Show(previousMenu);
			messageManager.Visible = false;
			tipMessageManager.Visible = false;
			embedded = false;
			SetSpecialAction(true);
		}

		protected override void ShowComplete(Type previousMenu)
		{
			// Init runs off the calling thread. It reads Game.Controller.IsAttacking there, and
			// its clip changes go through OnThreadExecution.
			Thread thread = new Thread(Init);
			thread.Start();
		}

		protected internal override void Hide(Type nextMenu = null)
		{
			// Input and bridge handlers stop when the menu hides. OnAddedToStage adds them again
			// only when the menu is added to the stage.
			base.Hide(nextMenu);
			RemoveListeners();
			RemoveGameListeners();
		}

		protected override void OnAddedToStage(object sender, EventArgs e)
		{
			// Params[0] is the SWF path passed to the base constructor. Every component below is
			// built from a named child clip of this SWF, so a renamed clip in the asset breaks the
			// matching component.
			SwfClip = (ApplicationMain.Instance().LoadSWF((string)Params[0]) as MovieClip);
			Controls = SwfClip.GetClipByName("controls");
			messageManager = new MessagesDisplay(SwfClip.GetClipByName("alert_texts"), null);
			tipMessageManager = new MessagesDisplay(SwfClip.GetClipByName("alert_tips_texts"), null);
			scoreboardPanel = new HRScoreboard(SwfClip.GetClipByName("score"));
			pauseButton = new PauseButton(SwfClip.GetClipByName("pauseButton"), new HideHUDElement(HideHUDElements));
			batControls = new BatControls(SwfClip.GetClipByName("batControls"));
			// The loaded vertical position is kept so the widescreen layout in Resize can restore
			// it.
			portraitStartY = SwfClip.y;
			welcomeMessage = new HRWelcomeMessage(SwfClip.GetClipByName("opponentReadyMessage"));
			commentaryBox = new CommentaryBox(SwfClip.GetClipByName("commentaryBar"));
			background = (SwfClip.GetClipByName("background_container") as MovieClip);
			hitAnalysis = new HitAnalysis(SwfClip.GetClipByName("hitCalculationResult"));
			hitDistance = new HitDistance(SwfClip.GetClipByName("hitDistance_container"));
			jumbotron = new HRJumbotron(SwfClip.GetClipByName("jumbotron"));
			chase = new HRChase(SwfClip.GetClipByName("chase"));
			hitReplay = new HitReplay(SwfClip.GetClipByName("hitReplay_msg"), SwfClip.GetClipByName("hitReplay"), SwfClip.GetClipByName("stealning_indicator"));
			swingTime = new HRSwingTime(SwfClip.GetClipByName("swingTime"));
			multiplier = new HRMultiplier(SwfClip.GetClipByName("runMultiplierAlert"));
			streak = new HRStreak(SwfClip.GetClipByName("runP點megaSteakAlert"));
			loseLead = new LoseLeadMessage(SwfClip.GetClipByName("loseLead"));
			takeLead = new TakeLeadMessage(SwfClip.GetClipByName("takeLead"));
			finalScore = new FinalScore(SwfClip.GetClipByName("finalScore"));
			animProfile_pitcher = new PitcherTransitionProfile(SwfClip.GetClipByName("pitcherTransitionProfile"));
			animStats_pitcher = new PitcherTransitionStats(SwfClip.GetClipByName("pitcherTransitionStats"));
			animProfile_batter = new BatterTransitionProfile(SwfClip.GetClipByName("batterTransitionProfile"));
			animStats_batter = new BatterTransitionStats(SwfClip.GetClipByName("batterTransitionStats"));
			AddClip(background);
			// The Logger is sized to the background clip, which has just been added to the menu.
			Logger.width = background.width;
			Logger.height = background.height;
			Logger.SetFlag(Logger.Flags.LEVELS);
			// Zero size differences mean the first layout applies no horizontal offset. Resize
			// still plants the bat controls and lays out every child.
			Resize(base.Width, base.Height, 0f, 0f);
			AddListeners();
			SetSpecialAction(false);
			messageManager.AddListeners();
			tipMessageManager.AddListeners();
		}

		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
			// The UI area setting picks the layout. "standard" unplants the bat controls, and
			// "widescreen" plants them and resets y to portraitStartY. Both center horizontally by
			// half the width difference, so a 200 pixel difference gives x = 100. Any other value
			// leaves the position unchanged.
			string gameUIArea = DB.Controller.GetGameUIArea();
			if (!(gameUIArea == "standard"))
			{
				if (gameUIArea == "widescreen")
				{
					batControls.Planted(true);
					base.SwfClip.x = widthDifference / 2f;
					base.SwfClip.y = portraitStartY;
				}
			}
			else
			{
				batControls.Planted(false);
				base.SwfClip.x = widthDifference / 2f;
			}
			streak.Resize();
			multiplier.Resize();
			swingTime.Resize();
			pauseButton.Resize();
			takeLead.Resize();
			loseLead.Resize();
			finalScore.Resize();
			// Of all the children resized here, only hitReplay is null-checked.
			if (hitReplay != null)
			{
				hitReplay.Resize();
			}
		}

		protected override void AddListeners()
		{
			// Delegate.Combine appends this handler to the static focus action. RemoveListeners
			// removes it with an equal delegate (same target and method), so each add must be
			// matched there.
			ApplicationMain.OnFocusGained = (Action)Delegate.Combine(ApplicationMain.OnFocusGained, new Action(AppFocusGained));
			ApplicationMain.Instance().GetInputManager().OnControllerInputPerformed += ControllerInputPerformed;
			ApplicationMain.Instance().GetInputManager().OnMouseInputPerformed += MouseInputPerformed;
			BatControls.StealStateChangedEvent += BatControls_StealStateChanged;
			base.MenuClip.AddEventListenerWithPassThrough(TouchEvent.TOUCH_TAP, HUDMenu_TouchTap);
			Game.GameBridge.ServerEventHappened += OnEventTriggered;
			// MatchEnded gets two handlers (OnMatchEnded and OnMatchEndedReceived). BatterHomerun
			// reuses OnBatterStrike, and UserExited reuses OnMatchConceded. RemoveListeners
			// mirrors each of these subscriptions.
			Game.GameBridge.MatchEnded += OnMatchEnded;
			Game.GameBridge.Instance.MatchSetUpCompleted += GameBridge_MatchSetUpCompleted;
			Game.GameBridge.BatConfirmed += OnBatConfirmed;
			Game.GameBridge.MatchConceded += OnMatchConceded;
			Game.GameBridge.UserExited += OnMatchConceded;
			Game.GameBridge.PitcherReady += OnPitcherReady;
			Game.GameBridge.BatterStrike += OnBatterStrike;
			Game.GameBridge.BatterBall += OnBatterBall;
			Game.GameBridge.BatterStrikeOut += OnBatterStrikeOut;
			Game.GameBridge.BatterHomerun += OnBatterStrike;
			Game.GameBridge.GameQuit += OnGameQuit;
			Game.GameBridge.GameUIStateChange += GameUIStateChanged;
			Game.GameBridge.MatchEnded += OnMatchEndedReceived;
			GameBridge.HitReplayRequested += GameBridge_ShowHitReplayRequested;
			GameBridge.HideHitReplayRequested += GameBridge_HideHitReplayRequested;
			GameBridge.BattingControlsChanged += GameBridge_BattingControlsChanged;
			GameBridge.CommentaryBoxRequested += GameBridge_CommentaryBoxRequested;
			GameBridge.ShowMenuRequested += ShowMenuRequested;
			GameBridge.BatterStatsShown += GameBridge_OnBatterStatsShown;
			GameBridge.PitcherStatsShown += GameBridge_OnPitcherStatsShown;
			GameBridge.StatsHidden += GameBridge_OnStatsHidden;
			GameBridge.SwingsLeftDataChanged += UpdateSwingsLeft;
			GameBridge.StreakDataChanged += UpdateStreak;
			GameBridge.MultiplierDataChanged += UpdateMultiplier;
			GameBridge.ScoreboardDataChanged += UpdateScoreboard;
			GameBridge.ConnectionLost += OnConnectionLost;
			AddEventListener(Jeeves.sig_keyboard_down.Get(), OnKeyboardDown);
		}

		protected override void RemoveListeners()
		{
			// Every subscription made in AddListeners is undone here. The message displays, whose
			// listeners were added in OnAddedToStage, are also detached here.
			ApplicationMain.OnFocusGained = (Action)Delegate.Remove(ApplicationMain.OnFocusGained, new Action(AppFocusGained));
			ApplicationMain.Instance().GetInputManager().OnControllerInputPerformed -= ControllerInputPerformed;
			ApplicationMain.Instance().GetInputManager().OnMouseInputPerformed -= MouseInputPerformed;
			BatControls.StealStateChangedEvent -= BatControls_StealStateChanged;
			base.MenuClip.RemoveEventListener(TouchEvent.TOUCH_TAP, HUDMenu_TouchTap);
			Game.GameBridge.ServerEventHappened -= OnEventTriggered;
			Game.GameBridge.Instance.MatchSetUpCompleted -= GameBridge_MatchSetUpCompleted;
			Game.GameBridge.BatConfirmed -= OnBatConfirmed;
			Game.GameBridge.MatchConceded -= OnMatchConceded;
			Game.GameBridge.PitcherReady -= OnPitcherReady;
			Game.GameBridge.BatterStrike -= OnBatterStrike;
			Game.GameBridge.BatterBall -= OnBatterBall;
			Game.GameBridge.BatterStrikeOut -= OnBatterStrikeOut;
			Game.GameBridge.BatterHomerun -= OnBatterStrike;
			Game.GameBridge.MatchEnded -= OnMatchEnded;
			Game.GameBridge.GameQuit -= OnGameQuit;
			Game.GameBridge.UserExited -= OnMatchConceded;
			Game.GameBridge.GameUIStateChange -= GameUIStateChanged;
			Game.GameBridge.MatchEnded -= OnMatchEndedReceived;
			GameBridge.HitReplayRequested -= GameBridge_ShowHitReplayRequested;
			GameBridge.HideHitReplayRequested -= GameBridge_HideHitReplayRequested;
			GameBridge.BattingControlsChanged -= GameBridge_BattingControlsChanged;
			GameBridge.CommentaryBoxRequested -= GameBridge_CommentaryBoxRequested;
			GameBridge.ShowMenuRequested -= ShowMenuRequested;
			GameBridge.BatterStatsShown -= GameBridge_OnBatterStatsShown;
			GameBridge.PitcherStatsShown -= GameBridge_OnPitcherStatsShown;
			GameBridge.StatsHidden -= GameBridge_OnStatsHidden;
			GameBridge.SwingsLeftDataChanged -= UpdateSwingsLeft;
			GameBridge.StreakDataChanged -= UpdateStreak;
			GameBridge.MultiplierDataChanged -= UpdateMultiplier;
			GameBridge.ScoreboardDataChanged -= UpdateScoreboard;
			GameBridge.ConnectionLost -= OnConnectionLost;
			messageManager.RemoveListeners();
			tipMessageManager.RemoveListeners();
			RemoveEventListener(Jeeves.sig_keyboard_down.Get(), OnKeyboardDown);
		}

		private void AppFocusGained()
		{
			// Acts only when the app was marked embedded, then publishes the GameEventManager
			// unembed signal and clears the flag so it fires once per embedding.
			if (!embedded)
			{
				return;
			}
			Game.Base.GameEventManager instance = Game.Base.GameEventManager.instance;
			object unembedSignal = instance.sig_unembed_app;
			while (unembedSignal == null)
			{
				unembedSignal = instance.sig_unembed_app;
			}
			Jeeves.Publish(unembedSignal);
			embedded = false;
		}

		private void RemoveGameListeners()
		{
		}

		/// <summary>
		/// Strikes and home runs hide the distance, jumbotron and chase panels, disable pause and
		/// lock and hide the bat controls until the next state change shows them again.
		/// </summary>
		private void OnBatterStrike(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{
			HideAndLockControls();
		}

		private void OnBatterBall(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{
			HideAndLockControls();
		}

		/// <summary>
		/// A strikeout only hides the result panels. The bat controls and pause button are left as
		/// they are.
		/// </summary>
		private void OnBatterStrikeOut(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{
			HideUIElements();
		}

		private void OnMatchEndedReceived(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
		{
			// The SwfClip check skips the control updates when the SWF was never loaded.
			// CheckBeatenHighScore and the final score still run.
			if (base.SwfClip != null)
			{
				batControls.ShowIdleState();
				pauseButton.SetInteractable(false);
			}
			CheckBeatenHighScore();
			finalScore.Show();
		}

		private void OnBatConfirmed(BatType batType)
		{
		}

		private void Init(object param)
		{
			// Read on the worker thread before the UI work is handed over, so the delegate below
			// branches on the side captured at this moment.
			attacking = Game.Controller.IsAttacking();
			// Interlocked makes the increment of this shared counter atomic, because Init runs on
			// its own thread.
			Interlocked.Increment(ref FTUECondition.required_objects);
			ApplicationMain.Instance().OnThreadExecution(delegate
			{
				CheckBeatenHighScore();
				if (!attacking)
				{
					// On the pitching side the HUD starts from the stored top score, default
					// avatars and a start-of-game commentary. The transition panels are hidden
					// first, so only the pitcher panel can come back below.
					SetTargetScore(GameCenter.topScore);
					SetFixedScoreboardData(null);
					animProfile_pitcher.ForceHide();
					animStats_pitcher.Hide();
					animProfile_batter.Hide();
					animStats_batter.Hide();
					// The current message x positions are stored as defaults, so the commentary
					// and batter messages can return to where the SWF placed them.
					commentaryBox.commentaryMessage.defaultX = commentaryBox.commentaryMessage.mcMessage.x;
					commentaryBox.batterMessage.defaultX = commentaryBox.batterMessage.mcMessage.x;
					ShowCommentaryBox(new CommentaryData("GAME_START", CommentaryNameType.COMMENTATORS), true);
					Jeeves.HideLoadingScreen(Jeeves.sig_hide_now);
					scoreboardPanel.visible = false;
					welcomeMessage.visible = false;
					hitAnalysis.Hide();
					batControls.Hide();
					jumbotron.Visible = false;
					chase.Visible = false;
					SetPitchControlsData(null);
					// The pitcher transition animates in only when it has default parameters.
					// Otherwise it is forced hidden.
					if (animStats_pitcher.hasDefaultParams)
					{
						animStats_pitcher.ShowIt(Jeeves.sig_pitcherTransition_profile);
						animStats_pitcher.ExecuteShow();
						animProfile_pitcher.ShowIt();
						animProfile_pitcher.ExecuteShow();
					}
					else
					{
						animProfile_pitcher.ForceHide();
						animStats_pitcher.Hide();
					}
					animProfile_batter.Hide();
					animStats_batter.Hide();
					pauseButton.SetInteractable(false);
					streak.Hide();
					multiplier.Hide();
					finalScore.Hide();
					SetSpecialAction(false);
					batControls.SetStealButtonRunnerColors(controller.m_Head.batting.HA, controller.m_Head.detail.rgba);
				}
				else
				{
					// On the batting side only the status bar of the bat controls is set up here.
					// The rest waits for GameUIStateChanged.
					batControls.InitStatusBar();
				}
			});
		}

		private void GameBridge_MatchSetUpCompleted()
		{
			// Chase initialization goes through OnThreadExecution, because match setup completion
			// can be raised from outside the UI flow.
			ApplicationMain.Instance().OnThreadExecution(delegate
			{
				chase.Initialize();
			});
		}

		private void SavePitchingZone(object obj)
		{
			pitchingTargetZone = (obj as GameObject);
		}

		private void SavePitchingBall(object obj)
		{
			pitchingTargetBall = (obj as GameObject);
		}

		/// <summary>
		/// Shared by strike, ball and home-run events. It locks before hiding so no swing input is
		/// accepted during the hide.
		/// </summary>
		private void HideAndLockControls()
		{
			HideUIElements();
			pauseButton.SetInteractable(false);
			batControls.Locked(true);
			batControls.SetVisibility(ComponentVisibility.Hidden, true);
		}

		private void HideUIElements()
		{
			hitDistance.visible = false;
			jumbotron.Visible = false;
			chase.Visible = false;
		}

		private void SetTargetScore(int targetScore)
		{
			this.targetScore = targetScore;
		}

		private void GameUIStateChanged(GameUIStateType newState, bool isAttacking)
		{
			if (FTUEPlaying)
			{
				return;
			}
			// Stored before the switch, so the delegates and CheckBeatenHighScore use the side
			// reported with this state.
			attacking = isAttacking;
			switch (newState)
			{
			case GameUIStateType.Pitch:
				ApplicationMain.Instance().OnThreadExecution(delegate
				{
					// Pitch state: loads the batter profile, refreshes bat and pitch control data,
					// and hides the controls and result panels while the pitch is in flight.
					jumbotron.OnPitch();
					GetDataForBatter(null);
					SetBatControlsData(null);
					SetPitchControlsData(null);
					batControls.Hide();
					jumbotron.Visible = false;
					chase.Visible = false;
				});
				break;
			case GameUIStateType.BatterIdle:
				ApplicationMain.Instance().OnThreadExecution(delegate
				{
					// The bat controls are shown and unlocked only when the previous state was not
					// PitcherUI. Coming straight from PitcherUI they stay locked.
					if (currentState != GameUIStateType.PitcherUI)
					{
						SetStealButtonRunnerColors();
						batControls.SetVisibility(ComponentVisibility.Visible, true);
						batControls.Locked(false);
					}
					else
					{
						batControls.Locked(true);
					}
					batControls.Planted(true);
					SetAwayAvatar(GetBatterAvatarPath());
					SetHomeAvatar(GetPitcherAvatarPath());
					SetBatControlsData(null);
					SetPitchControlsData(null);
					pauseButton.SetInteractable(true);
					// The scoreboard, jumbotron and chase follow attacking, so they show on the
					// batting side and hide on the pitching side.
					scoreboardPanel.visible = attacking;
					jumbotron.Visible = attacking;
					chase.Visible = attacking;
				});
				HideHitDistanceMessage();
				// Streak and multiplier alerts are hidden only after their tween has finished, so
				// an alert still animating is not cut short.
				if (streak.TweenComplete)
				{
					streak.Hide();
				}
				if (multiplier.TweenComplete)
				{
					multiplier.Hide();
				}
				finalScore.Hide();
				break;
			case GameUIStateType.PitcherUI:
				ApplicationMain.Instance().OnThreadExecution(delegate
				{
					// PitcherUI: records the last pitch for the chase panel, swaps avatars, hides
					// batting-only widgets, and checks the score lead. The streak and multiplier
					// stay visible.
					chase.SetLastPitch();
					SetHomeAvatar(GetPitcherAvatarPath());
					SetAwayAvatar(GetBatterAvatarPath());
					scoreboardPanel.visible = true;
					welcomeMessage.UnblockShowing();
					hitAnalysis.Hide();
					batControls.Hide();
					GetDataForBatter(null);
					jumbotron.Visible = false;
					chase.Visible = false;
					hitReplay.Hide();
					swingTime.Hide();
					batControls.Hide();
					pauseButton.SetInteractable(true);
					SetPitchControlsData(null);
					streak.Visible = true;
					multiplier.Visible = true;
					finalScore.Hide();
					CheckScoreDifference(GameCenter.homeRuns, GameCenter.awayRuns);
				});
				break;
			case GameUIStateType.BatterUI:
				ApplicationMain.Instance().OnThreadExecution(delegate
				{
					hitReplay.Hide();
					SetHomeAvatar(GetPitcherAvatarPath());
					SetAwayAvatar(GetBatterAvatarPath());
					batControls.Locked(false);
					batControls.Planted(false);
					batControls.SetVisibility(ComponentVisibility.Visible, true);
					scoreboardPanel.visible = true;
					batControls.Visible = true;
					welcomeMessage.UnblockShowing();
					SetBatControlsData(null);
					SetPitchControlsData(null);
					SetStealButtonRunnerColors();
					// When the pitcher transition has default parameters, it is forced off here so
					// it does not cover the batter controls.
					if (animStats_pitcher.hasDefaultParams)
					{
						animProfile_pitcher.ForceHide();
						animStats_pitcher.ForceHide();
					}
					hitReplay.SubstituteStealButton();
					pauseButton.SetInteractable(true);
					streak.Visible = true;
					multiplier.Visible = true;
					CheckScoreDifference(GameCenter.homeRuns, GameCenter.awayRuns);
				});
				break;
			}
			// Any state change after the first stops the idle loop. BatterIdle restarts it below
			// on the non-attacking side, so the loop plays only while that side waits.
			if (currentState != default(GameUIStateType))
			{
				soundManager.SendMessage0("stop", AudioLayer.SYSTEM, "SND_INGAME_SCREEN_IDLE_LOOP");
			}
			switch (newState)
			{
			case GameUIStateType.BatterIdle:
				if (!isAttacking)
				{
					soundManager.SendMessage0("play", AudioLayer.SYSTEM, "SND_INGAME_SCREEN_IDLE_LOOP");
				}
				if (isAttacking)
				{
					// attacking was set from isAttacking above, so this test always passes inside
					// this branch. The hit distance display gets the current target score.
					if (attacking)
					{
						hitDistance.SetTargetScore(targetScore);
					}
					commentaryBox.Hide();
				}
				break;
			case GameUIStateType.PitcherUI:
				commentaryBox.Hide();
				break;
			}
			currentState = newState;
		}

		private void CheckBeatenHighScore()
		{
			// Batting side: when away runs pass the target, the target rises to the new total and
			// a new-record commentary shows. For example, a target of 10 and 12 away runs sets the
			// target to 12.
			if (attacking)
			{
				if (GameCenter.awayRuns > targetScore)
				{
					targetScore = GameCenter.awayRuns;
					commentaryBox.beatenHighScoreMessage.DeflagForever();
					ShowCommentaryBox(new CommentaryData("NEW_RECORD", CommentaryNameType.COMMENTATOR, "CAMERA_ADVICE"), false);
				}
			}
			else if (GameCenter.homeRuns > targetScore)
			{
				if (!commentaryBox.beatenHighScoreMessage.flagged && (GameCenter.homeRuns > prevScoreDifference || currentState == GameUIStateType.BatterUI) && commentaryBox.beatenHighScoreMessage.Flag())
				{
					ShowCommentaryBox(new CommentaryData("YOU_BEAT_THEM", CommentaryNameType.COMMENTATOR), false);
				}
				targetScore = 9999;
				hitDistance.SetTargetScore(targetScore);
			}
		}

		private void SetSpecialAction(bool minimapVisible)
		{
			// The special action follows IsPitcherCoherence only; the passed flag has no effect on
			// it.
			batControls.SetSpecialAction(Game.Controller.IsPitcherCoherence());
		}

		private void SetStealButtonRunnerColors()
		{
			batControls.SetStealButtonRunnerColors(controller.m_Head.batting.HA, controller.m_Head.detail.rgba);
		}

		private void SetHomeAvatar(string avatarPath)
		{
			// Loads only when the path differs from the current one. On success it swaps the clip
			// in, frees the old asset and records the new path. A null clip or a failure keeps the
			// previous avatar and path.
			if (homeAvatar != avatarPath)
			{
				ApplicationMain.Instance().LoadImageGlobalAsset(avatarPath, delegate(MovieClip clip)
				{
					if (clip != default(MovieClip))
					{
						animProfile_pitcher.SwapAvatar(clip);
						Resources.FreePowerGlobalAssetData(homeAvatar);
						homeAvatar = avatarPath;
					}
				}, delegate
				{
				});
			}
		}

		private void SetAwayAvatar(string avatarPath)
		{
			// Same as SetHomeAvatar, but for the batter profile and the awayAvatar path.
			if (awayAvatar != avatarPath)
			{
				ApplicationMain.Instance().LoadImageGlobalAsset(avatarPath, delegate(MovieClip clip)
				{
					if (clip != default(MovieClip))
					{
						animProfile_batter.SwapAvatar(clip);
						Resources.FreePowerGlobalAssetData(awayAvatar);
						awayAvatar = avatarPath;
					}
				}, delegate
				{
				});
			}
		}

		private void GetDataForBatter(object obj)
		{
			// Copies the batter record into the shared profile fields that the transition panels
			// read.
			playerName = controller.m_Head.batting.MENU_CODE_NAME;
			playerBirthDate = controller.m_Head.batting.dob;
			playerBirthCity = controller.m_Head.batting.acity;
			playerNickname = controller.m_Head.batting.nickname;
			// The handedness string depends on IsPitcherCoherence. Left-handed maps to a lefty
			// batter transition or lefty-vs-right pitch text, switch hitters take the
			// non-right-handed branch, and anything else gets the rightie texts.
			switch (controller.m_Head.batting.bats)
			{
			case DB.HADataComputer.LEFT_HANDED:
				playerBatsThrows = ((!Game.Controller.IsPitcherCoherence()) ? Jeeves.sig_batterTransition_lefty.Get() : Jeeves.sig_pitches_lefty_right.Get());
				break;
			case DB.HADataComputer.SWITCH_HANDED:
				bool isRightHanded = false;
				playerBatsThrows = ((!isRightHanded) ? ((!Game.Controller.IsPitcherCoherence()) ? Jeeves.sig_batterTransition_switchie.Get() : Jeeves.sig_pitches_lefty_right.Get()) : ((!Game.Controller.IsPitcherCoherence()) ? string.Empty : Jeeves.sig_pitches_right_right.Get()));
				break;
			default:
				playerBatsThrows = ((!Game.Controller.IsPitcherCoherence()) ? Jeeves.sig_batterTransition_rightie.Get() : Jeeves.sig_pitches_right_right.Get());
				break;
			}
			// Prefixing string.Empty turns the numbers into strings. Season values join as home
			// runs then RBI, so 12 and 40 give "12 / 40".
			playerJerseyNumber = string.Empty + controller.m_Head.batting.dressnbr;
			playerHeight = string.Empty + TTUAdvanced.GetHeightInFormat(controller.m_Head.batting.TTU_Profile_Height, controller.m_Head.batting.height);
			playerWeight = string.Empty + TTUAdvanced.GetWeightInFormat(controller.m_Head.batting.TTU_Profile_Weight, controller.m_Head.batting.weight);
			playerPosition = controller.m_Head.batting.PLAYING_POSITION;
			playerSeasonRunsHomeruns = string.Empty + controller.m_Head.batting.seasonHR + " / " + controller.m_Head.batting.seasonRBI;
			// The skin and name-initials clips load only while both fields are null, so later
			// batters reuse the clips from the first load. Each loaded clip is published on its
			// signal for other listeners.
			if (batterSkin == null && batterDressNbr == null)
			{
				ApplicationMain.Instance().LoadImageGlobalAsset("batter_0_player_ui_skin_" + Game.ViewUtils.getCompressedNumber(controller.m_Head.batting.finalconfignbr), delegate(MovieClip clip)
				{
					if (clip != default(MovieClip))
					{
						batterSkin = clip;
						Jeeves.Publish(Jeeves.sig_batterUI_skin, batterSkin);
					}
				}, delegate
				{
				});
				ApplicationMain.Instance().LoadImageGlobalAsset("batter_0_player_ui_nameinitials_" + Game.ViewUtils.getCompressedNumber(controller.m_Head.batting.finalconfignbr), delegate(MovieClip clip)
				{
					if (clip != default(MovieClip))
					{
						batterDressNbr = clip;
						batterDressNbr.visible = true;
						batterDressNbr.playing = true;
						Jeeves.Publish(Jeeves.sig_batterUI_name, batterDressNbr);
					}
				}, delegate
				{
				});
			}
			// newBatter is set even when no new clips were loaded.
			newBatter = true;
		}

		private void SetBatControlsData(object obj)
		{
			batControls.SetData(Game.BBRBatting.GetBatType(), Game.BBRBatting.GetSwingType());
		}

		private void SetPitchControlsData(object obj)
		{
			// When IsNotPitcherCoherence holds, the controls get the fixed SLAP button. Otherwise
			// they get the current pitch type.
			if (controller.IsNotPitcherCoherence())
			{
				batControls.SetData(BUTTON_TYPE.SLAP);
			}
			else
			{
				batControls.SetData(Game.BBDPitching.GetPitchType());
			}
		}

		private void SetFixedScoreboardData(object obj)
		{
			// Fixed default thumbnails. Their names end in five characters ("0.jpg") that the
			// stats-shown handlers reuse to build profile paths.
			SetAwayAvatar("custom_ui_awayaythumb0.jpg");
			SetHomeAvatar("custom_ui_homeaythumb0.jpg");
		}

		private void OnPitcherReady(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{
		}

		private void OnGameQuit(string returnToLevel)
		{
			pauseButton.SetInteractable(true);
		}

		private void OnMatchConceded()
		{
			matchConceded = true;
		}

		private void ShowMenuRequested(MenuType id, object param)
		{
			switch (id)
			{
			case MenuType.PAUSE_MENU:
				jumbotron.Visible = false;
				chase.Visible = false;
				hitReplay.Hide();
				// Opening the pause menu pauses the swing timer if the game is paused, and resumes
				// it only if it was paused before, so a timer that is running is never resumed
				// twice.
				if (controller.IsPaused)
				{
					swingTime.Pause(isPaused: true);
				}
				else if (swingTime.isPaused)
				{
					swingTime.Pause(isPaused: false);
				}
				break;
			case MenuType.FTUE_MENU:
			case MenuType.EMBEDDED_FTUE_MENU:
				// Tutorial menus force the bat controls visible and freeze state-driven changes
				// through FTUEPlaying. The end menu clears the flag and reloads the batter data.
				batControls.visible = true;
				FTUEPlaying = true;
				break;
			case MenuType.FTUE_END_MENU:
				FTUEPlaying = false;
				GetDataForBatter(null);
				break;
			}
		}

		private void GameBridge_HideHitReplayRequested()
		{
			hitReplay.Hide();
		}

		private void GameBridge_ShowHitReplayRequested(HitReplayData replayData)
		{
			// A replay is shown only for the side that is batting now, and never during the Pitch
			// state.
			if (replayData.attacking == Game.Controller.IsAttacking() && currentState != GameUIStateType.Pitch)
			{
				hitReplay.Attack(replayData);
			}
		}

		private void GameBridge_BattingControlsChanged(BattingControlsType controlsType)
		{
			switch (controlsType)
			{
			// ENABLE and WATCH unlock, DISABLE and BLOCK lock. The hide-UI variants hide the pause
			// button at once, then show and unlock the controls after a 1 second PlayDelayTimer.
			case BattingControlsType.ENABLE:
			case BattingControlsType.WATCH:
				batControls.Locked(false);
				break;
			case BattingControlsType.DISABLE:
			case BattingControlsType.BLOCK:
				batControls.Locked(true);
				break;
			case BattingControlsType.ENABLE_CONTROLS_HIDE_UI:
			case BattingControlsType.WATCH_CONTROLS_HIDE_UI:
				pauseButton.Visible = false;
				new PlayDelayTimer(delegate
				{
					batControls.SetVisibility(ComponentVisibility.Visible, false);
					batControls.Locked(false);
				}, 1f);
				break;
			}
		}

		private void GameBridge_CommentaryBoxRequested(CommentaryData commentaryData, bool forceShown)
		{
		}

		private void GameBridge_OnBatterStatsShown(object obj)
		{
			ApplicationMain.Instance().OnThreadExecution(delegate
			{
				animStats_batter.SetValues();
				// The profile path reuses the last five characters of awayAvatar. For example,
				// "custom_ui_awayaythumb0.jpg" gives "custom_ui_awayaythumb_profile0.jpg". A
				// failed load clears the transition avatar with null.
				ApplicationMain.Instance().LoadImageGlobalAsset("custom_ui_awayaythumb_profile" + awayAvatar.Substring(awayAvatar.Length - 5), delegate(MovieClip clip)
				{
					if (clip != default(MovieClip))
					{
						SetBattingTransAvatar("custom_ui_awayaythumb_profile" + awayAvatar.Substring(awayAvatar.Length - 5));
					}
				}, delegate
				{
					SetBattingTransAvatar(null);
				});
				animProfile_batter.ShowIt();
				animProfile_batter.ExecuteShow();
				animStats_batter.ShowIt(Jeeves.sig_batterTransition_stats);
				animStats_batter.ExecuteShow();
			});
		}

		private void GameBridge_OnPitcherStatsShown(object obj1, object obj2)
		{
			ApplicationMain.Instance().OnThreadExecution(delegate
			{
				animStats_pitcher.SetValues();
				// Builds the pitcher profile path from homeAvatar in the same way. The welcome
				// message is blocked and hidden until the stats are hidden again.
				ApplicationMain.Instance().LoadImageGlobalAsset("custom_ui_homeaythumb_profile" + homeAvatar.Substring(homeAvatar.Length - 5), delegate(MovieClip clip)
				{
					if (clip != default(MovieClip))
					{
						SetPitchingTransAvatar("custom_ui_homeaythumb_profile" + homeAvatar.Substring(homeAvatar.Length - 5));
					}
				}, delegate
				{
					SetPitchingTransAvatar(null);
				});
				animProfile_pitcher.ShowIt();
				animProfile_pitcher.ExecuteShow();
				animStats_pitcher.ShowIt(Jeeves.sig_pitcherTransition_stats);
				animStats_pitcher.ExecuteShow();
				welcomeMessage.BlockShowing();
				welcomeMessage.Hide();
			});
		}

		private void SetBattingTransAvatar(string path)
		{
			// Frees and detaches the previous transition avatar before the new path is stored.
			// Passing null leaves the panel with no avatar.
			if (battingTransAvatar != null)
			{
				Resources.FreePowerGlobalAssetData(battingTransAvatar);
				animProfile_batter.SwapAvatarFromGlobal(null);
			}
			battingTransAvatar = path;
			if (battingTransAvatar != null)
			{
				animProfile_batter.SwapAvatarFromGlobal(battingTransAvatar);
			}
		}

		private void SetPitchingTransAvatar(string path)
		{
			if (pitchingTransAvatar != null)
			{
				Resources.FreePowerGlobalAssetData(pitchingTransAvatar);
				animProfile_pitcher.SwapAvatarFromGlobal(null);
			}
			pitchingTransAvatar = path;
			if (pitchingTransAvatar != null)
			{
				animProfile_pitcher.SwapAvatarFromGlobal(pitchingTransAvatar);
			}
		}

		private void SetBatterTransOpponent(BBRPlayerProfileData data)
		{
			animStats_batter.SetOpponentData(data);
		}

		private void SetPitcherTransOpponent(BBRPlayerProfileData data)
		{
			animStats_pitcher.SetOpponentData(data);
		}

		private void GameBridge_OnStatsHidden(bool isBatter)
		{
			ApplicationMain.Instance().OnThreadExecution(delegate
			{
				// Hides the stats panel and then the profile panel for the side given. Hiding the
				// pitcher side also lets the welcome message show again.
				if (isBatter)
				{
					animStats_batter.HideIt();
					animStats_batter.ExecuteHide();
					animProfile_batter.HideIt();
					animProfile_batter.ExecuteHide();
				}
				else
				{
					animStats_pitcher.HideIt();
					animStats_pitcher.ExecuteHide();
					animProfile_pitcher.HideIt();
					animProfile_pitcher.ExecuteHide();
					welcomeMessage.UnblockShowing();
				}
			});
		}

		private void StartMainActionEvent(int totalTime, int countdownTime, int qteTime)
		{
			// Only the total and countdown times reach the swing indicator; qteTime is not
			// forwarded.
			swingTime.SetIndicator(totalTime, countdownTime);
		}

		private void ShowHitMessage(BatHitSections hitSection, SwingStyles swingStyle)
		{
			switch (hitSection)
			{
			// BASELINE hits show no message. END_NATURAL picks its message from the swing style,
			// and styles without a case fall back to Strong.
			case BatHitSections.BASELINE:
				break;
			case BatHitSections.POWER:
				ShowAnimatedMessage(messageManager.HomeRun);
				break;
			case BatHitSections.PERFECT:
				ShowAnimatedMessage(messageManager.Perfect);
				break;
			case BatHitSections.END_NATURAL:
				switch (swingStyle)
				{
				default:
					ShowAnimatedMessage(messageManager.Strong);
					break;
				case SwingStyles.PLAYING_STYLE:
					ShowAnimatedMessage(messageManager.Hit);
					break;
				case SwingStyles.SMASHING_STYLE:
				case SwingStyles.ZORDAN_STYLE:
					ShowAnimatedMessage(messageManager.Smash);
					break;
				case SwingStyles.POWER_STYLE:
					ShowAnimatedMessage(messageManager.Power);
					break;
				}
				break;
			case BatHitSections.END_SMASH:
			case BatHitSections.END_ZORDAN:
				ShowAnimatedMessage(messageManager.Smash);
				break;
			case BatHitSections.END_POWER:
				ShowAnimatedMessage(messageManager.Power);
				break;
			}
		}

		private void HideHitMessage()
		{
			messageManager.HideAll();
		}

		private void ShowDistanceMessage(int distance)
		{
			// On the batting side the distance updates the record and brings the jumbotron and
			// chase back. On the pitching side only the plain distance is shown.
			if (attacking)
			{
				jumbotron.Visible = true;
				chase.Visible = true;
				hitAnalysis.UpdateRecord(distance);
			}
			else
			{
				hitAnalysis.ShowDistance(distance);
			}
		}

		private void HideDistanceMessage()
		{
			hitAnalysis.Hide();
			jumbotron.Visible = false;
			chase.Visible = false;
		}

		private void ShowAnimatedMessage(MessageData messagedata)
		{
			// Hit messages appear only in the batter states, so an event that arrives during
			// pitching shows nothing.
			if (currentState == GameUIStateType.BatterUI || currentState == GameUIStateType.BatterIdle)
			{
				messageManager.ShowMessage(messagedata);
			}
		}

		private void HUDMenu_TouchTap(object sender, TouchEventArgs touchEvent)
		{
		}

		private void ControllerInputPerformed(Ixtarex.Engine.Gamepad.InputSource inputSource, Ixtarex.Engine.InputManager.InputEventType type, bool isDuplicate)
		{
			// Gamepad input is mapped to a button type only while the batter UI is active and the
			// swing timer still has time left.
			if (currentState == GameUIStateType.BatterUI && swingTime.availableTime > 0)
			{
				ButtonType button;
				DB.Controller.GetGamepadButtonType(inputSource.Code, out button);
			}
		}

		private void BatControls_StealStateChanged(StealBaseState stealBaseState)
		{
			// All in-game sounds stop first, so each steal state starts from silence. Active plays
			// the press sound with true, Forbidden plays it with false, and Initial plays nothing.
			soundManager.SendMessage("stopAll", AudioLayer.INGAME);
			switch (stealBaseState)
			{
			case StealBaseState.Initial:
				break;
			case StealBaseState.Active:
				soundManager.SendMessage1("play", AudioLayer.INGAME, "SND_SCREEN_TOUCH_NOBLINK_BUTTON_PRESSED", new object[1]
				{
					true
				});
				break;
			case StealBaseState.Forbidden:
				soundManager.SendMessage1("play", AudioLayer.INGAME, "SND_SCREEN_TOUCH_NOBLINK_BUTTON_PRESSED", new object[1]
				{
					false
				});
				break;
			}
		}

		private void MouseInputPerformed(InputEvent inputEvent)
		{
		}

		private void UpdateScoreboard()
		{
			// The scoreboard, swings-left, streak and multiplier wrappers all route their refresh
			// through OnThreadExecution instead of touching the clips in the event callback.
			ApplicationMain.Instance().OnThreadExecution(UpdateScoreboardData);
		}

		private void UpdateSwingsLeft()
		{
			ApplicationMain.Instance().OnThreadExecution(UpdateSwingsLeftData);
		}

		private void UpdateSwingsLeftData(object obj)
		{
			streak.UpdateSwingsLeft();
		}

		private void UpdateStreak()
		{
			ApplicationMain.Instance().OnThreadExecution(UpdateStreakData);
		}

		private void UpdateMultiplier()
		{
			ApplicationMain.Instance().OnThreadExecution(UpdateMultiplierData);
		}

		private void UpdateStreakData(object obj)
		{
			streak.UpdateData();
		}

		private void UpdateMultiplierData(object obj)
		{
			multiplier.UpdateData();
		}

		private void UpdateScoreboardData(object obj)
		{
			scoreboardPanel.UpdateValues();
			jumbotron.UpdateStats();
			chase.UpdateChaseStats();
			// The longest hit of the current match becomes the last record shown by the hit
			// distance display.
			hitDistance.SetLastRecord(GameUtils.SAData.longestBAAD_CurrMatch);
			// When isMidOut reports true, the batter's MaxBat is cleared after the scoreboard
			// refresh.
			if (isMidOut())
			{
				controller.m_Batter.MaxBat = null;
			}
		}

		private void OnConnectionLost()
		{
			pauseButton.SetInteractable(false);
		}

		private void CheckScoreDifference(int player, int opponent)
		{
			// A message shows only when the lead changes sign. From 0, a score of 3–1 shows take
			// lead and stores 2. At 3–2, 2 is still positive, so nothing shows. At 2–3, lose lead
			// shows and -1 is stored. A tie at 3–3 after a stored 2 also shows lose lead and
			// stores 0.
			if (player > opponent)
			{
				if (prevScoreDifference == 0 || prevScoreDifference < 0)
				{
					ShowTakeLeadMessage();
					prevScoreDifference = player - opponent;
				}
			}
			else if (prevScoreDifference > 0)
			{
				ShowLoseLeadMessage();
				prevScoreDifference = player - opponent;
			}
		}

		private void ShowTakeLeadMessage()
		{
			// Hiding first restarts the message if it is already on screen. The waiter is
			// registered before Show, so the created event cannot be missed.
			takeLead.Hide();
			Wait(new EventWaiter(TakeLeadMessage.TakeLeadMessageWasCreated, OnTakeLeadMessageCreated));
			takeLead.Show(OnTakeLeadMessageShown);
		}

		private void OnTakeLeadMessageShown(MessageBase sender)
		{
			// displayTime is in milliseconds and TimerWaiter takes seconds, so 2500 gives a 2.5
			// second wait before OnTakeLeadMessageElapsed.
			Wait(new TimerWaiter(takeLead.displayTime / 1000.0, OnTakeLeadMessageElapsed));
		}

		private void ShowLoseLeadMessage()
		{
			// Mirrors ShowTakeLeadMessage for the lose-lead message: hide, wait for the created
			// event, then show.
			loseLead.Hide();
			Wait(new EventWaiter(LoseLeadMessage.LoseLeadMessageWasCreated, OnLoseLeadMessageCreated));
			loseLead.Show(OnLoseLeadMessageShown);
		}

		private void OnLoseLeadMessageShown(MessageBase sender)
		{
			// Same milliseconds-to-seconds conversion as the take-lead timer, ending in
			// OnLoseLeadMessageElapsed.
			Wait(new TimerWaiter(loseLead.displayTime / 1000.0, OnLoseLeadMessageElapsed));
		}

		private void OnDelayedAction(object obj)
		{
		}

		private void OnLeadMessageMoved(object obj)
		{
		}

		/// <summary>
		/// The created and elapsed callbacks for the lead messages have empty bodies, so the waits
		/// end with no further display change.
		/// </summary>
		private void OnTakeLeadMessageCreated(object obj)
		{
		}

		private void OnTakeLeadMessageElapsed(object avatarPath)
		{
		}

		private void OnAvatarPathResolved(string avatarPath)
		{
		}

		private void OnLoseLeadMessageCreated(object avatarPath)
		{
		}

		private void OnAvatarPathReleased(string avatarPath)
		{
		}

		private void OnLoseLeadMessageElapsed(object obj)
		{
		}

		private void OnHomeAvatarRequested(object avatarPath)
		{
		}

		private void OnHomeAvatarLoaded(string avatarPath)
		{
		}

		private void OnOpponentDataReceived(object data)
		{
		}

		private void OnAwayAvatarRequested(object avatarPath)
		{
		}

		private void OnAwayAvatarLoaded(string avatarPath)
		{
		}

		private void OnBatterOpponentDataReceived(object data)
		{
		}

		private void OnPitcherAvatarRequested(object avatarPath)
		{
		}

		private void OnPitcherAvatarLoaded(string avatarPath)
		{
		}

		private void OnBatterAvatarRequested(object avatarPath)
		{
		}

		private void OnBatterAvatarLoaded(string avatarPath)
		{
		}

		private void OnHomeTransAvatarRequested(object avatarPath)
		{
		}

		private void OnHomeTransAvatarLoaded(string avatarPath)
		{
		}

		private void OnAwayTransAvatarRequested(object avatarPath)
		{
		}

		private void OnAwayTransAvatarLoaded(string avatarPath)
		{
		}
	}
}
