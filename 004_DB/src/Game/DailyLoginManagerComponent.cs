/*
 * Tracks a month-by-month daily login reward calendar against network time and keeps it in step
 * with the player profile. OnUpdate drives the flow. Once network time is synchronized, it flushes
 * pending saves and requests the reward file. After initialization it also reacts to reward-claim
 * signals and profile reloads. A loaded file is parsed into per-month reward lists, and
 * InitializeProfileAndDailyLoginData then rebuilds the current rewards from the profile and
 * decides whether to roll to a new month or day. StartNewDay, StartNewMonth and StartNewYear move
 * resetTime and resetEveryDayTime forward, and changes set m_save_required so a later update
 * copies state back into the profile.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using UserInterface;
using DB;
using System.Timers;
using Ixtarex.Sequences;
using Ixtarex.Aspects;
using System.Globalization;
using Ixtarex.Perfmon;
using System.Linq;
using Jeeves;
using classPlatform;
using Ixtarex.Util;

namespace Game
{
    [KeepInHeadlessMode(false)]
    [Component("DailyLoginManagerComponent", false)]
    public partial class DailyLoginManagerComponent : Component, IFastAccess
    {
        /// <summary>
        /// One month's reward list as parsed from the reward file, tagged with its month and year;
        /// GenerateMonth matches both against the current network date.
        /// </summary>
        public class ParsedRewards
        {
            public List<DailyReward> rewards;
            public int month;
            public int year;
        }

        /// <summary>
        /// Counters for cheat time skipping, created by SetCheatTime and dropped by SetNormalTime.
        /// Moving to a larger unit resets the smaller ones, so AddMonth zeroes day and AddYear
        /// zeroes day and month.
        /// </summary>
        private class CheatSkipTime
        {
            public int day;
            public int month;
            public int year;

            public void Clear()
            {
                day = month = year = 0;
            }

            public void AddDay()
            {
                ++day;
            }
            public void AddMonth()
            {
                ++month;
                day = 0;
            }
            public void AddYear()
            {
                ++year;
                day = 0;
                month = 0;
            }
        }

        /// <summary>
        /// Display label for the current reward month, built by StartNewMonth as the US English
        /// month name followed by a year and saved to the profile.
        /// </summary>
        public string month;
        /// <summary>
        /// First day of the next month; StartNewDay regenerates the reward list when this month
        /// differs from the current network month.
        /// </summary>
        public DateTime resetTime;
        /// <summary>
        /// Next daily rollover point; Timer_Elapsed starts a new day once network time passes it
        /// and then moves it one day past that moment.
        /// </summary>
        public DateTime resetEveryDayTime;

        private NetworkTimeComponent m_networkTime;

        private ProfileManagerComponent m_profileManager;
        private OnlineConnectionManager m_onlineManager;
        /// <summary>
        /// Set when StartNewDay runs before the reward file has loaded, so
        /// InitializeProfileAndDailyLoginData can replay the day change through GenerateNewDay and
        /// then clear it.
        /// </summary>
        public bool m_dateChanged;
        private string m_dailyLoginFileName = "DailyLogin.json";
        /// <summary>
        /// Rewards for the current month; after GenerateMonth this is the same list object held in
        /// all_parsedRewards, so changes to its entries show up there too.
        /// </summary>
        public List<DailyReward> m_dailyRewards;
        public List<ParsedRewards> all_parsedRewards = new List<ParsedRewards>();

        private bool isInitialized = false;
        /// <summary>
        /// Set when OnUpdate issues the file request, which stops OnUpdate from requesting the file
        /// again.
        /// </summary>
        private bool m_initPending = false;
        private bool m_dailyLoginDataLoaded = false;
        /// <summary>
        /// Marks that the single retry after a failed download has been issued.
        /// </summary>
        private bool m_triedToLoadDailyLogin;
        private bool m_updateTimers = false;
        private bool m_cheat_new_day = false;
        private bool m_cheat_new_month = false;
        private bool m_cheat_new_year = false;
        private bool m_current_month_rewards_loaded = false;

        private AlertBridgeComponent m_alertBridge;


        /// <summary>
        /// Dirty flag read by OnUpdate, which clears it and calls SaveProgress once time is
        /// synchronized.
        /// </summary>
        private bool m_save_required = false;
        private string m_currentPlayerID;

        /// <summary>
        /// Forces StartNewDay to call GenerateMonth even when the month has not changed;
        /// StartNewDay clears it after that call.
        /// </summary>
        private bool m_reloadReward = false;
        /// <summary>
        /// Index into m_dailyRewards, reset to -1 on database reload; GenerateNewDay sets it to the
        /// last index in December.
        /// </summary>
        public int idToUnlock = -1;


        private CheatSkipTime skipTime;

        public NetworkTimeComponent NetworkTime { get { return m_networkTime; } }

        public bool IsInitialized { get { return isInitialized; } }
        public bool IsDailyDataLoaded { get { return m_dailyLoginDataLoaded; } }
        private OnlineConnectionManager OnlineManager { get { return m_onlineManager; } }

        private MainBridgeComponent mainBridge;
        private MainBridgeComponent MainBridge { get { return mainBridge; } }

        protected DB.Database database;
        private int m_currentSlot;


        /// <summary>
        /// Pins the network clock's last known time to the local clock and starts fresh skip
        /// counters at zero.
        /// </summary>
        public virtual void SetCheatTime()
        {
            m_networkTime.SetLastKnownTime(DateTime.Now);
            skipTime = new CheatSkipTime();
        }

        /// <summary>
        /// Undoes SetCheatTime by clearing the pinned time and discarding the skip counters.
        /// </summary>
        public virtual void SetNormalTime()
        {
            m_networkTime.ClearLastKnownTime();
            skipTime = null;
        }

        /// <summary>
        /// Caches the sibling components used later; the profile manager and alert bridge are
        /// fetched lazily through their properties instead.
        /// </summary>
        public override void OnStart()
        {
            m_networkTime = Game.Instance.GetComponent<NetworkTimeComponent>();
            m_onlineManager = Game.Instance.GetComponent<OnlineConnectionManager>();
            mainBridge = Game.Instance.GetComponent<MainBridgeComponent>();
            SetDatabase(Game.Instance.Database);

        }

        /// <summary>
        /// Unsubscribes first, then copies state into the profile; SaveProgress writes nothing
        /// unless both the reward data and the current month rewards were loaded.
        /// </summary>
        public override void OnStop()
        {

            RemoveListeners();
            SaveProgress();
        }

        /// <summary>
        /// Looked up on first use and cached afterwards.
        /// </summary>
        private ProfileManagerComponent ProfileManager
        {
            get
            {
                if (m_profileManager == null)
                {
                    m_profileManager = Game.Instance.GetComponent<ProfileManagerComponent>();
                    return m_profileManager;
                }

                return m_profileManager;
            }
        }

        /// <summary>
        /// The first failure retries the same request once. The second failure leaves the data
        /// unloaded; m_initPending stops OnUpdate from requesting the file again.
        /// </summary>
        private void OnDailyLoginDataLoadFailed(string resultJson)
        {
            // cannot download daily login file from internet
            if (m_triedToLoadDailyLogin)
            {
                // no server file and no local file: nothing is parsed, so the data is not marked loaded
                return;
            }

            Game.Instance.m_custom_file_loader.CreateRequestForFile(OnDailyLoginDataLoaded, OnDailyLoginDataLoadFailed, null, m_dailyLoginFileName);
            m_triedToLoadDailyLogin = true;
        }

        /// <summary>
        /// Copies the month label, both reset times and every current reward into the profile's
        /// dailyLogin record, replacing its rewardsList with a fresh list each time.
        /// </summary>
        private void SaveProgress()
        {
            if (m_dailyLoginDataLoaded && m_current_month_rewards_loaded)
            {
                ProfileData profileData = ProfileManager.CurrentProfile.m_profileData;
                BBRPlayerProfileData bbrProfileData = (BBRPlayerProfileData)profileData;

                if (profileData != null)
                {
                    UnityEngine.Debug.Log("SaveDailyLoginChange");
                    bbrProfileData.dailyLogin.month = month;
                    bbrProfileData.dailyLogin.resetTime = resetTime;
                    bbrProfileData.dailyLogin.resetEveryDayTime = resetEveryDayTime;
                    bbrProfileData.dailyLogin.rewardsList = new List<RewardDetails.LoginReward>();
                    foreach (DailyReward reward in m_dailyRewards)
                    {
                        RewardDetails.LoginReward loginReward = new RewardDetails.LoginReward();
                        // The profile stores the inverse of the claimed flag, so a claimed reward
                        // is saved with claimAgain false.
                        loginReward.claimAgain = reward.m_claimed == false;
                        loginReward.id = reward.id;
                        loginReward.locked = reward.m_locked;
                        loginReward.type = reward.type;
                        loginReward.quantity = reward.quantity;
                        loginReward.customName = reward.customName;
                        bbrProfileData.dailyLogin.rewardsList.Add(loginReward);
                    }
                }
            }
        }

        /// <summary>
        /// Applies a day change that was recorded before the data loaded: it unlocks rewards, then
        /// moves the reset times.
        /// </summary>
        private void GenerateNewDay(BBRPlayerProfileData profile)
        {
            var dt = m_networkTime.Now;
            int day = dt.Day;
            int month = dt.Month;


            // The number of UnlockNextReward calls depends only on the day of the month. Days 1 to
            // 10 and 21 to 30 make ten calls, days 11 to 20 make three, and day 31 makes seven
            // because the loop runs for i from 0 through 6.
            if (day >= 1 && day <= 10) for (int i = 0; i < 10; i++) UnlockNextReward();
            if (day >= 11 && day <= 20) for (int i = 0; i < 3; i++) UnlockNextReward();
            if (day >= 21 && day <= 30) for (int i = 0; i < 10; i++) UnlockNextReward();
            if (day == 31) for (int i = 0; i <= 6; i++) UnlockNextReward();

            // December rolls the year, and only the profile copy of the reset times is written
            // here; the component's own fields keep what StartNewDay set.
            if (month == 12)
            {
                StartNewDay();
                idToUnlock = m_dailyRewards.Count - 1;

                var now = m_networkTime.Now;

                profile.dailyLogin.resetTime = new DateTime(now.Year + 1, 1, 1);
                // This daily reset uses the local clock, not network time, and lands 24 hours from
                // now.
                profile.dailyLogin.resetEveryDayTime = DateTime.Now.AddHours(24);
                return;
            }

            // In other months the saved reset point moves one calendar month past its stored value
            // and is copied to both this component and the profile.
            resetTime = profile.dailyLogin.resetTime.AddMonths(1);
            resetEveryDayTime = DateTime.Now.AddHours(24);

            profile.dailyLogin.resetTime = resetTime;
            profile.dailyLogin.resetEveryDayTime = resetEveryDayTime;
            CheckOnUnlockedRewards();
        }

        /// <summary>
        /// Claims saved rewards that are unlocked with claimAgain false, each through a fresh
        /// DailyReward built from its saved entry, and marks the state for saving.
        /// </summary>
        private void ClaimAllUnlocked(BBRPlayerProfileData profile)
        {
            // The login_gift action is sent once, before the loop, and only when at least one
            // entry qualifies.
            if (profile.dailyLogin.rewardsList.Exists(x => (x.locked == false && !x.claimAgain)))
                MainBridge.OnTLEAction("login_gift");

            foreach (var reward in profile.dailyLogin.rewardsList)
            {
                if (reward.locked == false && !reward.claimAgain)
                {
                    DailyReward claimed = new DailyReward(reward);
                    claimed.Claim(ProfileManager, database);
                    m_save_required = true;
                }
            }
            // Set even when nothing qualified; SaveProgress needs this flag before it writes
            // anything.
            m_current_month_rewards_loaded = true;
        }

        /// <summary>
        /// InitializeProfileAndDailyLoginData calls this from day 25, or only on day 31 in
        /// December, so the day check here passes for those calls.
        /// </summary>
        private void GenerateNewMonth(BBRPlayerProfileData profile)
        {
            var dt = m_networkTime.Now;
            int day = dt.Day;
            int month = dt.Month;


            ClaimAllUnlocked(profile);
            if (day >= 25) StartNewMonth();
        }






        /// <summary>
        /// LoadDailyRewardList rebuilds m_dailyRewards from the saved profile. January
        /// to November roll over from day 25. December waits until day 31, and earlier days only
        /// restart the current month.
        /// </summary>
        private void InitializeProfileAndDailyLoginData()
        {
            ProfileData profileData = ProfileManager.CurrentProfile.m_profileData;
            BBRPlayerProfileData bbrProfileData = (BBRPlayerProfileData)profileData;

            // A profile of another type makes the cast above throw, while a null profile passes
            // through and LoadDailyRewardList skips it.
            LoadDailyRewardList(bbrProfileData);

            var dt = m_networkTime.Now;
            int day = dt.Day;
            int month = dt.Month;

            // Example: month 6, day 27 claims unlocked rewards and starts a new month, while month
            // 6, day 10 only resets the month label and reset times through StartNewMonth.
            if (month < 12)
            {
                if (day >= 25)
                {
                    GenerateNewMonth(bbrProfileData);
                }
                else
                    if (day < 25)
                {
                    StartNewMonth();
                }


                // A day change seen before the data loaded is applied now, and the flag is cleared
                // so it runs once.
                if (m_dateChanged)
                {
                    GenerateNewDay(bbrProfileData);
                    m_dateChanged = false;
                }

            }
            else if (month == 12)
            {
                // In December only day 31 takes the claim-and-roll path; days 1 to 30 call
                // StartNewMonth.
                if (day >= 31)
                {
                    GenerateNewMonth(bbrProfileData);
                }
                else
                {
                    StartNewMonth();
                }

                if (m_dateChanged)
                {
                    GenerateNewDay(bbrProfileData);
                    m_dateChanged = false;
                }
            }
            this.MainBridge.NotifyDailyRewardsChanged();
        }


        /// <summary>
        /// Unlocks at most one reward per call: the first entry in list order that is both locked
        /// and claimed. The save flag is set whether or not anything changed.
        /// </summary>
        private void CheckOnUnlockedRewards()
        {
            foreach (DailyReward reward in m_dailyRewards)
            {
                if (reward.m_locked == true && reward.m_claimed == true)
                {
                    reward.m_locked = false;
                    break;
                }
            }

            m_save_required = true;
        }


        /// <summary>
        /// Marks the data loaded before parsing, replaces all_parsedRewards with one entry per
        /// month entry in the JSON, and then rebuilds state from the profile.
        /// </summary>
        private void OnDailyLoginDataLoaded(string resultJson)
        {
            m_dailyLoginDataLoaded = true;

            RewardDetails profileRewLogin = new RewardDetails();
            // FromJsonOverwrite fills the existing RewardDetails instance from the JSON text.
            UnityEngine.JsonUtility.FromJsonOverwrite(resultJson, profileRewLogin);
            UnityEngine.Debug.Log("DailyLoginManagerComponent.OnDailyLoginDataLoaded");
            all_parsedRewards = new List<ParsedRewards>();
            for (int i = 0; i < profileRewLogin.Rewards.Count; i++)
            {
                List<DailyReward> monthRewards = new List<DailyReward>();
                for (int j = 0; j < profileRewLogin.Rewards[i].rewardsList.Count; j++)
                {
                    monthRewards.Add(new DailyReward(profileRewLogin.Rewards[i].rewardsList[j]));
                }
                all_parsedRewards.Add(new ParsedRewards() { rewards = monthRewards, month = profileRewLogin.Rewards[i].month, year = profileRewLogin.Rewards[i].year });
            }

            InitializeProfileAndDailyLoginData();
        }

        /// <summary>
        /// Picks the reward list whose month and year match now, and the first match wins. Without
        /// a match it falls back to the first parsed entry; with no entries at all, that index
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void GenerateMonth(DateTime now)
        {
            UnityEngine.Debug.Log(String.Format("DailyLoginManagerComponent.GenerateMonth --> {0}-{1}-{2} ", now.Day, now.Month, now.Year));

            m_dailyRewards = null;

            foreach (ParsedRewards parsedReward in all_parsedRewards)
            {
                if (parsedReward.month == now.Month && parsedReward.year == now.Year)
                {
                    UnityEngine.Debug.Log("DailyLoginManagerComponent data list found");
                    m_dailyRewards = parsedReward.rewards;
                    break;
                }
            }
            if (m_dailyRewards == null)
            {
                m_dailyRewards = all_parsedRewards[0].rewards;
            }


            StartNewMonth();
        }

        /// <summary>
        /// Runs from OnUpdate after a reward-claim signal. It unlocks the next eligible reward and
        /// sorts the parsed months chronologically.
        /// </summary>
        private void SetupTimers()
        {
            var now = m_networkTime.Now;

            UnityEngine.Debug.Log("DLM.SetupTimers " + now.ToString());
            CheckOnUnlockedRewards();

            // The key year*100+month orders by year, then month, because month stays below 100;
            // month 12 of one year gives a smaller key than month 1 of the next.
            all_parsedRewards.Sort((x, y) => (x.year * 100 + x.month).CompareTo(y.year * 100 + y.month));

            UnityEngine.Debug.Log("================REWARD LIST================================");
            foreach (var r in all_parsedRewards)
                UnityEngine.Debug.Log(String.Format("-----< {0}/{1} >-----", r.month, r.year));

            UnityEngine.Debug.Log("===========================================================");
        }

        /// <summary>
        /// Matches the System.Timers Elapsed signature. Once network time passes the daily reset,
        /// it starts a new day and sets the next reset one day after the current moment, not at
        /// midnight: an elapse at 10:15 schedules the next one at 10:15.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            UnityEngine.Debug.Log("before check current: " + DateTime.Now.ToString());
            DateTime now = m_networkTime.Now;

            UnityEngine.Debug.Log("after check current: " + now.ToString());
            if (now > resetEveryDayTime)
            {
                UnityEngine.Debug.Log("m_save_required is " + m_save_required);
                // new day
                StartNewDay();
                m_save_required = true;

                DateTime tomorrow = now.AddDays(1);
                UnityEngine.Debug.Log("Today is: " + DateTime.Now);
                UnityEngine.Debug.Log("Tomorrow should be: " + tomorrow);
                resetEveryDayTime = tomorrow;
            }
        }

        /// <summary>
        /// The main-bridge new-day call is always queued to the main thread. If the data is not
        /// loaded yet, the day change is then only recorded in m_dateChanged.
        /// </summary>
        public void StartNewDay()
        {
            UnityEngine.Debug.Log("DailyLoginManagerComponent.StartNewDay");
            Ixtarex.Templates.HashManager.InvokeOnMainThread(() =>
            {
                MainBridge.InvokeNewDayBool();
            });
            if (m_dailyLoginDataLoaded == false)
            {
                m_dateChanged = true;
                return;
            }

            var now = m_networkTime.Now;

            UnityEngine.Debug.Log(String.Format("resetTime: {0} -- month: {1} -- current: {2} -- current month: {3}", resetTime.ToString(), resetTime.Month, now.ToString(), now.Month));
            // A month mismatch or a pending reload regenerates the month list; otherwise the day
            // only unlocks the next eligible reward.
            if ((resetTime.Month != now.Month) || m_reloadReward)
            {
                GenerateMonth(now);
                m_reloadReward = false;
            }
            else
            {
                CheckOnUnlockedRewards();
            }
            UnityEngine.Debug.Log("DailyLoginManagerComponent.StartNewDay");
            this.MainBridge.NotifyDailyRewardsChanged();
        }

        /// <summary>
        /// Sets the month label and reset times from network time without changing m_dailyRewards.
        /// </summary>
        public void StartNewMonth()
        {

            UnityEngine.Debug.Log("DailyLoginManagerComponent.StartNewMonth");
            Ixtarex.Templates.HashManager.InvokeOnMainThread(() =>
            {
                MainBridge.InvokeNewMonthBool();
            });
            var now = m_networkTime.Now;

            // When the current year is 2012 the label shows the year before; any other year is
            // shown as is.
            switch (now.Year)
            {
                case 2012:
                    month = CultureInfo.GetCultureInfo("en-US").DateTimeFormat.GetMonthName(now.Month).ToString() + " " + (now.Year - 1);
                    break;
                default:
                    month = CultureInfo.GetCultureInfo("en-US").DateTimeFormat.GetMonthName(now.Month).ToString() + " " + now.Year;
                    break;
            }

            // December needs its own branch because new DateTime with month 13 throws. It resets
            // to January 1 of the next year, and other months reset to the first of the following
            // month.
            if (now.Month == 12)
                resetTime = new DateTime(now.Year + 1, 1, 1);
            else
                resetTime = new DateTime(now.Year, now.Month + 1, 1);
            // The daily reset is exactly one day after the current network time.
            resetEveryDayTime = now.AddDays(1);

            m_save_required = true;

            this.MainBridge.NotifyDailyRewardsChanged();
        }

        /// <summary>
        /// Unlike StartNewDay, a call made before the data loads is dropped rather than deferred.
        /// </summary>
        public void StartNewYear()
        {

            UnityEngine.Debug.Log("DailyLoginManagerComponent StartNewYear");
            Ixtarex.Templates.HashManager.InvokeOnMainThread(() =>
            {
                MainBridge.InvokeNewYearBool();
            });
            if (m_dailyLoginDataLoaded == false)
            {
                return;
            }
            var now = m_networkTime.Now;

            // The reload flag stays set after this method, so the next StartNewDay regenerates the
            // month again.
            m_reloadReward = true;
            GenerateMonth(now);

            // Overwrites the first-of-next-month value that the StartNewMonth call inside
            // GenerateMonth just set.
            resetTime = new DateTime(now.Year + 1, 1, 1);
            resetEveryDayTime = now.AddDays(1);

            m_save_required = true;

        }

        /// <summary>
        /// Per-frame driver. Nothing runs until a quit event manager exists and network time is
        /// synchronized.
        /// </summary>
        public override void OnUpdate()
        {          
            if (QuitApplicationEventManager.Instance == null || !m_networkTime.HasSynchronizedTime) return;

            // Pending saves are flushed here, at most one SaveProgress call per frame.
            if (m_save_required)
            {
                m_save_required = false;
                SaveProgress();
            }

            // The file is requested once the connectivity check has finished, whatever its result,
            // and only if the data is not loaded and no request is pending.
            if (OnlineManager.NetworkConnectivitySource.Status != ConnectivityStatus.CheckingConnectivity && m_dailyLoginDataLoaded == false && m_initPending == false)
            {
                m_initPending = true;

                Game.Instance.m_custom_file_loader.CreateRequestForFile(OnDailyLoginDataLoaded, OnDailyLoginDataLoadFailed, null, m_dailyLoginFileName);
            }

            // Everything below waits for OnProfileLoaded to have set isInitialized.
            if (isInitialized == false)
                return;
            
            if (m_updateTimers == true)
            {
                SetupTimers();
                m_updateTimers = false;
            }

            // A dirty profile load triggers a time request. OnProfileLoaded runs in its success
            // callback, and a failure only logs a warning.
            if (ProfileManager.CheckLastLoadDirty())
            {
                UnityEngine.Debug.Log("DLMC --- current profile loaded event");
                // new day
                Game.Instance.m_custom_time_loader.CreateRequestForTime((long nowNetworkTicks) =>
                {
                    UnityEngine.Debug.Log("DLMC --- current profile loaded: " + nowNetworkTicks.ToString());
                    OnProfileLoaded();
                    m_save_required = true;
                }, () => { UnityEngine.Debug.LogWarning("DLMC - custom time file failed to load"); }, m_networkTime);
                
            }
        }

        private void Data_ClaimReward(object sender, RewardEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Rebuilds reward state for the current profile and caches its database key. The
        /// rewards-loaded flag is cleared, so SaveProgress stays off until ClaimAllUnlocked runs
        /// again.
        /// </summary>
        public void OnProfileLoaded()
        {
            BBRPlayerProfileData profile = (BBRPlayerProfileData)ProfileManager.CurrentProfile.m_profileData;

            m_currentPlayerID = ProfileManager.CurrentProfile.m_databaseKey;

            m_current_month_rewards_loaded = false;

            m_dailyRewards = new List<DailyReward>();

            InitializeProfileAndDailyLoginData();

            isInitialized = true;
        }

        /// <summary>
        /// Copies the saved month label, reset times and rewards from the profile, wrapping each
        /// saved entry in a new DailyReward; a null profile leaves the fields unchanged.
        /// </summary>
        private void LoadDailyRewardList(BBRPlayerProfileData prof)
        {
            UnityEngine.Debug.Log("DailyLoginManagerComponent.LoadDailyRewardList");
            if (prof != null)
            {
                UnityEngine.Debug.Log("DailyLoginManagerComponent.LoadDailyRewardList - profile loaded");

                month = prof.dailyLogin.month;
                resetTime = prof.dailyLogin.resetTime;
                resetEveryDayTime = prof.dailyLogin.resetEveryDayTime;

                m_dailyRewards = new List<DailyReward>();
                foreach (RewardDetails.LoginReward r in prof.dailyLogin.rewardsList)
                {
                    DailyReward reward = new DailyReward(r);
                    m_dailyRewards.Add(reward);
                }
            }
        }

        private void SetDatabase(DB.Database database)
        {
            this.database = database;
        }

        private void AddListeners()
        {
            UnityEngine.Debug.Log("DailyLoginManager - Add listeners");
            this.MainBridge.DataCollectionEnabled += MainBridge_DataCollectionEnabled;
            this.MainBridge.OnDailyRewardClaimed += MainBridge_RewardClaimed;
        }

        /// <summary>
        /// Subscribes or unsubscribes the online-status handler through the cached alert bridge
        /// field, not the lazy property.
        /// </summary>
        private void MainBridge_DataCollectionEnabled(bool enable)
        {
            if (enable)
            {


                m_alertBridge.OnOnlineStatusUpdated += AlertBridge_OnOnlineStsatusUpdated;
            }
            else
            {
                m_alertBridge.OnOnlineStatusUpdated -= AlertBridge_OnOnlineStsatusUpdated;
            }
        }

        /// <summary>
        /// The work is deferred: this flag makes the next initialized OnUpdate call SetupTimers.
        /// </summary>
        private void MainBridge_RewardClaimed()
        {
            UnityEngine.Debug.Log("DailyLogin receives signal");
            m_updateTimers = true;
        }

        private AlertBridgeComponent AlertBridge
        {
            get
            {
                if (m_alertBridge == null)
                {
                    m_alertBridge = Game.Instance.GetComponent<AlertBridgeComponent>();
                    return m_alertBridge;
                }
                return m_alertBridge;
            }
        }

        private void RemoveListeners()
        {
            this.MainBridge.DataCollectionEnabled -= MainBridge_DataCollectionEnabled;
            this.AlertBridge.OnOnlineStatusUpdated -= AlertBridge_OnOnlineStsatusUpdated;
            this.MainBridge.OnDailyRewardClaimed -= MainBridge_RewardClaimed;
        }

        /// <summary>
        /// Losing the connection goes through the download failure path. The first time, it
        /// reissues the file request; after that, it returns without doing anything.
        /// </summary>
        private void AlertBridge_OnOnlineStsatusUpdated()
        {
            if (!m_onlineManager.HasConnection)
            {
                OnDailyLoginDataLoadFailed(string.Empty);
            }
        }

        /// <summary>
        /// Clears the unlock index and forces StartNewDay to regenerate the month list even within
        /// the same month.
        /// </summary>
        private void OnDatabaseReload(object sender, EventArgs e)
        {
            m_reloadReward = true;
            idToUnlock = -1;
            StartNewDay();
        }
    }
}
