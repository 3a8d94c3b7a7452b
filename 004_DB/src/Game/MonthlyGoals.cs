/*
 * Monthly goals list: the count constructor passes PoolType.Monthly, which maps to
 * GoalTypes.MonthlyGoal. OverrideTargets takes a MonthlyRewardsSetup.
 */
using DB;
using UserInterface;

namespace Game
{
    public class MonthlyGoals : GoalsList
    {
        public MonthlyGoals() : base()
        {
        }

        public MonthlyGoals(int count) : base(PoolType.Monthly, count)
        {
        }

        public override void SetCheatTime()
        {
        }

        public override void SetNormalTime()
        {
        }

        public override void UpdatePool(global::DB.Database database)
        {
            // Leaves zero goals; m_pool is not touched.
            goals.Clear();
        }

        public void OverrideTargets(MonthlyRewardsSetup s)
        {
        }
    }
}
