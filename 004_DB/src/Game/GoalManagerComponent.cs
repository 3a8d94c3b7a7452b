using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using Jeeves.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using DB;
using UserInterface;
using System.Timers;
using EAthleteElemenType = DB.AthleteCustomizationTypes;
using GameDatabase = DB.Database;

namespace Game
{
    [KeepInHeadlessMode(false)]
    [Component("GoalManagerComponent", false)]
    public partial class GoalManagerComponent : Component, IFastAccess
    {
        private ProfileManagerComponent m_profileManager;
        private OnlineConnectionManager m_onlineManager;
        private EventManagerComponent m_eventManager;
        private MainBridgeComponent m_mainBridgeComponent;
        private AlertBridgeComponent m_alertBridge;
        protected DB.Database database;

        private Dictionary<PoolType, GoalsList> m_goalsLists = new Dictionary<PoolType, GoalsList>();

        private const int DAILY_REGULAR_GOALS = 3;
        private const int DAILY_EVENT_GOALS = 3;
        private const int WEEKLY_REGULAR_GOALS = 3;
        private const int WEEKLY_EVENT_GOALS = 3;
        private const int WEEKLY_SPECIAL_GOALS = 1;
        private const int MONTHLY_GOALS = 3;

        private bool m_saveRequired = false;
        private bool m_profileLoaded = false;
        private bool m_eventComponentLoaded = false;
        private bool m_newEventStarted = false;
        private bool m_validationRequired = false;

        private List<Timer> m_timers = new List<Timer>(); //List of running timers for refreshing goals

        private MainBridgeComponent mainBridge;
        private NetworkTimeComponent m_networkTime;
        private List<MonthlyRewardsSetup> m_newMonthlyRewards = new List<MonthlyRewardsSetup>();
        private bool m_newMonthlyRewardsSetupLoaded;
        private bool m_isUsingNewMonthlyRewardsSetup;
        private bool m_notifyNewSetup;

        public readonly List<AthleteCustomizationElement> rewardsOnNewMonthlySetup = new List<AthleteCustomizationElement>();

        private CheatTime m_cheatTime;

        private Status m_status;
        private bool areTestTimersSetUp;

        public NetworkTimeComponent NetworkTime
        {
            get { return m_networkTime; }
        }

        private OnlineConnectionManager OnlineManager
        {
            get { return m_onlineManager; }
        }

        private MainBridgeComponent MainBridge
        {
            get { return m_mainBridgeComponent; }
        }

        private ProfileManagerComponent ProfileManager
        {
            get { return m_profileManager; }
        }

        private EventManagerComponent EventManager
        {
            get { return m_eventManager; }
        }

        private AlertBridgeComponent AlertBridge
        {
            get { return m_alertBridge; }
        }

        public bool AreTestTimersSetUp
        {
            private get { return areTestTimersSetUp; }
            set { areTestTimersSetUp = value; }
        }

        private void ResetGoalTimers()
        {
            CheckTimerForPoolType(PoolType.DAILY);
            CheckTimerForPoolType(PoolType.WEEKLY);
            CheckTimerForPoolType(PoolType.MONTHLY);
        }

        public override void OnStart()
        {
            base.OnStart();
            SetDatabase(GameDatabase.Instance);
            m_networkTime = NetworkTimeComponent.Instance;
            m_profileManager = ProfileManagerComponent.Instance;
            m_onlineManager = OnlineConnectionManager.Instance;
            m_eventManager = EventManagerComponent.Instance;
            m_mainBridgeComponent = World.GetGlobalComponent<MainBridgeComponent>();
            m_alertBridge = World.GetGlobalComponent<AlertBridgeComponent>();

            m_newMonthlyRewards.Clear();
            m_newMonthlyRewardsSetupLoaded = false;
            m_isUsingNewMonthlyRewardsSetup = false;
            m_notifyNewSetup = false;
            m_status.SetToDefault();

            AddListeners();

            if (!ProfileManager.FirstTimeUse)
            {
                LoadGoalsFromSave();
            }
            else
            {
                // A first-time user has no saved pools: each is made empty and given new goals.
                foreach (PoolType pool in new[] { PoolType.DAILY, PoolType.WEEKLY, PoolType.MONTHLY })
                    m_goalsLists[pool] = new GoalsList(pool, 0);
                m_status.generate_daily = m_status.generate_weekly = m_status.generate_monthly = true;
                Generate(m_networkTime.NetworkDateTime);
            }
        }

        public override void OnStop()
        {
            base.OnStop();
            RemoveListeners();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            if (m_newEventStarted && m_eventComponentLoaded && m_profileLoaded)
            {
                RemoveEventGoals();
                m_newEventStarted = false;
                m_profileManager.IncrementBBRPlayerProfileSaveDataCounter();
                m_saveRequired = true;
            }

            if (m_validationRequired && m_profileLoaded)
            {
                ValidateGoals();
            }

            if (m_saveRequired)
            {
                SaveProgress();
            }
        }

        private void Generate(DateTime currentNetworkDateTime)
        {
            GenerateDailyGoals(currentNetworkDateTime);
            GenerateDailyEventGoals(currentNetworkDateTime);
            GenerateWeeklyGoals(currentNetworkDateTime);
            GenerateWeeklyEventGoals(currentNetworkDateTime);
            GenerateMonthlyGoals(currentNetworkDateTime);

            int maxRetries = 3; // Set max no of retry

            for (int retry = 0; retry < maxRetries; retry++)
            {
                if (m_goalsLists[PoolType.DAILY].Items.Count() < DAILY_REGULAR_GOALS - Math.Min(DAILY_EVENT_GOALS, EventManager.GoalDescriptions.Count))
                {
                    GenerateDailyGoals(currentNetworkDateTime);
                }
                else
                {
                    break;
                }
            }

            // Retry weekly generation
            for (int retry = 0; retry < maxRetries; retry++)
            {
                if (m_goalsLists[PoolType.WEEKLY].Items.Count() < WEEKLY_REGULAR_GOALS - Math.Min(WEEKLY_EVENT_GOALS, EventManager.GoalDescriptions.Count))
                {
                    GenerateWeeklyGoals(currentNetworkDateTime);
                }
                else
                {
                    break; // Successful generation, exit the loop
                }
            }

            m_validationRequired = true;

            SetGenerateAllEventGoalsStatus();

            DebugLogger.Debug("Goals generated!", "GAME_DEBUG_SRD");
        }

        private void SetGenerateAllEventGoalsStatus()
        {
            m_status.generate_daily_event = false;
            m_status.generate_weekly_event = false;
        }

        private void CheckTimerForPoolType(PoolType type)
        {
            switch (type)
            {
                case PoolType.DAILY:
                    if (m_timers.Find(x => (x as PoolTimer)?.Id == (int)PoolType.DAILY) == null)
                    {
                        var timer = new PoolTimer
                        {
                            Interval = AreTestTimersSetUp ? 2500 : TimeSpan.FromDays(1).TotalMilliseconds,
                            Id = (int)PoolType.DAILY
                        };
                        timer.Elapsed += delegate
                        {
                            StartNewDay();
                            timer.Interval = AreTestTimersSetUp ? 2500 : TimeSpan.FromDays(1).TotalMilliseconds;
                        };
                        timer.AutoReset = true;
                        timer.Start();

                        m_timers.Add(timer);
                    }
                    break;

                case PoolType.WEEKLY:
                    if (m_timers.Find(x => (x as PoolTimer)?.Id == (int)PoolType.WEEKLY) == null)
                    {
                        var timer = new PoolTimer
                        {
                            Interval = AreTestTimersSetUp ? 3500 : TimeSpan.FromDays(7).TotalMilliseconds,
                            Id = (int)PoolType.WEEKLY
                        };
                        timer.Elapsed += delegate
                        {
                            StartNewWeek();
                            timer.Interval = AreTestTimersSetUp ? 3500 : TimeSpan.FromDays(7).TotalMilliseconds;
                        };
                        timer.AutoReset = true;
                        timer.Start();

                        m_timers.Add(timer);
                    }
                    break;

                case PoolType.MONTHLY:
                    if (m_timers.Find(x => (x as PoolTimer)?.Id == (int)PoolType.MONTHLY) == null)
                    {
                        var timer = new PoolTimer
                        {
                            Interval = AreTestTimersSetUp ? 5500 : TimeSpan.FromDays(42).TotalMilliseconds,
                            Id = (int)PoolType.MONTHLY
                        };
                        timer.Elapsed += delegate
                        {
                            StartNewMonth();
                            timer.Interval = AreTestTimersSetUp ? 5500 : TimeSpan.FromDays(42).TotalMilliseconds;
                        };
                        timer.AutoReset = true;
                        timer.Start();

                        m_timers.Add(timer);
                    }
                    break;

                default:
                    break;
            }
        }

        public void ResetMonthlyGoalsProgress()
        {
            for (int i = 0; i < m_goalsLists[PoolType.MONTHLY].Items.Count(); ++i)
            {
                m_goalsLists[PoolType.MONTHLY].Items[i].ResetProgress();
            }
        }

        private void ValidateGoals()
        {
#if ENABLE_DEBUG
            DebugLogger.Debug("GOAL MANAGER:Goal validation scheduled!", "GAME_DEBUG_SRD");
            foreach (var item in m_goalsLists)
                DebugLogger.Debug($"{item.Key}:Contains goal IDs{string.Join(", ", item.Value.Items.Select(goal => goal.ID))}", "GAME_DEBUG_SRD");
#endif
            if (!ProfileManager.GetSpecialGoalCookieSet())
                ProfileManager.IncrementBBRPlayerProfileSaveDataCounter();
            m_status.generate_weekly_special = false;
            m_validationRequired = false;

            m_saveRequired = true;
        }

        private void SetDatabase(Database database)
        {
            this.database = database;
        }

        private void AddListeners()
        {
            m_eventManager.OnEventComponentInitialized += EventManager_OnEventComponentInitialized;
            m_eventManager.OnNewEventStarted += EventManager_OnNewEventStarted;
            m_mainBridgeComponent.OnCusomizationItemGoalClaimed += MainBridge_OnCusomizationItemGoalClaimed;
            m_mainBridgeComponent.OnCusomizationItemSetClaimed += MainBridge_OnCusomizationItemSetClaimed;
            m_mainBridgeComponent.DataCollectionEnabled += MainBridge_DataCollectionEnabled;
            m_mainBridgeComponent.OnDebugForceGenerateGoal += RegenerateGoal;
            m_profileManager.OnProfileLoaded += ProfileLoadedEventHandler;
            m_profileManager.OnThresholdXpReached += ProfileManager_OnGoalPoinsEarned;
            m_onlineManager.Database.DatabaseReloaded += OnDatabaseReload;
            m_alertBridge.OnOnlineStatusUpdated += AlertBridge_OnOnlineStsatusUpdated;
            m_mainBridgeComponent.OnQuestProgressTriggered = OnQuestProgressTriggered;
        }

        private void MainBridge_OnCusomizationItemSetClaimed(List<AthleteCustomizationElement> elements)
        {
            Goal activeGoal = m_goalsLists[PoolType.WEEKLY].Items.Find(x => x.ID == 9);
            if (activeGoal != null)
            {
                activeGoal.ClaimReward();
                m_profileManager.AddGoalXP(activeGoal.GetCurrentItemExpReward());
                m_goalsLists[PoolType.WEEKLY].Claimed++;
                m_saveRequired = true;
            }
        }

        private void MainBridge_DataCollectionEnabled(bool enable)
        {
            if (enable == true)
            {
                IEnumerable<Goal> infoGoals = Enumerable.Empty<Goal>();
                for (int i = 0; i < (int)DB.GoalTypes.COUNT; ++i)
                {
                    int goalType = i;
                    infoGoals = infoGoals.Concat(Enumerable.Where(m_goalsLists[PoolType.DAILY].Items, b => b.GoalType == (DB.GoalTypes)goalType));
                }

                foreach (Goal goal in infoGoals)
                {
                    if (goal.Completed && !goal.Claimed)
                    {
                        ClaimCustomizationRewardForGoal(goal);
                    }
                }
            }
        }

        private void ProfileLoadedEventHandler(object gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            OnProfileLoaded(sender, (gameEvent as BBRPersistentGameEvent).Response as BBRPlayerProfileData);
        }

        private void AlertBridge_OnOnlineStsatusUpdated()
        {
            m_validationRequired = true;
        }

        private void EventManager_OnNewEventStarted(object sender, EventArgs e)
        {
            m_newEventStarted = true;
        }

        private void MainBridge_OnCusomizationItemGoalClaimed(string name)
        {
            foreach (Goal g in m_goalsLists[PoolType.WEEKLY].Items)
            {
                int repIndex = EventManager.GetRepIndex(EventType.STR + EventFlags.STR);

                if (g.GoalType == DB.GoalTypes.ClaimableItem
                    && (repIndex == -1 || EventManager.GoalDescriptions[repIndex].EventId != g.EventSeriesID)
                    && g.CustomizationItem.AthleteCustomizationReward.Name == name
                    && g.Completed
                    && !g.Claimed)
                {
                    ClaimCustomizationRewardForGoal(g);
                    m_profileManager.AddGoalXP(g.GetCurrentItemExpReward());
                    m_goalsLists[PoolType.WEEKLY].Claimed++;
                }
            }

            if (m_goalsLists[PoolType.WEEKLY].Claimed == m_goalsLists[PoolType.WEEKLY].Notifiable)
            {
                Goal g = m_goalsLists[PoolType.WEEKLY].Items.Find(x => x.ID == 9);

                if (g != null)
                {
                    g.ClaimReward();
                    m_profileManager.AddGoalXP(g.GetCurrentItemExpReward());
                    m_goalsLists[PoolType.WEEKLY].Claimed++;
                }
            }

            m_saveRequired = true;
        }

        private void RemoveEventGoals()
        {
            for (int total = m_goalsLists[PoolType.DAILY].Items.Count(), i = 0; i < total; ++i)
            {
                if (m_goalsLists[PoolType.DAILY].Items[i].IsEvent)
                {
                    int eventIndex = EventManager.GetGoalDescriptionIndex(m_goalsLists[PoolType.DAILY].Items[i].ID);

                    if (eventIndex == -1)
                    {
                        m_goalsLists[PoolType.DAILY].Items.RemoveAt(i);
                        --i;
                        --total;
                        ResetGoals();
                        m_status.generate_daily_event = true;
                    }
                    else if (m_goalsLists[PoolType.DAILY].Items[i].GoalType != (DB.GoalTypes)EventManager.GoalDescriptions[eventIndex].GoalType)
                    {
                        m_goalsLists[PoolType.DAILY].Items[i].Values = new ValuesList(EventManager.GoalDescriptions[eventIndex].ValuesList);
                        m_goalsLists[PoolType.DAILY].Items[i].GoalType = (DB.GoalTypes)EventManager.GoalDescriptions[eventIndex].GoalType;
                        m_saveRequired = true;
                    }
                }
            }

            for (int total = m_goalsLists[PoolType.WEEKLY].Items.Count(), i = 0; i < total; ++i)
            {
                if (m_goalsLists[PoolType.WEEKLY].Items[i].IsEvent)
                {
                    int eventIndex = EventManager.GetGoalDescriptionIndex(m_goalsLists[PoolType.WEEKLY].Items[i].ID);

                    if (eventIndex == -1)
                    {
                        m_goalsLists[PoolType.WEEKLY].Items.RemoveAt(i);
                        --i;
                        --total;
                        ResetGoals();
                        m_status.generate_weekly_event = true;
                    }
                    else if (m_goalsLists[PoolType.WEEKLY].Items[i].GoalType != (DB.GoalTypes)EventManager.GoalDescriptions[eventIndex].GoalType)
                    {
                        m_goalsLists[PoolType.WEEKLY].Items[i].Values = new ValuesList(EventManager.GoalDescriptions[eventIndex].ValuesList);
                        m_goalsLists[PoolType.WEEKLY].Items[i].GoalType = (DB.GoalTypes)EventManager.GoalDescriptions[eventIndex].GoalType;
                        m_saveRequired = true;
                    }
                }
            }
        }

        private void MainBridge_EventStatusChanged()
        {
            for (int i = 0; i < m_goalsLists[PoolType.WEEKLY].Items.Count(); ++i)
            {
                if (!m_goalsLists[PoolType.WEEKLY].Items[i].IsEvent && m_goalsLists[PoolType.WEEKLY].Items[i].ID == 9)
                {
                    m_goalsLists[PoolType.WEEKLY].Items.RemoveAt(i);
                    SetGenerateAllEventGoalsStatus();
                    ResetGoals();

                    m_saveRequired = true;
                }
            }
        }

        private void ClaimCustomizationRewardForGoal(Goal goalToClaim)
        {
            AthleteCustomizationElement aceAux = m_profileManager.GetCustomizationItem((EAthleteElemenType)goalToClaim.CustomizationItem.AthleteCustomizationReward.Type, goalToClaim.CustomizationItem.AthleteCustomizationReward.Name);
            if (aceAux == null || aceAux.AmountUnlocked == 0)
            {
                goalToClaim.isCustomizationReward = true;
                goalToClaim.ClaimCustomizationReward();
                goalToClaim.isCustomizationReward = false;
    #if !RETRO_DEMO
                UserTransactionSystem.AddTransaction(UserTransactionSystem.ItemSource.GOALS,
    0,
                                                     goalToClaim.CustomizationItem.AthleteCustomizationReward.AmountUnlocked,
                                                     goalToClaim.CustomizationItem.AthleteCustomizationReward.Name);
    #endif
            }
            m_saveRequired = true;
        }

        public void ClaimCustomizationItem(AthleteCustomizationElement element)
        {
            Goal goalToClaim = (m_goalsLists[PoolType.WEEKLY].Items.Find(goal => (goal.GoalType == DB.GoalTypes.ClaimableItem)
                                    && goal.CustomizationItem.AthleteCustomizationReward.Name == element.Name
                                    && goal.Completed && !goal.Claimed));
            if (goalToClaim != null)
            {
                ClaimCustomizationRewardForGoal(goalToClaim);
            }
        }

        private void ProfileManager_OnGoalPoinsEarned(object sender, GoalsEventArgs e)
        {
            ApplyProgress(e.GoalTarget, e.Amount);
        }

        private void MainBridge_GoalClaimed(int id, GoalTypes type)
        {
            if (m_goalsLists[PoolType.WEEKLY].Items.Count > m_goalsLists[PoolType.WEEKLY].Claimed)
            {
                for (int i = 0; i < m_goalsLists[PoolType.WEEKLY].Items.Count(); ++i)
                {
                    if (m_goalsLists[PoolType.WEEKLY].Items[i].ID == 9)
                    {
                        m_goalsLists[PoolType.WEEKLY].Items[i].Claimed = true;
                        m_goalsLists[PoolType.WEEKLY].Claimed++;
                        m_saveRequired = true;
                    }
                }
            }

            m_profileManager.AddGoalXP(m_goalsLists.First((kvp) => kvp.Value.Items.Any(x => x.ID == id && x.GoalType == type)).Value.Items.Find(x => x.ID == id).GetCurrentItemExpReward());

            m_goalsLists.First((kvp) => kvp.Value.Items.Any(x => x.ID == id && x.GoalType == type)).Value.Claimed++;
            m_saveRequired = true;
        }

        private void EventManager_OnEventComponentInitialized(object sender, EventArgs e)
        {
            m_eventComponentLoaded = true;
        }

        private void RemoveListeners()
        {
            m_eventManager.OnEventComponentInitialized -= EventManager_OnEventComponentInitialized;
            m_eventManager.OnNewEventStarted -= EventManager_OnNewEventStarted;
            m_mainBridgeComponent.OnCusomizationItemGoalClaimed -= MainBridge_OnCusomizationItemGoalClaimed;
            m_mainBridgeComponent.OnCusomizationItemSetClaimed -= MainBridge_OnCusomizationItemSetClaimed;
            m_mainBridgeComponent.DataCollectionEnabled -= MainBridge_DataCollectionEnabled;
            m_mainBridgeComponent.OnDebugForceGenerateGoal -= RegenerateGoal;
            m_profileManager.OnProfileLoaded -= ProfileLoadedEventHandler;
            m_profileManager.OnThresholdXpReached -= ProfileManager_OnGoalPoinsEarned;
            m_profileManager.SaveManager.AddOverrideLoader(ProfileData.PLAYER_PROFILE_ID, CheckReload);
            m_onlineManager.Database.DatabaseReloaded -= OnDatabaseReload;
            m_alertBridge.OnOnlineStatusUpdated -= AlertBridge_OnOnlineStsatusUpdated;
            m_mainBridgeComponent.OnQuestProgressTriggered = delegate { };
        }

        private void CheckReload(BBRPlayerProfileData e)
        {
            if (e.GoalsData != null && e.GoalsData.GoalsUpdatedDate != null)
            {
                e.GoalsData.LoadGoalsPools(e.GoalsData.GoalsUpdatedDate);
            }
        }

        public void ReloadMonthlyRewards()
        {
            m_newMonthlyRewards.Clear();
            m_notifyNewSetup = false;
            m_newMonthlyRewardsSetupLoaded = false;
            m_isUsingNewMonthlyRewardsSetup = false;
            LoadMonthlyRewards();
        }

        public void OnProfileLoaded()
        {
            OnProfileLoaded(null, ProfileManagerComponent.Instance.GetBBRPlayerProfileData());
        }

        private void OnProfileLoaded(object sender, BBRPlayerProfileData e)
        {
            m_profileLoaded = true;
            m_validationRequired = true;

            LoadMonthlyRewards();

            m_profileManager.SaveManager.AddOverrideLoader(ProfileData.PLAYER_PROFILE_ID, CheckReload);
        }

        private void LoadMonthlyRewards()
        {
            List<DB.AthleteCustomizationElement> nonPremiumItems = GameDatabase.Instance.GetAllItems().Where(x => x.InPack == false).ToList();
            rewardsOnNewMonthlySetup.Clear();
            rewardsOnNewMonthlySetup.AddRange(nonPremiumItems);
            rewardsOnNewMonthlySetup.AddRange(InventoryManagerComponent.Instance.PremiumInventory);

            m_newMonthlyRewards = new List<MonthlyRewardsSetup>(GameDatabase.Instance.MonthlyRewardsSetups.ToList());

            m_newMonthlyRewardsSetupLoaded = true;

            UpdateMonthlyRewardStatus();
        }

        private void UpdateMonthlyRewardStatus()
        {
            var monthlyRewardsData = m_profileManager.GetBBRPlayerProfileData().MonthlyRewardsData;

            foreach (int rewardId in monthlyRewardsData.ClaimedMonthlyReward)
            {
                m_newMonthlyRewards.Find(mr => mr.ID == rewardId)?.MarkAsClaimed();
            }
        }

        public void SetCheatTime(int daysToAdd, int monthsToAdd)
        {
            m_cheatTime = new CheatTime(daysToAdd, monthsToAdd);
        }

        private void LoadGoalsFromSave()
        {
            m_goalsLists = m_profileManager.GetBBRPlayerProfileData().GoalsData.Lists;

            for (int i = 0; i < (int)DB.GoalTypes.COUNT; ++i)
            {
                if (m_goalsLists[PoolType.MONTHLY].Items.Find(b => b.GoalType == (DB.GoalTypes)i) == null)
                {
                    m_goalsLists[PoolType.MONTHLY].Items.Add(new Goal(m_goalsLists[PoolType.MONTHLY].Items.Select(a => a.ID).DefaultIfEmpty(9).Max() + 1, (DB.GoalTypes)i, TimeSpan.FromDays(42), PoolType.MONTHLY, false));
                }
            }
            DebugLogger.Debug("Goals list loaded from save!", "GAME_DEBUG_SRD");
            m_saveRequired = true;
            m_validationRequired = true;
        }

        private void OverrideMonthlyGoals()
        {
            for (int i = 0; i < m_goalsLists[PoolType.MONTHLY].Items.Count(); ++i)
            {
                m_goalsLists[PoolType.MONTHLY].Items[i].ID = 10 + i; //Hardcoded monthly goal ids (3 goals)

                MonthlyGoalDescription goalDescription = database.monthlyGoalDescriptions[i];
                m_goalsLists[PoolType.MONTHLY].Items[i].Values = goalDescription.ValuesList;
                m_goalsLists[PoolType.MONTHLY].Items[i].GoalType = goalDescription.GoalType;

                if (Enumerable.Range(10, 12).Contains(m_goalsLists[PoolType.MONTHLY].Items[i].ID))//Checks if it is a monthly goal from the database
                {
                    m_goalsLists[PoolType.MONTHLY].Items[i].Values = database.monthlyGoalDescriptions[m_goalsLists[PoolType.MONTHLY].Items[i].ID - 10].ValuesList;//The first value in the SO is actually its monthly GoalID-10 (0,1,2)
                    m_goalsLists[PoolType.MONTHLY].Items[i].GoalType = database.monthlyGoalDescriptions[m_goalsLists[PoolType.MONTHLY].Items[i].ID - 10].GoalType;
                }
                else
                {
                    //Scenario where the user have an old save (< 1.21) and the goal Id's are out of bounds
                    //Set to ChallengeBalls goal type since no Id is out of bounds
                    m_goalsLists[PoolType.MONTHLY].Items[i].GoalType = GoalTypes.ChallengeBalls;
                }
            }
        }

        private void OnQuestProgressTriggered(object gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            var questProgressEvent = gameEvent as MiniGameQuestProgressPersistentGameEvent;


            DB.GoalTargets id = DB.GoalTargets.None;
            var statType = DB.StatTypes.ChallengeBalls;
            if (questProgressEvent != null)
                statType = questProgressEvent.StatType;

            switch (statType)
            {
                case DB.StatTypes.ChallengeBalls:
                    id = DB.GoalTargets.ChallengeBalls;
                    break;
                case DB.StatTypes.ChallengeCatches:
                    id = DB.GoalTargets.ChallengeCatches;
                    break;
                case DB.StatTypes.Home_Runs:
                    id = DB.GoalTargets.Home_Runs;
                    break;
                default:
                    DebugLogger.Debug("Goals progress isn't being updated!", "GAME_DEBUG_SRD");
                    break;
            }

            int progressValue = m_goalsLists[PoolType.WEEKLY].Items.Find(x => x.IsEvent == false && x.ID == 9) != null ? 2 : 1; //Number of special goals available

            if ((m_goalsLists[PoolType.MONTHLY].Items.Contains(new Goal(10, GoalTypes.ChallengeBalls, TimeSpan.Zero, PoolType.MONTHLY, false))
                || m_goalsLists[PoolType.MONTHLY].Items.Contains(new Goal(11, GoalTypes.ChallengeBalls, TimeSpan.Zero, PoolType.MONTHLY, false))
                || m_goalsLists[PoolType.MONTHLY].Items.Contains(new Goal(12, GoalTypes.ChallengeBalls, TimeSpan.Zero, PoolType.MONTHLY, false)))
                && m_goalsLists[PoolType.MONTHLY].Items.Count == 3) //Count check means that no event goals are set to day 1
            {
                progressValue += 2;
            }

            ApplyProgress(id, progressValue);
        }

        private void ApplyProgress(DB.GoalTargets goalID, int progressValue)
        {
            int count = m_goalsLists[PoolType.DAILY].Items.Where((g) => g.GoalType == GoalTypes.ChallengeBalls).ToList().Count;
            int index = -1;
            for (int i = 0; i < count; i++)
            {
                index = m_goalsLists[PoolType.DAILY].Items.FindIndex(index + 1, (g) => g.GoalType == GoalTypes.ChallengeBalls);

                m_goalsLists[PoolType.DAILY].Items[index].ProgressBy(goalID, progressValue);
            }

            for (int i = 0; i < m_goalsLists[PoolType.WEEKLY].Items.Count(); ++i)
            {
                if (m_goalsLists[PoolType.WEEKLY].Items[i].GoalType == GoalTypes.ClaimableItem)
                {
                    continue;
                }

                m_goalsLists[PoolType.WEEKLY].Items[i].ProgressBy(goalID, progressValue);
            }

            IEnumerable<Goal> infoGoals = Enumerable.Empty<Goal>();
            for (int i = 0; i < (int)DB.GoalTypes.COUNT; ++i)
            {
                int goalType = i;
                infoGoals = infoGoals.Concat(Enumerable.Where(m_goalsLists[PoolType.MONTHLY].Items, b => b.GoalType == (DB.GoalTypes)goalType));
            }

            foreach (Goal goal in infoGoals)
            {
                goal.ProgressBy(goalID, progressValue);
            }

            m_saveRequired = true;
        }

        private void SaveProgress()
        {
            m_profileManager.GetBBRPlayerProfileData().GoalsData.Lists = m_goalsLists;
            m_saveRequired = false;
        }

        private void GenerateDailyGoals(DateTime now)
        {
            if (!m_status.generate_daily)
            {
                return;
            }

            m_status.generate_daily = false;

            m_goalsLists[PoolType.DAILY].Items.RemoveAll(goal => !goal.IsEvent); //Removes all non-event goals

            m_goalsLists[PoolType.DAILY].Items.ForEach(goal => TrackGeneratedGoals(goal.PoolType, goal.GoalType, goal.IsEvent));

            CheckTimerForPoolType(PoolType.DAILY);

            List<int> validDailyGoals = new List<int>(database.dailyGoalDescriptions.Select(b => database.dailyGoalDescriptions.IndexOf(b)));
            System.Random random = new System.Random();

            while (m_goalsLists[PoolType.DAILY].Items.Count < DAILY_REGULAR_GOALS)
            {
                int r = random.Next(0, validDailyGoals.Count);

                DailyGoalDescription goalDescription = database.dailyGoalDescriptions[validDailyGoals[r]];

                if (goalDescription.ValuesList.Thresholds[0] <= 0)
                {
                    continue;
                }
                m_goalsLists[PoolType.DAILY].Items.Add(new Goal(goalDescription.ID,
                                                      goalDescription.GoalType,
                                                      goalDescription.GoalTotalDuration,
                                                      PoolType.DAILY,
                                                      goalDescription.IsVip,
                                                      goalDescription.ValuesList,
                                                      goalDescription.Type == SubGoalFlags.FULL_SUB_GOAL ? TimeSpan.FromDays(1) : TimeSpan.Zero));

                validDailyGoals.RemoveAt(r);
            }
        }

        private void GenerateDailyEventGoals(DateTime now)
        {
            if (!m_status.generate_daily_event)
            {
                return;
            }

            m_status.generate_daily_event = false;

            ResetGoalTimers();

            for (int i = 0; i < DAILY_EVENT_GOALS && i < EventManager.GoalDescriptions.Count; ++i)
            {
                int goal_descriptions_index = EventManager.GoalDescriptions[i].EventName
                                                          .Contains(EventFlags.DAILY.ToString()) ? i : -1;

                if (goal_descriptions_index != -1)
                {
                    var goalTotalDuration = ((TimeSpan)EventManager.GoalDescriptions[goal_descriptions_index].RefreshTime) - (m_cheatTime?.TimeSpan ?? TimeSpan.Zero);
                    var currentTotalDuration = ((m_cheatTime?.DateTime ?? now) - m_networkTime.NetworkDateTime) + goalTotalDuration;

                    if (currentTotalDuration < TimeSpan.Zero)
                        return;

                    m_goalsLists[PoolType.DAILY].Items.Add(new Goal((int)GoalType.EVENT + EventManager.GoalDescriptions[goal_descriptions_index].EventId,
                                                          (DB.GoalTypes)EventManager.GoalDescriptions[goal_descriptions_index].GoalType,
                                                          EventManager.TotalTimeTillEvent,
                                                          PoolType.DAILY,
                                                          false,
                                                          new ValuesList(EventManager.GoalDescriptions[goal_descriptions_index].ValuesList),
                                                          new Timer { Interval = currentTotalDuration.TotalMilliseconds },
                                                          EventManager.GoalDescriptions[goal_descriptions_index].RewardPointsValue));

                    m_goalsLists[PoolType.DAILY].Items.Last().Timer.Start();

                    TrackGeneratedGoals(m_goalsLists[PoolType.DAILY].Items.Last().PoolType,
                                        (DB.GoalTypes)EventManager.GoalDescriptions[goal_descriptions_index].GoalType,
                                        true);
                }
            }
        }

        private void GenerateWeeklyGoals(DateTime now)
        {
            if (!m_status.generate_weekly)
            {
                return;
            }
            m_status.generate_weekly = false;

            m_goalsLists[PoolType.WEEKLY].Items.RemoveAll(goal => !goal.IsEvent);

            foreach (Goal goal in m_goalsLists[PoolType.WEEKLY].Items)
            {
                TrackGeneratedGoals(goal.PoolType, goal.GoalType, goal.IsEvent);
            }

            CheckTimerForPoolType(PoolType.WEEKLY);

            if (!ProfileManager.GetSpecialGoalCookieSet())
                m_status.generate_weekly_special = true;

            List<int> validWeeklyGoals = new List<int>(database.weeklyGoalDescriptions.Select(wg => database.weeklyGoalDescriptions.IndexOf(wg)));
            System.Random random = new System.Random();
            while (m_goalsLists[PoolType.WEEKLY].Items.Count < WEEKLY_REGULAR_GOALS)
            {
                int r = random.Next(0, validWeeklyGoals.Count);

                WeeklyGoalDescription goalDescription = database.weeklyGoalDescriptions[validWeeklyGoals[r]];

                if (goalDescription.ValuesList.Thresholds[0] <= 0)
                {
                    continue;
                }

                m_goalsLists[PoolType.WEEKLY].Items.Add(new Goal(goalDescription.ID,
                                                        goalDescription.GoalType,
                                                        goalDescription.GoalTotalDuration,
                                                        PoolType.WEEKLY,
                                                        goalDescription.IsVip,
                                                        goalDescription.ValuesList,
                                                        goalDescription.Type == SubGoalFlags.FULL_SUB_GOAL ? TimeSpan.FromDays(7) : TimeSpan.Zero));
                validWeeklyGoals.RemoveAt(r);
            }
        }

        public void GenerateWeeklyEventGoals(DateTime now)
        {
            if (!m_status.generate_weekly_event)
            {
                return;
            }

            m_status.generate_weekly_event = false;

            DebugLogger.Debug("Weekly event goals started to get generated!", "GAME_DEBUG_SRD");

            ResetGoalTimers();

            for (int i = 0; i < WEEKLY_EVENT_GOALS && i < EventManager.GoalDescriptions.Count; ++i)
            {
                DebugLogger.Debug($"Weekly event goals looped for {i} times!", "GAME_DEBUG_SRD");

                int goal_descriptions_index = EventManager.GoalDescriptions[i].EventName
                                                          .Contains(EventFlags.WEEKLY.ToString()) ? i : -1;

                if (goal_descriptions_index != -1)
                {
                    DebugLogger.Debug($"Generating weekly event goal for {EventManager.GoalDescriptions[goal_descriptions_index].EventName.ToUpper()}", "GAME_DEBUG_SRD");

                    var goalTotalDuration = ((TimeSpan)EventManager.GoalDescriptions[goal_descriptions_index].RefreshTime) - (m_cheatTime?.TimeSpan ?? TimeSpan.Zero);
                    var currentTotalDuration = (m_networkTime.NetworkDateTime + goalTotalDuration) - (m_cheatTime?.DateTime ?? now);

                    if (currentTotalDuration < TimeSpan.Zero)
                        return;

                    m_goalsLists[PoolType.WEEKLY].Items.Add(new Goal((int)GoalType.EVENT + EventManager.GoalDescriptions[goal_descriptions_index].EventId,
                                                          (DB.GoalTypes)EventManager.GoalDescriptions[goal_descriptions_index].GoalType,
                                                          EventManager.TotalTimeTillEvent,
                                                          PoolType.WEEKLY,
                                                          false,
                                                          new ValuesList(EventManager.GoalDescriptions[goal_descriptions_index].ValuesList),
                                                          new Timer { Interval = currentTotalDuration.TotalMilliseconds },
                                                          EventManager.GoalDescriptions[goal_descriptions_index].RewardPointsValue));

                    m_goalsLists[PoolType.WEEKLY].Items.Last().Timer.Start();

                    TrackGeneratedGoals(m_goalsLists[PoolType.WEEKLY].Items.Last().PoolType,
                                        (DB.GoalTypes)EventManager.GoalDescriptions[goal_descriptions_index].GoalType,
                                         true);
                }
            }
        }

        public void MaxOutGoals()
        {
            if (m_goalsLists == null) return;

            for (PoolType i = PoolType.DAILY; i <= PoolType.MONTHLY; ++i)
            {
                var list = m_goalsLists.GetValueOrDefault(i);

                if (list == null || list.Items == null)
                    continue;

                int itemsSize = list.Items.Count;

                for (int j = 0; j < itemsSize; j++)
                {
                    list.Items[j].ProgressBy(DB.GoalTargets.ChallengeBalls, 50);
                    list.Items[j].ProgressBy(DB.GoalTargets.ChallengeCatches, 50);
                    list.Items[j].ProgressBy(DB.GoalTargets.Home_Runs, 50);
                }
            }

            m_saveRequired = true;
        }

        public void ResetGoals()
        {
            GenerateDailyGoals(DateTime.Now);
            GenerateWeeklyGoals(DateTime.Now);
            GenerateMonthlyGoals(DateTime.Now);
            GenerateDailyEventGoals(DateTime.Now);
            GenerateWeeklyEventGoals(DateTime.Now);
            OverrideMonthlyGoals();

            m_saveRequired = true;
        }

        public void StartNewDay()
        {
            m_status.generate_daily = true;
            m_saveRequired = true;
        }

        public void StartNewWeek()
        {
            m_status.generate_weekly = true;
            m_saveRequired = true;
        }

        public void StartNewMonth()
        {
            m_status.generate_monthly = true;
            m_saveRequired = true;
        }

        public void ResetMonths()
        {
            m_goalsLists.Last().Value.Items.Clear();
        }

        //Evaluates Monthly Goals coming from the same SO with custom values
        //Values are randomized on app initialization
        private void GenerateMonthlyGoals(DateTime now)
        {
            if (!m_status.generate_monthly)
                return;

            m_status.generate_monthly = false;

            m_goalsLists[PoolType.MONTHLY].Items.Clear();

            m_goalsLists[PoolType.MONTHLY].Items.ForEach(goal => TrackGeneratedGoals(goal.PoolType, goal.GoalType, goal.IsEvent));

            CheckTimerForPoolType(PoolType.MONTHLY);

            List<int> validMonthlyGoals = new List<int>(database.monthlyGoalDescriptions.Select(mg => database.monthlyGoalDescriptions.IndexOf(mg)));
            System.Random random = new System.Random();

            while (m_goalsLists[PoolType.MONTHLY].Items.Count < MONTHLY_GOALS)
            {
                int r = random.Next(0, validMonthlyGoals.Count);

                MonthlyGoalDescription goalDescription = database.monthlyGoalDescriptions[validMonthlyGoals[r]];

                if (goalDescription.ValuesList.Thresholds[0] <= 0)
                {
                    continue;
                }

                m_goalsLists[PoolType.MONTHLY].Items.Add(new Goal(10 + database.monthlyGoalDescriptions[validMonthlyGoals[r]].ID,
                                                        database.monthlyGoalDescriptions[validMonthlyGoals[r]].GoalType,
                                                        goalDescription.GoalTotalDuration,
                                                        PoolType.MONTHLY,
                                                        goalDescription.IsVip,
                                                        goalDescription.ValuesList,
                                                        TimeSpan.Zero));

                validMonthlyGoals.RemoveAt(r);
            }
        }

        public void RegenerateGoal(string goalName, bool isEvent)
        {
            switch (goalName)
            {
                case "GENERATE_DAILY":
                    for (int i = 0; i < m_goalsLists[PoolType.DAILY].Items.Count; i++)
                    {
                        if (m_goalsLists[PoolType.DAILY].Items[i].IsEvent == isEvent)
                        {
                            m_goalsLists[PoolType.DAILY].Items.RemoveAt(i);
                            break;
                        }
                    }
                    break;

                case "GENERATE_WEEKLY":
                    for (int i = 0; i < m_goalsLists[PoolType.WEEKLY].Items.Count; i++)
                    {
                        if (m_goalsLists[PoolType.WEEKLY].Items[i].IsEvent == isEvent)
                        {
                            m_goalsLists[PoolType.WEEKLY].Items.RemoveAt(i);
                            break;
                        }
                    }
                    break;

                case "GENERATE_MONTHLY":
                    for (int i = 0; i < m_goalsLists[PoolType.MONTHLY].Items.Count; i++)
                    {
                        if (m_goalsLists[PoolType.MONTHLY].Items[i].IsEvent == isEvent)
                        {
                            m_goalsLists[PoolType.MONTHLY].Items.RemoveAt(i);
                            break;
                        }
                    }
                    break;

                default:
                    break;
            }
            SaveProgress();
        }

        private void OnDatabaseReload(object sender, EventArgs e)
        {
            database = ((BBROnlineManager)sender).GameDatabase;
            m_profileManager.SetDatabase(database);
            OnProfileLoaded(null, m_profileManager.GetBBRPlayerProfileData());
            m_validationRequired = true;

            //Eliminate daily and monthly goals (Presvering event goals) on catalogue reload
            //This is mostly done for goal refreshing purposes since things are quite complex since it invovles generating goals using the event manager
            //and being able to alter among pools and timer times for the goals without hurting the scope of things.
            for (int i = 0; i < m_goalsLists[PoolType.DAILY].Items.Count; i++)
            {
                if (!m_goalsLists[PoolType.DAILY].Items[i].IsEvent)
                {
                    m_goalsLists[PoolType.DAILY].Items.RemoveAt(i);
                    ResetGoalTimers();
                    --i;
                }
            }
            for (int i = 0; i < m_goalsLists[PoolType.WEEKLY].Items.Count; i++)
            {
                if (!m_goalsLists[PoolType.WEEKLY].Items[i].IsEvent)
                {
                    m_goalsLists[PoolType.WEEKLY].Items.RemoveAt(i);
                    ResetGoalTimers();
                    --i;
                }
            }
            ResetGoalTimers();
            m_goalsLists[PoolType.MONTHLY].Items.Clear();

            ReloadMonthlyRewards();
        }

        private void TrackCompletedClaimedGoals(PoolType type, DB.GoalTypes goalType, bool isEvent)
        {
            GoalMetricsEventType tracker = new GoalMetricsEventType(GoalMetricsEvent.EVENT_SUBTYPES.TRACK_CLAIMED_GOAL);

            tracker.SetMetricName(GoalsTrackingHelper.ReturnGoalTypeName((int)goalType));

            tracker.setSubtype((int)type);

            tracker.SetMetrics(GoalsTrackingHelper.GOAL_EVENT_TYPE, Convert.ToInt32(isEvent));

            BBRMetricsManagerComponent.Instance.SubmitDataSaver(tracker);
        }

        private void TrackGeneratedGoals(PoolType type, DB.GoalTypes goalType, bool isEvent)
        {
            GoalMetricsEventType tracker = new GoalMetricsEventType(GoalMetricsEvent.EVENT_SUBTYPES.TRACK_GENERATED_GOAL);

            tracker.SetMetricName(GoalsTrackingHelper.ReturnGoalTypeName((int)goalType));

            tracker.setSubtype((int)type);

            tracker.SetMetrics(GoalsTrackingHelper.GOAL_EVENT_TYPE, Convert.ToInt32(isEvent));

            BBRMetricsManagerComponent.Instance.SubmitDataSaver(tracker);
        }

        private sealed class PoolTimer : Timer
        {
            public int Id { get; set; }
        }

        private struct Status
        {
            public bool generate_daily { set; get; }
            public bool generate_daily_event { set; get; }
            public bool generate_weekly { set; get; }
            public bool generate_weekly_special { set; get; }
            public bool generate_weekly_event { set; get; }
            public bool generate_monthly { set; get; }

            public void SetToDefault()
            {
                generate_daily = false;
                generate_daily_event = false;
                generate_weekly = false;
                generate_weekly_special = false;
                generate_weekly_event = false;
                generate_monthly = false;
            }
        } // Structure Status END

    }
}
