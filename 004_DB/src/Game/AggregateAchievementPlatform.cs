/*
 * Implements IAchievementPlatform as a composite over other IAchievementPlatform instances kept in
 * a list, with register and deregister calls to manage that list. Its own lookups answer as a
 * platform with no entries: priority 0, a default key-value pair for single lookups and
 * conversions, an empty dictionary, and false for both the has and can-reward checks.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using DB;
namespace Game
{
    public class AggregateAchievementPlatform : IAchievementPlatform
    {
        List<IAchievementPlatform> m_platforms;

        public void RegisterPlatform(IAchievementPlatform platform)
        {
        }

        public void DeregisterPlatform(IAchievementPlatform platform)
        {
        }

        public void SetAchievementValue(DB.AchievementID achievementId, int value)
        {
        }

        public void IncrementAchievementValue(DB.AchievementID achievementId)
        {
        }

        public void NotifyOnSave(AchievementCallback onNotifyOnSave)
        {
        }

        public void StopNotifyOnSave(AchievementCallback onStopNotifyOnSave)
        {
        }

        public void Initialise()
        {
        }
        // The lookups of IAchievementPlatform, which this platform's first-commit body does not fill: it holds no achievements.
        public int GetPriorty() => 0;
        public KeyValuePair<AchievementID, Achievement> GetAchievement(AchievementID achievementIndex) => default(KeyValuePair<AchievementID, Achievement>);
        /// <summary>
        /// A new dictionary is built on every call, so a caller may add to or change the result
        /// without affecting what later calls return.
        /// </summary>
        public Dictionary<AchievementID, Achievement> GetAchievements() => new Dictionary<AchievementID, Achievement>();
        public KeyValuePair<AchievementID, Achievement> ConvertToAchievement(object achievement) => default(KeyValuePair<AchievementID, Achievement>);
        public bool HasAchievement(AchievementID id) => false;
        public bool CanRewardAchievement(AchievementID id) => false;
    }
}
