/*
 * Weekly event goals list: its count constructor passes PoolType.WeeklyEvent, which the base maps
 * to DB.GoalTypes.WeeklyEventGoal, and stores the count.
 */
using DB;

namespace Game
{
    public class WeeklyEventGoalsList : GoalsList
    {
        public WeeklyEventGoalsList() : base()
        {
        }

        public WeeklyEventGoalsList(int count) : base(PoolType.WeeklyEvent, count)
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
