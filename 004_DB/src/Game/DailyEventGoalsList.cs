/*
 * Daily event goals list: its count constructor passes PoolType.DailyEvent, which the base maps to
 * DB.GoalTypes.DailyEventGoal, and stores the count.
 */
using DB;

namespace Game
{
    public class DailyEventGoalsList : GoalsList
    {
        public DailyEventGoalsList() : base()
        {
        }

        public DailyEventGoalsList(int count) : base(PoolType.DailyEvent, count)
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
