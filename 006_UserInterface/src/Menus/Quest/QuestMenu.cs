/*
 * Builds the quest hall screen. It switches among daily, weekly, monthly and daily login sections
 * through a row of tabs and shows a countdown to the daily goal reset. The constructor creates and
 * layers every clip. Show fills the daily badge and the monthly notifier, either at once from
 * loaded goal data or after a club goal request. ShowComplete sets up input and the daily login
 * section, and ChangeOption swaps the visible section, tab states, title and badges. Timer ticks
 * go through RequestTime, which reloads all goal data when the reset date changes.
 */
using DB;
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared;

namespace UserInterface.Menus.Quest
{
    public partial class QuestMenu : MenuPlus
    {
        public MovieClip topLeftHolder;
        public MovieClip centerTopHolder;
        public MovieClip leftBackgroundHolder;
        public MovieClip backgroundHolder;
		#region UI SETUP

		/// <summary>
		/// Starts at DailyQuest, the enum's zero value, so the first request for DailyQuest in
		/// ChangeOption counts as unchanged and returns early.
		/// </summary>
		private OptionSections currentState;
		/// <summary>
		/// Holds the four tabs in the order daily, weekly, monthly, daily login. MainMenu_TouchTap
		/// and ChangeOption search it for the active tab or for the tab whose tabName equals a
		/// section name.
		/// </summary>
		private List<GenericTab> tabButtons;

		private readonly MovieClip _background;
        private readonly BackButton _btnBack;
        private readonly MenuTitle _menuTitle;
        private readonly MovieClip _goalsTimer;
        private readonly MovieClip _goalsTimerContainer;
        private readonly Textfield _goalsTimerTf;
        private readonly DailyQuest _dailyQuest;
        private readonly WeeklyQuest _weeklyQuest;
        private readonly MonthlyQuest _monthlyQuest;
        private readonly DailyLogin _dailyLogin;
        private readonly OptionTab _btnQuestDaily;
        private readonly OptionTab _btnQuestWeekly;
        private readonly OptionTab _btnQuestMonthly;
        private readonly OptionTab _btnDailyLogin;
        private readonly MovieClip _buttonsBackground;


        private TimeSpan timeLeft;
        /// <summary>
        /// Short date of the next daily reset as seen on the last tick. It is null until
        /// RequestTime first runs, and that first run only records it.
        /// </summary>
        private string _dailyResetDate;
        private Ixtarex.Engine.UI.Flash.Display.Timer timer;

        /// <summary>
        /// Maps each section to the goal type it shows. The monthly entry is read from
        /// ServiceController.GetClubGoalType once, at construction.
        /// </summary>
        private Dictionary<OptionSections, GoalTypes> currentGoalType;

        /// <summary>
        /// ChangeOption finds the tab to activate by comparing tabName with the member name, so
        /// these names must stay equal to the tabs' tabName values.
        /// </summary>
        public enum OptionSections
        {
            DailyQuest,
            WeeklyQuest,
            MonthlyQuest,
            DailyLogin
        }

		#endregion

		public QuestMenu()
        {
            // The hall background is registered for resizing as background content with a centered
            // (0.5, 0.5) anchor.
            MovieClipX movieClip = (MovieClipX)((Game)Game.Instance).GetAsset("quest_hall_menu");
            _background = new MovieClip(movieClip);
            ResizeHandler.Register(_background, new Vector2(0.5f, 0.5f), MenuType.BACKGROUND);

            _btnBack = new BackButton();
            _btnBack.NormalState();
            addChild(_btnBack);

            _menuTitle = new MenuTitle
            {
                TextString = Language.Get("INTERFACE_MAIN_GAME")["quests"]
            };
            addChild(_menuTitle);

            _goalsTimer = new MovieClip(((Game)Game.Instance).GetAsset("quest_timer_bar"));
            _goalsTimerContainer = (MovieClip)_goalsTimer.getChildByName("time_container");
			// Needs _goalsTimerContainer from the line above, since that clip is what gets
			// registered for footer placement.
			AdaptToDynamicIsland();

			_goalsTimerTf = _goalsTimerContainer.getChildByName<Textfield>("time_txt");
            // Starts empty; Show fills it with the formatted time left.
            _goalsTimerTf.text = "";

            _dailyQuest = new DailyQuest();
            _weeklyQuest = new WeeklyQuest();
            _monthlyQuest = new MonthlyQuest();
            _dailyLogin = new DailyLogin();

            _btnQuestDaily = new OptionTab();
            _btnQuestDaily.Init(DB.StorageType.SOFT);
            _btnQuestDaily.CaptionText = Language.Get("INTERFACE_MAIN_GAME")["daily_tasks"];
            // Caption widths differ per tab: 175 for daily and monthly, 135 for weekly and 130 for
            // daily login.
            _btnQuestDaily.Caption.width = 175;
			


            _btnQuestWeekly = new OptionTab();
            _btnQuestWeekly.Init(DB.StorageType.SOFT);
            _btnQuestWeekly.CaptionText = Language.Get("INTERFACE_MAIN_GAME")["quests_event"];
            _btnQuestWeekly.Caption.width = 135f;
            // The weekly tab is created and layered like the others but starts hidden.
            _btnQuestWeekly.Visible = false;
			
			




            _btnQuestMonthly = new OptionTab();
            _btnQuestMonthly.Init(DB.StorageType.SOFT);
            _btnQuestMonthly.CaptionText = Language.Get("INTERFACE_MAIN_GAME")["monthly_goals"];
            _btnQuestMonthly.Caption.width = 175f;

            _btnDailyLogin = new OptionTab();
            _btnDailyLogin.Init(DB.StorageType.SOFT);
            _btnDailyLogin.CaptionText = Language.Get("INTERFACE_MAIN_GAME")["daily_login"];
            _btnDailyLogin.Caption.width = 130f;



            _buttonsBackground = new MovieClip(((Game)Game.Instance).GetAsset("quest_halll_buttonBackground"));

            // Depth order: the hall background sits one above the background layer and the tabs
            // share ButtonsBackZOrder. Their strip background sits 5 below the tabs so it draws
            // behind them, and the back button sits 5 above the content parent layer.
            _background._contentTransformInfo._zSort = (int)DepthOrders.BackgroundZOrder + 1;
            _btnBack._contentTransformInfo._zSort = (int)DepthOrders.ContentParentZOrder + 5;
            _btnQuestDaily._contentTransformInfo._zSort = (int)DepthOrders.ButtonsBackZOrder;
            _btnQuestWeekly._contentTransformInfo._zSort = (int)DepthOrders.ButtonsBackZOrder;
            _btnQuestMonthly._contentTransformInfo._zSort = (int)DepthOrders.ButtonsBackZOrder;
            _btnDailyLogin._contentTransformInfo._zSort = (int)DepthOrders.ButtonsBackZOrder;
            _buttonsBackground._contentTransformInfo._zSort = (int)DepthOrders.ButtonsBackZOrder - 5;


            addChild(_background);
            addChild(_goalsTimer);
            addChild(_btnBack);
            addChild(_btnQuestDaily);
            addChild(_btnQuestWeekly);
            addChild(_btnQuestMonthly);
            addChild(_btnDailyLogin);
            addChild(_buttonsBackground);
            addChild(_dailyQuest);
            addChild(_weeklyQuest);
            addChild(_monthlyQuest);
            addChild(_dailyLogin);

			// List order sets the search order for List.Find in MainMenu_TouchTap, so the first
			// active tab in this order wins.
			tabButtons = new List<GenericTab>() { _btnQuestDaily, _btnQuestWeekly, _btnQuestMonthly, _btnDailyLogin };
			currentGoalType = new Dictionary<OptionSections, GoalTypes>()
            {
                {OptionSections.MonthlyQuest, ServiceController.GetClubGoalType()},
                {OptionSections.DailyLogin, GoalTypes.DAILY_LOGIN},
                {OptionSections.DailyQuest, GoalTypes.DAILY},
                {OptionSections.WeeklyQuest, GoalTypes.WEEKLY}
            };

            // The menu itself is registered for resizing with the same centered anchor as its
            // background.
            ResizeHandler.Register(this, new Vector2(0.5f, 0.5f), MenuType.BACKGROUND);

			// Runs last so the title and every tab exist before their localized text is set again.
			SetLanguage();
        }

		#region UI DYNAMIC ISLAND

		/// <summary>
		/// Re-registers the countdown container at the footer with a top margin chosen from the
		/// screen shape. It is called from the constructor and from each Resize.
		/// </summary>
		private void AdaptToDynamicIsland()
		{
			// A safe area top offset above 160 is treated as a device with a dynamic island.
			bool hasDynamicIsland = (MyGame.screenSafeArea._y > 160);
			// The margin is -19 with a dynamic island or when the stage is narrower than 800:356
			// (about 2.25:1). Otherwise it is -37, or -70 on a square device. Example: 1920x1080
			// gives 1.78, below 2.25, so -19; 2400x1000 gives 2.4, so -37 unless the device is
			// square.
			float marginOfTimeBar = (hasDynamicIsland || (float)800 / 356 > ((float)Ixtarex.Engine.UI.Flash.Display.Stage.StageWidth) / Ixtarex.Engine.UI.Flash.Display.Stage.StageHeight) ? -19.0f : (!MyGame.deviceIsSquare ? -37.0f : -70.0f);
			ResizeHandler.Register(_goalsTimerContainer, new Vector2(0.5f, 0), MenuType.FOOTER, topMargin: marginOfTimeBar, topOffset:0);
		}
		#endregion UI
		/// <summary>
		/// Tears down children and the countdown timer. The timer is stopped and its tick listener
		/// removed before Destroy, so no tick runs during teardown.
		/// </summary>
		public override void Dispose()
        {
            _btnBack.Destroy();
            _dailyQuest.Dispose();
            _menuTitle.Destroy();
            removeChild(_background);
            removeChild(_goalsTimer);
            removeChild(_btnBack);
            removeChild(_btnQuestDaily);
            removeChild(_btnQuestWeekly);
            removeChild(_btnQuestMonthly);
            removeChild(_btnDailyLogin);
            removeChild(_buttonsBackground);
            removeChild(_dailyQuest);
            removeChild(_weeklyQuest);
            removeChild(_monthlyQuest);
            removeChild(_dailyLogin);



            timer.stop();
            timer.removeEventListener(TimerEvent.TIMER, Timer_Tick);
            timer.Destroy();
            // This unsubscribe runs last and is wrapped, so a throw here is only logged after the
            // rest of disposal has finished.
            try
            {
                _monthlyQuest.monthlyGoalsPopUp.ControllerInputPerformed -= MonthlyGoalsPopUp_ControllerInputPerformed;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(string.Concat(new object[]
                {
                    "Removing listener from monthlyGoalsPopUp the way it is failed, line 195 of QuestMenu.cs /nerror: ",
                    e.Message.ToString(),
                    " /n StackTrace ",
                    e.StackTrace.ToString()
                }));
            }
        }

        /// <summary>
        /// Reapplies localized captions and the monthly section's text. The title goes back to the
        /// generic quests string, not to a section title from SetTitle.
        /// </summary>
        public override void SetLanguage()
        {
            _menuTitle.TextString = Language.Get("INTERFACE_MAIN_GAME")["quests"];
            _btnQuestDaily.CaptionText = Language.Get("INTERFACE_MAIN_GAME")["daily_tasks"];
            _btnQuestWeekly.CaptionText = Language.Get("INTERFACE_MAIN_GAME")["quests_event"];
            _btnQuestMonthly.CaptionText = Language.Get("INTERFACE_MAIN_GAME")["monthly_goals"];
            _btnDailyLogin.CaptionText = Language.Get("INTERFACE_MAIN_GAME")["daily_login"];
            _monthlyQuest.SetLanguage();
        }

        /// <summary>
        /// Forwards the new size to the monthly popup and recomputes the countdown margin, since
        /// the aspect ratio may have changed.
        /// </summary>
        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            base.Resize(width, height, widthDifference, heightDifference);
            _monthlyQuest.monthlyGoalsPopUp.Resize(width, height);
			AdaptToDynamicIsland();
		}

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            // Claim handling from the monthly popup is hooked each time the menu is added to the
            // stage, before the base handler runs.
            _monthlyQuest.monthlyGoalsPopUp.onClaim += OnClaimMontliGoalsReward;
            base.OnAddedToStage(sender, e); 
        }

        /// <summary>
        /// The flag is a local captured by both callbacks. Its state therefore belongs to one call
        /// and is not shared across calls. The outer callback sets it true once the data arrives.
        /// </summary>
        private void UpdateDailyLoginStatus()
        {
            bool dailyLoginDataLoaded = false;
            ServiceController.RequestDailyLoginData(delegate (object obj)
            {
                dailyLoginDataLoaded = true;
                System.Diagnostics.Debug.WriteLine("+++++++++ REQUEST DATA +++++++++: " + dailyLoginDataLoaded);
                if (!dailyLoginDataLoaded)
                {
                    return;
                }
                System.Diagnostics.Debug.WriteLine("+++++++++ REQUEST DATA LOADED +++++++++: " + dailyLoginDataLoaded);
                if (ServiceController.HasDailyLoginReward())
                {
                    // When a reward is waiting, a handler is queued on ResetDailyLoginUI. It
                    // clears that collection before acting. It rebuilds the section with
                    // MultipleTeams when more than 3 players are active (4 gives MultipleTeams, 3
                    // gives SingleTeams), then lights the tab notifier and the section indicator.
                    _dailyLogin.ResetDailyLoginUI.Add(delegate (object data)
                    {
                        _dailyLogin.ResetDailyLoginUI.Clear();
                        System.Diagnostics.Debug.WriteLine("+++++++++ !!!!!!!!!!!!!!! +++++++++" + CupPicker.ActivePlayersCaspar);
                        if (dailyLoginDataLoaded)
                        {
                            Type container = (CupPicker.ActivePlayersCaspar.Count > 3) ? typeof(MultipleTeams) : typeof(SingleTeams);
                            _dailyLogin.Init(container);
                            _btnDailyLogin.Notifier.showClipByState("new_goal");
                            _dailyLogin.DailyLoginIndicator.Visible = true;
                            _dailyLogin.DailyLoginIndicator.showClipByState("new_goal");
                        }
                        dailyLoginDataLoaded = true;
                    });
                }
                else
                {
                    // With no reward waiting, the tab notifier and the section indicator are both
                    // turned off.
                    _btnDailyLogin.Notifier.disableClip();
                    _dailyLogin.DailyLoginIndicator.Visible = false;
                }
            });
        }
        /// <summary>
        /// Sets the countdown text, requests club data and initializes the daily section, then
        /// fills the daily tab badge and the monthly notifier. Which path runs depends on whether
        /// daily goal data is already present.
        /// </summary>
        protected internal override void Show(Type previousMenu = null)
        {
            base.Show(previousMenu);
            TimeSpan timeSpan = ServiceController.GetTimeLeftForDailyGoals();
            SetGoalsTimer(GoalsUtils.GetTimeLeftFormated(timeSpan,true,":"));
            ServiceController.RequestClubData();
            _dailyQuest.Init();
            // hasOpenGoal marks a daily goal that is neither FINISHED nor CLAIMED, and hasFinishedGoal marks a
            // FINISHED one. On the request path they are captured and set inside the callback,
            // after Show has returned.
            bool hasOpenGoal = false;
            bool hasFinishedGoal = false;
            int dailyBadgeState = 0;
            System.Diagnostics.Debug.WriteLine(string.Concat(new object[]
            {
                "QuestMenu :: SessionStatus : ",
                MainBridge.Instance.composer.SessionStatus,
                " : GoalManager.DailyGoals.Count : ",
                MainBridge.Instance.composerGoal.GoalManager.DailyGoals.Count
            }));
            // Goal data is fetched first when the session has just started or no daily goals are
            // loaded. The badge work then runs in the request callback, and the return below keeps
            // the synchronous path from running as well.
            if (MainBridge.Instance.composer.SessionStatus == ComposerBridge.Status.JUST_STARTED || MainBridge.Instance.composerGoal.GoalManager.DailyGoals.Count == 0)
            {
                MainBridge.Instance.composerGoal.RequestClubGoals(delegate (object result)
                {
                    // A null result is only logged. The loop still runs over whatever DailyGoals
                    // holds, so an empty list gives dailyBadgeState 0.
                    if (result == null)
                    {
                        System.Diagnostics.Debug.WriteLine("Goals where not set, Server dident return any thing");
                    }
                    // Example: goals FINISHED and CLAIMED set only hasFinishedGoal, so
                    // dailyBadgeState is 1 and the secondGoal label shows. Adding a goal in any
                    // other state sets hasOpenGoal, and the state becomes 2.
                    foreach (GoalData goalData in MainBridge.Instance.composerGoal.GoalManager.DailyGoals)
                    {
                        if (goalData.goalState == Goal.State.FINISHED)
                        {
                            hasFinishedGoal = true;
                        }
                        else if (goalData.goalState != Goal.State.CLAIMED)
                        {
                            hasOpenGoal = true;
                        }
                    }
                    // dailyBadgeState is 0 when every daily goal is CLAIMED or the list is empty, 1 when some
                    // are FINISHED and none is open, and 2 otherwise.
                    if (!hasOpenGoal && !hasFinishedGoal)
                    {
                        dailyBadgeState = 0;
                    }
                    else if (!hasOpenGoal && hasFinishedGoal)
                    {
                        dailyBadgeState = 1;
                    }
                    else
                    {
                        dailyBadgeState = 2;
                    }
                    bool showUpdateClipOnLoad = false;
                    // The badge is applied only once the monthly unclaimed request answers.
                    // showUpdateClipOnLoad turns true on the first entry in COMPLETED state. A
                    // null result, or one that is not a List<MultipleUnclaimedGoalsData>, leaves
                    // it false and hides the monthly notifier.
                    ServiceController.RequestIsMultipleUnclaimedGoalsData(delegate (object obj)
                    {
                        System.Diagnostics.Debug.WriteLine("[MULTIPLE UNCLAIMED] Requesting unclaimed goals during show...");
                        if (obj != null)
                        {
                            List<MultipleUnclaimedGoalsData> unclaimedGoals = obj as List<MultipleUnclaimedGoalsData>;
                            if (unclaimedGoals != null)
                            {
                                for (int i = 0; i < unclaimedGoals.Count; i++)
                                {
                                    if (unclaimedGoals[i].state == Goal.State.COMPLETED)
                                    {
                                        showUpdateClipOnLoad = true;
                                        System.Diagnostics.Debug.WriteLine("[MULTIPLE UNCLAIMED] Requesting unclaimed goals during show...ReceivableRewards data found...");
                                        break;
                                    }
                                }
                            }
                        }
                        switch (dailyBadgeState)
                        {
                            case 0:
                                _btnQuestDaily.Goals.Visible = false;
                                break;
                            case 1:
                                _btnQuestDaily.Goals.Visible = true;
                                _btnQuestDaily.Goals.showClipByLabel(((DailyGoals)_dailyQuest.DailyGoals).secondGoal);
                                break;
                            case 2:
                                _btnQuestDaily.Goals.Visible = true;
                                _btnQuestDaily.Goals.showClipByLabel(((DailyGoals)_dailyQuest.DailyGoals).firstGoal);
                                break;
                        }
                        System.Diagnostics.Debug.WriteLine("[MULTIPLE UNCLAIMED] Requesting unclaimed goals during show.. update required?" + showUpdateClipOnLoad.ToString());
                        _btnQuestMonthly.UpdateNotifier.Visible = showUpdateClipOnLoad;
                    }, GoalTypes.MONTHLY);
                });
                return;
            }
            // With goal data already present, the catalog is refreshed and daily goal states are
            // read at once; only the monthly notifier waits for a reply.
            GoalServiceManager.Instance.Catalog.Update(null);
            foreach (GoalData goalData in MainBridge.Instance.composerGoal.GoalManager.DailyGoals)
            {
                if (goalData.goalState == Goal.State.FINISHED)
                {
                    hasFinishedGoal = true;
                }
                else if (goalData.goalState != Goal.State.CLAIMED)
                {
                    hasOpenGoal = true;
                }
            }
            if (!hasOpenGoal && !hasFinishedGoal)
            {
                dailyBadgeState = 0;
            }
            else if (!hasOpenGoal && hasFinishedGoal)
            {
                dailyBadgeState = 1;
            }
            else
            {
                dailyBadgeState = 2;
            }
            bool showUpdateClip = false;
            ServiceController.RequestIsMultipleUnclaimedGoalsData(delegate (object obj)
            {
                System.Diagnostics.Debug.WriteLine("[MULTIPLE UNCLAIMED] Requesting unclaimed goals during show...");
                if (obj != null)
                {
                    List<MultipleUnclaimedGoalsData> unclaimedGoals = obj as List<MultipleUnclaimedGoalsData>;
                    if (unclaimedGoals != null)
                    {
                        for (int i = 0; i < unclaimedGoals.Count; i++)
                        {
                            if (unclaimedGoals[i].state == Goal.State.COMPLETED)
                            {
                                showUpdateClip = true;
                                System.Diagnostics.Debug.WriteLine("[MULTIPLE UNCLAIMED] Requesting unclaimed goals during show...ReceivableRewards data found...");
                                break;
                            }
                        }
                    }
                }
                // dailyBadgeState was fixed before the request was sent, so the callback only
                // applies it.
                switch (dailyBadgeState)
                {
                    case 0:
                        _btnQuestDaily.Goals.Visible = false;
                        break;
                    case 1:
                        _btnQuestDaily.Goals.Visible = true;
                        _btnQuestDaily.Goals.showClipByLabel(((DailyGoals)_dailyQuest.DailyGoals).secondGoal);
                        break;
                    case 2:
                        _btnQuestDaily.Goals.Visible = true;
                        _btnQuestDaily.Goals.showClipByLabel(((DailyGoals)_dailyQuest.DailyGoals).firstGoal);
                        break;
                }
                System.Diagnostics.Debug.WriteLine("[MULTIPLE UNCLAIMED] Requesting unclaimed goals during show.. update required?" + showUpdateClip.ToString());
                _btnQuestMonthly.UpdateNotifier.Visible = showUpdateClip;
            }, GoalTypes.MONTHLY);
        }

        /// <summary>
        /// Refreshes badges and progress bars for one section from loaded goal data. WeeklyQuest
        /// and DailyLogin change nothing, and DailyQuest also requests the monthly unclaimed state.
        /// </summary>
        private void UpdateNotifyers(OptionSections curState = OptionSections.DailyQuest)
        {
            switch (curState)
            {
                case OptionSections.DailyQuest:
                    {
                        // The daily update notifier is cleared before counting.
                        _btnQuestDaily.UpdateNotifier.disableClip();
                        int doneGoalCount = 0;
                        int finishedGoalCount = 0;
                        // doneGoalCount counts FINISHED plus CLAIMED goals, and finishedGoalCount counts FINISHED only.
                        // Example: one FINISHED, one CLAIMED and one in another state give doneGoalCount 2
                        // and finishedGoalCount 1. That shows the firstGoal label and a full bar.
                        foreach (GoalData goalData in MainBridge.Instance.composerGoal.GoalManager.DailyGoals)
                        {
                            switch (goalData.goalState)
                            {
                                case Goal.State.FINISHED:
                                    doneGoalCount++;
                                    finishedGoalCount++;
                                    break;
                                case Goal.State.CLAIMED:
                                    doneGoalCount++;
                                    break;
                            }
                        }
                        // A doneGoalCount above 2 matches no case, so the badge keeps its previous
                        // visibility and label.
                        switch (doneGoalCount)
                        {
                            case 0:
                                _btnQuestDaily.Goals.Visible = false;
                                break;
                            case 1:
                                _btnQuestDaily.Goals.Visible = true;
                                _btnQuestDaily.Goals.showClipByLabel(((DailyGoals)_dailyQuest.DailyGoals).secondGoal);
                                break;
                            case 2:
                                _btnQuestDaily.Goals.Visible = true;
                                _btnQuestDaily.Goals.showClipByLabel(((DailyGoals)_dailyQuest.DailyGoals).firstGoal);
                                break;
                        }
                        // Any FINISHED daily goal fills the daily progress bar; otherwise the bar
                        // is hidden.
                        if (finishedGoalCount != 0)
                        {
                            ((MovieClip)_dailyQuest.QuestProgresBarDailyGoals).showClipByState("full");
                        }
                        else
                        {
                            ((MovieClip)_dailyQuest.QuestProgresBarDailyGoals).showClipByState("hidden");
                        }
                        bool showUpdateClip = false;
                        // Sets the monthly tab notifier from whether any unclaimed monthly entry
                        // is COMPLETED; a null reply hides it.
                        ServiceController.RequestIsMultipleUnclaimedGoalsData(delegate (object obj)
                        {
                            System.Diagnostics.Debug.WriteLine("[MULTIPLE UNCLAIMED] Requesting unclaimed goals during show...");
                            if (obj != null)
                            {
                                List<MultipleUnclaimedGoalsData> unclaimedGoals = obj as List<MultipleUnclaimedGoalsData>;
                                if (unclaimedGoals != null)
                                {
                                    for (int i = 0; i < unclaimedGoals.Count; i++)
                                    {
                                        if (unclaimedGoals[i].state == Goal.State.COMPLETED)
                                        {
                                            showUpdateClip = true;
                                            System.Diagnostics.Debug.WriteLine("[MULTIPLE UNCLAIMED] Requesting unclaimed goals during show...ReceivableRewards data found...");
                                            break;
                                        }
                                    }
                                }
                            }
                            _btnQuestMonthly.UpdateNotifier.Visible = showUpdateClip;
                        }, GoalTypes.MONTHLY);
                        break;
                    }
                case OptionSections.WeeklyQuest:
                    break;
                case OptionSections.MonthlyQuest:
                    {
                        // doneClubGoalCount counts FINISHED plus CLAIMED club goals and labels the
                        // badge with that number, while finishedClubGoalCount counts FINISHED
                        // only. Example: two CLAIMED and one FINISHED show label "3" and a full
                        // progress bar.
                        int doneClubGoalCount = 0;
                        int finishedClubGoalCount = 0;
                        foreach (GoalData goalData in MainBridge.Instance.composerGoal.GoalManager.ClubGoals)
                        {
                            if (goalData.goalState == Goal.State.FINISHED)
                            {
                                finishedClubGoalCount++;
                                doneClubGoalCount++;
                            }
                            else if (goalData.goalState == Goal.State.CLAIMED)
                            {
                                doneClubGoalCount++;
                            }
                        }
                        // The monthly update notifier is turned off here whatever the counts are.
                        _btnQuestMonthly.UpdateNotifier.disableClip();
                        if (doneClubGoalCount != 0)
                        {
                            _btnQuestMonthly.Goals.Visible = true;
                            _btnQuestMonthly.Goals.showClipByLabel(doneClubGoalCount.ToString());
                        }
                        else
                        {
                            _btnQuestMonthly.Goals.Visible = false;
                        }
                        if (finishedClubGoalCount != 0)
                        {
                            ((MovieClip)_monthlyQuest.QuestProgresBarMonthlyGoals).showClipByState("full");
                            return;
                        }
                        ((MovieClip)_monthlyQuest.QuestProgresBarMonthlyGoals).showClipByState("hidden");
                        return;
                    }
                case OptionSections.DailyLogin:
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Called on each timer tick. It redraws the countdown and reloads all goal data when the
        /// next reset moves to another local date.
        /// </summary>
        private void RequestTime()
        {
            TimeSpan timeLeftForDailyGoals = ServiceController.GetTimeLeftForDailyGoals();
            // The 2 extra seconds push a countdown near zero past midnight and also show in the
            // timer text. A reload runs when the date of the next reset differs from the one
            // seen on the previous tick.
            timeLeftForDailyGoals = timeLeftForDailyGoals.Add(TimeSpan.FromSeconds(2.0));
            SetGoalsTimer(GoalsUtils.GetTimeLeftFormated(timeLeftForDailyGoals, true, ":"));
            // Both sides use the same short-date culture format, so only the date part is
            // compared. The first tick only records the date.
            string resetDate = DateTime.Now.AddSeconds(timeLeftForDailyGoals.TotalSeconds).ToString("d");
            bool resetDateChanged = _dailyResetDate != null && resetDate != _dailyResetDate;
            _dailyResetDate = resetDate;
            if (resetDateChanged)
            {
                // Land data and the goal data pool are reset before club goals are requested
                // again, so the callback rebuilds the sections from fresh goals.
                ServiceController.RequestLandData(null);
                GoalDataPool.Instance.Reset();
                MainBridge.Instance.composerGoal.RequestClubGoals(delegate (object result)
                {
                    // Every tab badge and notifier is cleared first. Then each section reloads and
                    // the daily and monthly badges are recounted.
                    _btnQuestDaily.Goals.Visible = false;
                    _btnQuestDaily.UpdateNotifier.Visible = false;
                    _btnQuestWeekly.UpdateNotifier.Visible = false;
                    _btnQuestWeekly.Goals.Visible = false;
                    _monthlyQuest.questOrderList.ShowBothRewardsOnSpecialGoal = false;
                    _monthlyQuest.questOrderList.ShowEventRewardsOnSpecialGoal = false;
                    _dailyQuest.updateDailyGoals();
                    _monthlyQuest.DemandUpdate();
                    _weeklyQuest.UpdateHallQuestGoals();
                    UpdateNotifyers(OptionSections.DailyQuest);
                    UpdateNotifyers(OptionSections.MonthlyQuest);
                });
            }
        }

        /// <summary>
        /// Each tick of the countdown timer runs RequestTime.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            RequestTime();
        }

        /// <summary>
        /// Any controller input reported by the monthly popup makes it go back.
        /// </summary>
        private void MonthlyGoalsPopUp_ControllerInputPerformed(Ixtarex.Engine.Gamepad.InputSource inputSource, Ixtarex.Engine.InputManager.InputEventType type)
        {
            _monthlyQuest.monthlyGoalsPopUp.GoBack();
        }

        /// <summary>
        /// After a monthly reward claim, the monthly tab notifier and badge are cleared and club
        /// goals are requested again with no callback.
        /// </summary>
        private void OnClaimMontliGoalsReward(object obj)
        {
            _btnQuestMonthly.Notifier.disableClip();
            _btnQuestMonthly.Goals.Visible = false;
            MainBridge.Instance.composerGoal.RequestClubGoals(null);
        }

        /// <summary>
        /// Chooses the monthly layout label from whether the weekly section is visible. The caption
        /// is reset to y 22 on each call, so with weekly hidden it ends at 26 instead of growing by
        /// 4 on every switch.
        /// </summary>
        private void ChangeMonthlyGoalsSetup()
        {
            string setupLabel = "Normal";
            _btnQuestMonthly.Caption.y = 22f;
            if (!_weeklyQuest.Visible)
            {
                setupLabel = "WithOutWeakly";
                _btnQuestMonthly.Caption.y += 4f;
            }
            _monthlyQuest.Background.showClipByLabel(setupLabel);
            _monthlyQuest.GoalsContainer.showClipByLabel(setupLabel);
        }

        /// <summary>
        /// The handler only passes the input event type to the back button.
        /// </summary>
        private void SetUpControllerInput()
        {
            SetControllerHandler(delegate (Ixtarex.Engine.Gamepad.InputSource inputSource, Ixtarex.Engine.InputManager.InputEventType type, object data)
            {
                _btnBack.inputEvent = type;
            }, true);
        }

        /// <summary>
        /// Runs after the show transition. While m_isInit is false, the daily login status is
        /// requested and the section is initialized with SingleTeams. Club goals and the monthly
        /// section are refreshed on every show.
        /// </summary>
        protected override void ShowComplete(Type previousMenu)
        {
            SetUpControllerInput();
            if (!_dailyLogin.m_isInit)
            {
                UpdateDailyLoginStatus();
                _dailyLogin.Init(typeof(SingleTeams));
            }
            OnGoalsChanged();
            MainBridge.Instance.composerGoal.RequestClubGoals(null);
            _monthlyQuest.DemandUpdate();
        }

        /// <summary>
        /// Has no body, so the GoalsChanged event and ShowComplete do nothing through it.
        /// </summary>
        private void OnGoalsChanged()
        {
        }

        /// <summary>
        /// Blocks input and removes the four bridge listeners before the base hide. The base always
        /// receives null, whatever nextMenu was passed.
        /// </summary>
        protected internal override void Hide(Type nextMenu = null)
        {
            OnBlockInput(true);
            RemoveListeners();
            base.Hide(null);
        }

        /// <summary>
        /// Must subscribe the same four handlers that RemoveListeners unsubscribes.
        /// </summary>
        protected override void AddListeners()
        {
            MainBridge.Instance.GoalsChanged += MainBridge_GoalsChanged;
            MainBridge.Instance.AlertBridgeObject.OnDailyLoginStatusChanged += AlertBridge_OnDailyLoginStatusChanged;
            MainBridge.Instance.RisingStarAthleteEvolved += MainBridge_RisingStarAthleteEvolved;
            MainBridge.Instance.DailyRewardWasUnlocked += MainBridge_DailyRewardWasUnlocked;
        }

        private void MainBridge_GoalsChanged()
        {
            OnGoalsChanged();
        }

        /// <summary>
        /// Daily login status changes, athlete evolution and daily reward unlocks each lead to a
        /// fresh daily login data request.
        /// </summary>
        private void AlertBridge_OnDailyLoginStatusChanged()
        {
            UpdateDailyLoginStatus();
        }

        private void MainBridge_RisingStarAthleteEvolved(EventMilestoneType type)
        {
            UpdateDailyLoginStatus();
        }

        private void MainBridge_DailyRewardWasUnlocked()
        {
            UpdateDailyLoginStatus();
        }

        protected override void RemoveListeners()
        {
            MainBridge.Instance.GoalsChanged -= MainBridge_GoalsChanged;
            MainBridge.Instance.AlertBridgeObject.OnDailyLoginStatusChanged -= AlertBridge_OnDailyLoginStatusChanged;
            MainBridge.Instance.RisingStarAthleteEvolved -= MainBridge_RisingStarAthleteEvolved;
            MainBridge.Instance.DailyRewardWasUnlocked -= MainBridge_DailyRewardWasUnlocked;
        }

        /// <summary>
        /// Tapping the back button runs GoBack, which first shows the shared quest goal container.
        /// ConfigureBackButton registers a callback that navigates back without that step.
        /// </summary>
        protected override void SetUpButtonsActions()
        {
            _btnBack.TouchTap += delegate
            {
                GoBack(null);
            };

            _btnBack.ConfigureBackButton(delegate
            {
                NavigationManager.Instance.GoBack(null);
            });
			// Syncs the visible section with whichever tab is active when button actions are set
			// up.
			MainMenu_TouchTap(this, new Ixtarex.Engine.UI.Flash.Display.TouchEventArgs());
		}

		private void GoBack(object obj)
        {
            AlertBridge.Instance.CommonQuestGoalContainer.Visible = true;
            NavigationManager.Instance.GoBack(null);
        }

        /// <summary>
        /// Sets the section title; a later SetLanguage call restores the generic quests title.
        /// </summary>
        private void SetTitle(OptionSections state)
        {
            switch (state)
            {
                case OptionSections.DailyQuest:
                    _menuTitle.TextString = Language.Get("INTERFACE_MAIN_GAME")["daily_tasks_title"];
                    return;
                case OptionSections.WeeklyQuest:
                    _menuTitle.TextString = Language.Get("INTERFACE_MAIN_GAME")["quests_event_title"];
                    return;
                case OptionSections.MonthlyQuest:
                    _menuTitle.TextString = Language.Get("INTERFACE_MAIN_GAME")["monthly_quest_title"];
                    return;
                case OptionSections.DailyLogin:
                    _menuTitle.TextString = Language.Get("INTERFACE_MAIN_GAME")["daily_login_title"];
                    return;
                default:
                    return;
            }
        }

        private void SetGoalsTimer(string value)
        {
            _goalsTimerTf.setText(value);
        }

        /// <summary>
        /// List.Find returns null when no tab is active, so a tab must be active before this runs.
        /// The first active tab in list order decides the section.
        /// </summary>
        private void MainMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
			GenericTab activeTab = tabButtons.Find(tabButton => { return tabButton.IsActive; });
			if (activeTab.tabName == _btnQuestDaily.tabName)
			{
				ChangeOption(OptionSections.DailyQuest);
				return;
			}
			if (activeTab.tabName == _btnQuestWeekly.tabName)
			{
				ChangeOption(OptionSections.WeeklyQuest);
				return;
			}
			if (activeTab.tabName == _btnQuestMonthly.tabName)
			{
				ChangeOption(OptionSections.MonthlyQuest);
				return;
			}
			if (activeTab.tabName == _btnDailyLogin.tabName)
			{
				ChangeOption(OptionSections.DailyLogin);
			}
		}

        /// <summary>
        /// Switches the visible section. Requests are refused with an invalid-input sound while a
        /// daily login event runs, and are ignored when the section is already current.
        /// </summary>
        private void ChangeOption(object obj)
        {
            if (_dailyLogin.m_eventOnGoing)
            {
                Core.Sounds.SoundsController.ControllerInvalid();
                return;
            }
            OptionSections newState = (OptionSections)obj;
            if (newState == currentState)
            {
                return;
            }
            ServiceController.RequestIsMultipleUnclaimedGoalsData(delegate (object data)
            {
                System.Diagnostics.Debug.WriteLine("[MULTIPLE UNCLAIMED] Requesting unclaimed goals during show...");
                if (data != null)
                {
                    List<MultipleUnclaimedGoalsData> unclaimedGoals = data as List<MultipleUnclaimedGoalsData>;
                    if (unclaimedGoals != null)
                    {
                        for (int i = 0; i < unclaimedGoals.Count; i++)
                        {
                            if (unclaimedGoals[i].state == Goal.State.COMPLETED)
                            {
                                System.Diagnostics.Debug.WriteLine("[MULTIPLE UNCLAIMED] Requesting unclaimed goals during show...ReceivableRewards data found...");
                                break;
                            }
                        }
                    }
                }
            }, GoalTypes.MONTHLY);
            // Section-specific steps run before the shared switch: the daily section recounts its
            // badge and the weekly section is forced on screen.
            switch (newState)
            {
                case OptionSections.DailyQuest:
                    UpdateNotifyers(OptionSections.DailyQuest);
                    break;
                case OptionSections.WeeklyQuest:
                    _weeklyQuest.ForceSendOnScreen();
                    break;
                case OptionSections.MonthlyQuest:
                    break;
                case OptionSections.DailyLogin:
                    {
                        // Daily login takes its own path. It closes the monthly popup if open, or
                        // else hides the weekly section. It then shows only the login section,
                        // deactivates the other three tabs, sets the title, and returns before the
                        // tab lookup and badge refresh below.
                        if (_monthlyQuest.monthlyGoalsPopUp.Visible)
                        {
                            _monthlyQuest.UnForceSendOnScreen();
                            _monthlyQuest.monthlyGoalsPopUp.Visible = false;
                        }
                        else if (_weeklyQuest.Visible)
                        {
                            _weeklyQuest.Hide();
                        }
                        _monthlyQuest.Visible = false;
                        _dailyQuest.Visible = false;
                        _dailyLogin.Visible = true;
                        currentState = newState;
                        _btnQuestDaily.SetActive(false);
                        _btnQuestWeekly.SetActive(false);
                        _btnQuestMonthly.SetActive(false);
                        SetTitle(newState);
                        return;
                    }
                default:
                    return;
            }
            currentState = newState;

			// Every tab is deactivated, then the one whose tabName equals the section name is
			// activated. If no tab matches, Find returns null and SetActive throws.
			tabButtons.ForEach(tabButton => { tabButton.SetActive(false); });
			tabButtons.Find(tabButton => tabButton.tabName == newState.ToString()).SetActive(true);


			// Exactly one section ends up visible: the one matching currentState.
			_dailyQuest.Visible = (currentState == OptionSections.DailyQuest);
            _weeklyQuest.Visible = (currentState == OptionSections.WeeklyQuest);
            _monthlyQuest.Visible = (currentState == OptionSections.MonthlyQuest);
            _dailyLogin.Visible = (currentState == OptionSections.DailyLogin);
            ChangeSpecificButton(newState);
            SetTitle(newState);
            ChangeMonthlyGoalsSetup();
            UpdateNotifyers(newState);

			// The monthly badge is recounted after every switch that reaches here, whatever
			// section was chosen.
			UpdateNotifyers(OptionSections.MonthlyQuest);
        }

        /// <summary>
        /// Leaves the monthly tab active only for MonthlyQuest.
        /// </summary>
        private void ChangeSpecificButton(object obj)
        {
            _btnQuestMonthly.SetActive((OptionSections)obj == OptionSections.MonthlyQuest);
        }

        /// <summary>
        /// Initializes the login section with SingleTeams and a scrollbar, blocking input while it
        /// does. Later calls do nothing while m_isInit is true.
        /// </summary>
        private void InitDailyLogin()
        {
            if (!_dailyLogin.m_isInit)
            {
                OnBlockInput(true);
                _dailyLogin.Init(typeof(SingleTeams));
                _dailyLogin.SetScrollbar(true);
            }
        }

        /// <summary>
        /// Also hides the tab strip background, which ChangeOption never touches.
        /// </summary>
        private void HideAllSections()
        {
            _weeklyQuest.Visible = false;
            _dailyQuest.Visible = false;
            _dailyLogin.Visible = false;
            _monthlyQuest.Visible = false;
            _buttonsBackground.Visible = false;
        }

        /// <summary>
        /// Returning from the monthly list reselects the monthly section, closes its popup and
        /// resets the list. If monthly is already current, ChangeOption returns early, but the
        /// popup steps still run.
        /// </summary>
        private void List_BackPressed()
        {
            ChangeOption(OptionSections.MonthlyQuest);
            _monthlyQuest.UnForceSendOnScreen();
            _monthlyQuest.monthlyGoalsPopUp.Visible = false;
            _monthlyQuest.questOrderList.ResetList();
        }

        /// <summary>
        /// Each claim handler requests club data again so totals reflect the claim.
        /// </summary>
        private void _monthlyQuest_GoalClaimed(string name)
        {
            global::ServiceController.RequestClubData();
        }

        private void _dailyQuest_ClaimReward()
        {
            global::ServiceController.RequestClubData();
        }

        private void QuestOrderList_GoalClaimed(int id)
        {
            global::ServiceController.RequestClubData();
        }
    }
}
