/*
 * Tracks achievement (perk) progress for athletes and saves it in batches.
 * AchievementEventProgression game events reach OnEventProgressTriggered through the database's
 * GameEventSystem, and their arguments go to ProcessEventProgress. That method adds up multi-step
 * counters, writes the value into each athlete card tab and asks the perk tab to recompute
 * completed states. Each change sets m_saveRequired, and the timer started in OnStart saves the
 * local profile and company data on a later tick. OnStart must run before any progress call
 * because it creates the counter dictionary, and OnStop stops the timer and removes the listener.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Ixtarex.Templates;

using C = Ixtarex.Engine.Constants;
using Ixtarex.Engine;
using Ixtarex.Engine.Graphics;
using Ixtarex.Engine.UI.Flash.Display;

using Game.UserInterface;

namespace Game
{
    [Component]
    [KeepInHeadlessMode(false)]
    public class AchievementProgressComponent : Component
    {
        #region Parameters

        private DB.Database m_database = null;
        private BBRPlayerProfileData m_localProfile = null;
        /// <summary>
        /// Running totals for multi-step perks, keyed by perk event. InitComplexEventsValues seeds
        /// them at zero and ProcessEventProgress adds to them.
        /// </summary>
        private Dictionary<DB.EventsPerks, int> m_complexEventsValues = null;

        private Timer m_saveTimer = null;
        /// <summary>
        /// Set by every progress write and cleared by SaveTimer_Tick, so many updates between ticks
        /// cost a single save.
        /// </summary>
        private bool m_saveRequired = false;
        private object m_saveLock = new object();
        
        #endregion
        #region Properties

        #region Private
        /// <summary>
        /// Fetched from the sibling DatabaseComponent on first access and cached. A null result is
        /// fetched again on the next access.
        /// </summary>
        [FastAccess]private DB.Database Database
        {
            get
            {
                if (m_database == null)
                {
                    m_database = GetComponent<DatabaseComponent>().Database;
                }
                
                return m_database;
            }
        }
        
        /// <summary>
        /// Cached from BBRGame on first use, so later profile swaps on BBRGame.Instance are not
        /// seen here.
        /// </summary>
        [FastAccess]private BBRPlayerProfileData LocalProfile
        {
            get
            {
                if (m_localProfile == null)
                {
                    m_localProfile = BBRGame.Instance.LocalProfile;
                }

                return m_localProfile;
            }
        }

        #endregion
        #endregion
        #region Methods

        #region LifeCycle
        public override void OnStart()
        {
            // Catches OnStart running twice without an OnStop in between.
            Debug.Assert(m_saveTimer == null);
            // The tick handler saves nothing unless m_saveRequired is set, so idle ticks are
            // no-ops.
            m_saveTimer = new Timer(10000, 0);
            m_saveTimer.TickHandler = SaveTimer_Tick;
            m_saveTimer.Start();

            AddListeners();
            // Must run before any event is processed, since ProcessEventProgress indexes
            // m_complexEventsValues without a null check.
            InitComplexEventsValues();
        }

        public override void OnUpdate()
        {
            // Do not remove. Used by profiling
        }

        public override void OnStop()
        {
            Debug.Assert(m_saveTimer != null);
            m_saveTimer.Stop();
            m_saveTimer = null;

            RemoveListeners();
        }
        #endregion

        /// <summary>
        /// PerkTypes.NONE clears the selection to an empty string, and any other perk stores its
        /// ResourceId. The same string goes to the database athlete and the profile. This method
        /// does not set m_saveRequired.
        /// </summary>
        public void SetPerkForAthlete(DB.Athlete.ID id, DB.PerkTypes perk)
        {
            DB.Athlete _athlete = Database.GetAthleteWithID(id);
            if (perk == DB.PerkTypes.NONE)
            {
                _athlete.SelectedPerk = string.Empty;
            }
            else
            {
                DB.Perk _perk = Database.GetPerkWithID(perk);
                _athlete.SelectedPerk = _perk.ResourceId;
            }
            LocalProfile.SaveAthleteSelectedPerk(id, _athlete.SelectedPerk);
        }

        public void ResetAllAchievements()
        {
            foreach (DB.Athlete _athlete in Database.GetAllAthletesWithAchievements())
            {
                _athlete.ResetAllPerkTabValues(LocalProfile);
            }
        }

        /// <summary>
        /// Finds the first tab whose key is a proper prefix of the event's enum name. The text
        /// after that prefix, up to the next underscore, names the perk tab category. For example,
        /// if a tab key were "HBR_Points_", the event HBR_Points_BalanceTabPerk_GainedPoints would
        /// leave "BalanceTabPerk_GainedPoints", giving the category "BalanceTabPerk".
        /// </summary>
        public void SetAchievementProgressForAthlete(DB.Athlete.ID id, DB.EventsPerks eventType, float value)
        {
            foreach (var tab in LocalProfile.m_leaderboardData[id].tabData)
            {
                string buffTab = tab.Key;
                string buffName = eventType.ToString();
                int tabLen = buffTab.Length;

                // The name must be strictly longer than the key, so the remainder is never empty.
                if (buffName.Length > tabLen && buffName.Substring(0, tabLen) == buffTab)
                {
                    string perkType = buffName.Remove(0, tabLen).Split('_')[0];
                    DB.PerkTab perkTab = Database.GetPerkTabWithCategory(perkType);
                    AthleteCardData cardData = LocalProfile.m_leaderboardData[id];
                    AthleteCardData.TabData eventTab = cardData.tabData[buffTab];

                    // Overwrites any earlier value saved under this event name, rather than adding
                    // to it.
                    eventTab.saveValues[eventType.ToString()] = value;
                    perkTab.UpdateCompletedStates(eventType, eventTab.saveValues, cardData);

                    // The tennis athlete card is saved through its own profile flag. Every other
                    // card is saved through company leaderboard data.
                    if (LocalProfile.TennisAthleteCardData != null && LocalProfile.TennisAthleteCardData.Id == id)
                    {
                        LocalProfile.TennisAthleteCardData = cardData;
                        LocalProfile.Save(BBRPlayerProfileData.ProfileDataFlags.TennisAthleteCardData);
                    }
                    else
                    {
                        BBRGame.Instance.CompanyData.SaveAthleteLeaderboardData(id, cardData);
                    }
                    m_saveRequired = true;
                    // Only the first matching tab is updated, even if several keys prefix the
                    // name.
                    break;
                }
            }
        }
        
        #region AlertBridge
        private AlertBridgeComponent alertBridge = null;
        
        /// <summary>
        /// Looked up once from the sibling AlertBridgeComponent and cached.
        /// </summary>
        [FastAccess]private AlertBridgeComponent AlertBridge
        {
            get
            {
                if (alertBridge == null)
                {
                    alertBridge = GetComponent<AlertBridgeComponent>();
                }

                return alertBridge;
            }
        }
        #endregion
        
        /// <summary>
        /// Runs in three stages: fold the value into multi-step counters, write it to every card
        /// tab of the athlete, then alert when a local-team perk is completed.
        /// </summary>
        public void ProcessEventProgress(DB.EventsPerks triggeredEvent, float eventValue, DB.Athlete.ID athleteId, bool isLocalTeam)
        {
            #region Handling multi-value events
            List<DB.EventsPerks> multiStepPerks = Database.GetAllComplexPerksWithEvent(triggeredEvent);
            // The cast truncates toward zero, so 2.7 adds 2 to each counter.
            int stepValue = (int)eventValue;
            // For a perk already in the dictionary, eventValue becomes its new total. For example,
            // a total of 3 with stepValue 2 becomes 5 and eventValue becomes 5. When several perks
            // match, the last one's total wins. A perk missing from the dictionary starts at
            // stepValue and leaves eventValue unchanged.
            foreach (DB.EventsPerks perk in multiStepPerks)
            {
                if (m_complexEventsValues.ContainsKey(perk))
                {
                    m_complexEventsValues[perk] += stepValue;
                    eventValue = m_complexEventsValues[perk];
                }
                else
                {
                    m_complexEventsValues.Add(perk, stepValue);
                }
            }
            #endregion

            // Save values for remote athletes and for teams that are on for current user
            if (LocalProfile.m_leaderboardData != null && (!isLocalTeam || LocalProfile.m_leaderboardData.ContainsKey(athleteId)))
            {
                // Remote athletes are written whenever leaderboard data exists. Local athletes are
                // written only when they have a leaderboard entry. Tabs with no card data for this
                // athlete are skipped.
                foreach (DB.PerkTab tab in Database.AllPerkTabs)
                {
                    AthleteCardData cardData = LocalProfile.GetAthleteCardData(athleteId, tab.PerkCategoryEnum);
                    if (cardData != null)
                    {
                        cardData.tabData[tab.PerkCategoryEnum].saveValues[triggeredEvent.ToString()] = eventValue;
                        tab.UpdateCompletedStates(triggeredEvent, LocalProfile.GetAthleteCardData(athleteId, tab.PerkCategoryEnum).tabData[tab.PerkCategoryEnum].saveValues, cardData);
                    }
                }
                // Set even when no tab had card data.
                m_saveRequired = true;
            }

            // If this achievement is for current users, then display an alert
            if (isLocalTeam)
            {
                // Show an alert message about perk completion: team won, season ended, etc
                DB.Perk _perk = Database.GetPerkForEvent(triggeredEvent);
                // Runs on every matching event while the perk counts as completed for the local
                // profile, not only the first time it completes.
                if (_perk != null && _perk.IsCompleted(LocalProfile))
                {
                    // If current athlete has a reward tied with new perk, then set it as 'new'
                    DB.Reward _reward = Database.GetRewardWithPerkId(_perk.Id);
                    if (_reward != null)
                    {
                        DB.Athlete athlete = Database.GetAthleteWithID(athleteId);
                        // RewardNewState is indexed by the reward id cast to int.
                        athlete.RewardNewState[(int)_reward.Id] = true;

                        _perk.ApplyPerk(false, Database);

                        LocalProfile.SaveRewardsNewStates(athleteId, athlete.RewardNewState);
                    }
                    // The alert and the EventsAlertsShown save happen for any completed perk,
                    // whether or not it has a reward.
                    AlertBridge.DisplayRewardMessageAtEndOfGame(_perk);
                    LocalProfile.Save(BBRPlayerProfileData.ProfileDataFlags.EventsAlertsShown);
                }
            }
        }
        #endregion

        #region Private

        /// <summary>
        /// With no database, no listener is registered. RemoveListeners mirrors this with the same
        /// handler.
        /// </summary>
        private void AddListeners()
        {
            var db = Database;
            if (db == null)
                return;

            var es = db.GameEventSystem;
            es.AddListener(this, typeof(AchievementEventProgression), OnEventProgressTriggered);
        }

        private void RemoveListeners()
        {
            var db = Database;
            if (db == null)
                return;
            
            var es = db.GameEventSystem;
            es.RemoveListener(this, typeof(AchievementEventProgression), OnEventProgressTriggered);
        }
        
        #region Listeners

        private void SaveTimer_Tick(object sender, EventArgs e)
        {
            // Saves profile and company data together, then clears the flag.
            lock(m_saveLock)
            {
                if (m_saveRequired)
                {
                    BBRGame.Instance.LocalProfile.Save();
                    BBRGame.Instance.CompanyData.Save();
                    m_saveRequired = false;
                }
            }
        }
        
        #endregion
        private void InitComplexEventsValues()
        {
            m_complexEventsValues = new Dictionary<DB.EventsPerks, int>();
            // Only events from this list that have at least one complex perk get a zero entry
            // here. Other perks are added on first use in ProcessEventProgress.
            DB.EventsPerks[] complexEvents = 
            {
                DB.EventsPerks.HBR_Points_BalanceTabPerk_GainedPoints,
                DB.EventsPerks.HBR_Pitcher_Points_BalanceTabPerk_GainedPoints,
                DB.EventsPerks.HBR_Points_SkillsTabPerk_GainedPoints,
                DB.EventsPerks.HBR_Pitcher_Points_SkillsTabPerk_GainedPoints,
                DB.EventsPerks.HBR_Phase_AroundTheClockTabPerk_InningsPitched,
                DB.EventsPerks.HBR_Phase_SkillsTabPerk_RunLimit
            };
            foreach (var item in complexEvents)
            {
                if (Database.GetAllComplexPerksWithEvent(item).Count > 0)
                {
                    m_complexEventsValues.Add(item, 0);
                }
            }
        }
        
        private void OnEventProgressTriggered(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            // Unboxing needs the exact boxed types, so eventValue must be a boxed float, not a
            // double or int, or the cast throws.
            DB.EventsPerks eventResult = (DB.EventsPerks)args["eventResult"];
            float eventValue = (float)args["eventValue"];
            DB.Athlete.ID athleteId = (DB.Athlete.ID)args["athleteId"];
            bool isLocalTeam = (bool)args["isLocalTeam"];
            
            ProcessEventProgress(eventResult, eventValue, athleteId, isLocalTeam);
        }

        #endregion
    }
}
