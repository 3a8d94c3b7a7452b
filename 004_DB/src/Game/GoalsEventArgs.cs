/*
 * Event data with an integer amount, given to the constructor and settable later, and a goal
 * target that keeps its default until it is assigned.
 */
namespace Game
{
    public class GoalsEventArgs
    {
        private int amount;

        public int Amount
        {
            get
            {
                return amount;
            }
            set
            {
                amount = value;
            }
        }

        /// <summary>The goal target the amount counts toward.</summary>
        public global::DB.GoalTargets GoalTarget { get; set; }

        public GoalsEventArgs(int v)
        {
            amount = v;
        }
    }
}
