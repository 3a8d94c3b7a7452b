using System.Collections.Generic;
using System.Linq;

namespace Game
{
    /// <summary>The pool as the goal manager reads it: its goals, how many are claimed and how many can be.</summary>
    public partial class GoalsList
    {
        public List<Goal> Items
        {
            get { return goals; }
            set { goals = value; }
        }

        /// <summary>How many of the pool's goals have been claimed.</summary>
        public int Claimed;

        /// <summary>How many of the pool's goals the player is told of as done (completed).</summary>
        public int Notifiable
        {
            get { return goals.Count(g => g.Completed); }
        }
    }
}
