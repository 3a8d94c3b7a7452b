using System;
using System.Collections.Generic;
using System.Linq;

namespace Game
{
    /// <summary>
    /// The baseball player profile the goal manager keeps its goals in (the loaded CurrentProfile's data), the goal
    /// points it earns, and the profile's save loaders.
    /// </summary>
    public partial class ProfileManagerComponent
    {
        private readonly BBRPlayerProfileData m_bbrPlayerProfile = new BBRPlayerProfileData();
        private global::DB.Database m_bbrDatabase;

        public static ProfileManagerComponent Instance
        {
            get { return Game.Instance.GetComponent<ProfileManagerComponent>(); }
        }

        /// <summary>Raised when the baseball profile has loaded: the event, its sender and its arguments.</summary>
        public event Action<object, SharedObjectId, GameEventArgs> OnProfileLoaded;

        /// <summary>Raised as goal points are earned: the goal target EarnGoalPoints and the points.</summary>
        public event EventHandler<GoalsEventArgs> OnThresholdXpReached;

        /// <summary>What loads each saved profile; loaders of a profile id replace its default load.</summary>
        public ProfileSaveManager SaveManager { get; } = new ProfileSaveManager();

        /// <summary>True while the profile has no goals saved yet.</summary>
        public bool FirstTimeUse
        {
            get { return GetBBRPlayerProfileData().GoalsData.Lists.Count == 0; }
        }

        /// <summary>How many changes the baseball profile has had; the save compares it to the last saved count.</summary>
        public int BBRPlayerProfileSaveDataCounter { get; private set; }

        /// <summary>The loaded profile's baseball data (CurrentProfile); before a load, the profile the goals start in.</summary>
        public BBRPlayerProfileData GetBBRPlayerProfileData()
        {
            return CurrentProfile?.m_profileData as BBRPlayerProfileData ?? m_bbrPlayerProfile;
        }

        public void IncrementBBRPlayerProfileSaveDataCounter()
        {
            BBRPlayerProfileSaveDataCounter++;
        }

        /// <summary>Whether the weekly special goal's cookie is set in the saved goals.</summary>
        public bool GetSpecialGoalCookieSet()
        {
            return GetBBRPlayerProfileData().GoalsData.SpecialGoalCookieSet;
        }

        public void SetDatabase(global::DB.Database database)
        {
            m_bbrDatabase = database;
        }

        /// <summary>Adds goal points to the profile and tells the goal listeners how many were earned.</summary>
        public void AddGoalXP(int xp)
        {
            GetBBRPlayerProfileData().GoalsData.GoalXP += xp;
            OnThresholdXpReached?.Invoke(this, new GoalsEventArgs(xp) { GoalTarget = global::DB.GoalTargets.EarnGoalPoints });
        }

        /// <summary>The customization element of this type and name the player owns from goals; null if none.</summary>
        public global::DB.AthleteCustomizationElement GetCustomizationItem(global::DB.AthleteCustomizationTypes type, string name)
        {
            return GetBBRPlayerProfileData().OwnedGoalsCustomizationItems?.FirstOrDefault(e => e.Type == type && e.Name == name);
        }

        /// <summary>The profile's save loaders, by profile id.</summary>
        public class ProfileSaveManager
        {
            public readonly Dictionary<string, Action<BBRPlayerProfileData>> OverrideLoaders = new Dictionary<string, Action<BBRPlayerProfileData>>();

            public void AddOverrideLoader(string profileId, Action<BBRPlayerProfileData> loader)
            {
                OverrideLoaders[profileId] = loader;
            }
        }
    }
}
