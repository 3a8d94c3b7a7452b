/*
 * Weekly goals list: its count constructor passes PoolType.Weekly, which the base maps to
 * DB.GoalTypes.Weekly, and stores the count.
 */
using DB;

namespace Game
{
    public class WeeklyGoalsList : GoalsList
    {
        public WeeklyGoalsList() : base()
        {
        }

        public WeeklyGoalsList(int count) : base(PoolType.Weekly, count)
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
