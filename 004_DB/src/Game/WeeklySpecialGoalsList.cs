/*
 * Weekly special goals list: its count constructor passes PoolType.WeeklySpecial, which the base
 * maps to DB.GoalTypes.WeeklySpecialGoal, and stores the count.
 */
using DB;

namespace Game
{
    public class WeeklySpecialGoalsList : GoalsList
    {
        public WeeklySpecialGoalsList() : base()
        {
        }

        public WeeklySpecialGoalsList(int count) : base(PoolType.WeeklySpecial, count)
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
