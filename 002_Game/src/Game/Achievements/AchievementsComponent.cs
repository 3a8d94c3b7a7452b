using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;

namespace Game
{
    /// <summary>
    /// The game's achievements: a player's state is the profile's Achievements (an entry is made the
    /// first time an achievement is looked up), their specs the rows of Table in the workbook
    /// DatabasePath.
    /// </summary>
    [Component("Game Specific/MetaGame/Achievements", false)]
    public class AchievementsComponent : BaseAchievementsComponent
    {
        protected override List<CompletionSpecs> GetCompletionSpecs(PlayerProfileComponent profile)
        {
            var specs = PerUserDatabase.GetDatabase(DatabasePath, profile.FedId, false)?.GetTable<AchievementsSpecsCollection>(Table);
            return specs?.ToCompletionSpecsList() ?? new List<CompletionSpecs>();
        }

        /// <summary>The player's state of each achievement that has a spec.</summary>
        protected override List<AchievementData> GetAchievementsDataList(PlayerProfileComponent profile)
        {
            foreach (var specs in GetCompletionSpecs(profile))
            {
                if (profile.GetAchievement(specs.Id) == null)
                    profile.AddAchievement(specs.Id, 0);
            }
            return profile.Achievements;
        }

        protected override List<AchievementData> GetAchievementDataList(PlayerProfileComponent profile, CompletionSpecs.MainTracker mainTracker)
        {
            var tracked = GetCompletionSpecs(profile).Where(x => x.TrackerMain == mainTracker).Select(x => x.Id).ToList();
            return GetAchievementsDataList(profile).Where(x => tracked.Contains(x.Id)).ToList();
        }
    }
}
