/*
 * Daily goals list: its count constructor passes PoolType.Daily, which the base maps to
 * DB.GoalTypes.DailyGoal, and stores the count.
 */
using DB;

namespace Game
{
    public class DailyGoalsList : GoalsList
    {
        public DailyGoalsList() : base()
        {
        }

        public DailyGoalsList(int count) : base (PoolType.Daily, count)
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
        }
    }
}
