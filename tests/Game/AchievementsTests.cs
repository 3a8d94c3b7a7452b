/*
 * Drives the one achievement tracked by OpenSession from start to unlock on a hosted profile and
 * records the events it raises. HostTest supplies the host, the connected profile and the World.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Game;
using Xunit;

namespace Tests.Game
{
    public class AchievementsTests : HostTest
    {
        [Fact]
        public async Task AnAchievementStartsProgressesAndUnlocksAtItsSpecsGoal()
        {
            await StartHost();
            var profile = await ConnectedProfile();
            var achievements = World.GetGlobalComponent<AchievementsComponent>();
            var events = new List<string>();
            achievements.AchievementStartedEvent += (s, e) => events.Add("started " + e.Data.Id);
            achievements.AchievementProgressionEvent += (s, e) => events.Add("progress " + e.Data.Progression + "/" + e.Goal);
            achievements.AchievementUnlockedEvent += (s, e) => events.Add("unlocked " + e.Data.Id);

            var login = Assert.Single(achievements.FindAchievements(profile, CompletionSpecs.MainTracker.OpenSession));
            // Three steps of 1 reach the goal of 3. The first step raises started and progress,
            // the second raises progress, and the third raises unlocked instead of progress.
            for (int day = 0; day < 3; day++)
                achievements.AddProgressionValue(login.Data, login.Specs, 1, profile);

            Assert.Equal(new[] { "started Login_3", "progress 1/3", "progress 2/3", "unlocked Login_3" }, events);
            Assert.True(achievements.IsClaimable(profile, login.Data));
            // Once unlocked, the achievement is no longer returned for its tracker.
            Assert.Empty(achievements.FindAchievements(profile, CompletionSpecs.MainTracker.OpenSession));
            Assert.Equal(3, profile.GetAchievement("Login_3").Progression);
        }
    }
}
