using System.Collections.Generic;
using System.Linq;

namespace Game
{
    public partial class GoalManagerComponent
    {
        /// <summary>
        /// The goal-point milestones of this month: the rewards of the month's valid reward setup, lowest first, each
        /// passed once the player's goal points reach it.
        /// </summary>
        public List<MilestoneData> GetMilestonesData()
        {
            var now = m_cheatTime?.DateTime ?? System.DateTime.Now;
            var setup = m_newMonthlyRewards.Find(s => s.IsValid && s.month == now.Month && s.year == now.Year);
            int goalPoints = m_profileManager.GetBBRPlayerProfileData().GoalsData.GoalXP;
            if (setup == null || setup.rewards == null)
                return new List<MilestoneData>();
            return setup.rewards.Values.Select(r => r.value).OrderBy(v => v)
                .Select(v => new MilestoneData(v, goalPoints >= v)).ToList();
        }
    }
}
