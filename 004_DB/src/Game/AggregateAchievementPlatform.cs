using System.Collections.Generic;
using Ixtarex.Engine;
namespace Game
{
    /// <summary>
    /// It implements IAchievementPlatform itself, so callers use the same interface whether one
    /// platform or many are registered, and aggregates can be nested.
    /// </summary>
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
    }
}
