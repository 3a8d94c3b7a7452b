/*
 * Engine component for achievement updates by DB.AchievementID, either setting a value or
 * incrementing one; it keeps an AggregateAchievementPlatform, the type that holds a list of
 * platforms.
 */
using Ixtarex.Engine;

namespace Game
{
    public class AchievementComponent : Component, Ixtarex.Aspects.IFastAccess
    {
        AggregateAchievementPlatform m_achievementPlatforms;

        public void Inititialise(World worldContext)
        {
        }

        public void SetAchievementValue(DB.AchievementID id, int value)
        {
        }

        public void IncrementAchievementValue(DB.AchievementID id)
        {
        }

    }
}
