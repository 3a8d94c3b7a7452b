using System;

namespace Game
{
    /// <summary>The cheat time as the goal manager reads it: the shifted date and the shift.</summary>
    public partial class CheatTime
    {
        public CheatTime()
        {
        }

        public CheatTime(int daysToAdd, int monthsToAdd)
        {
            this.daysToAdd = daysToAdd;
            this.monthsToAdd = monthsToAdd;
        }

        /// <summary>Now, moved by the days and months to add.</summary>
        public DateTime DateTime
        {
            get { return DateTime.Now.AddDays(daysToAdd).AddMonths(monthsToAdd); }
        }

        /// <summary>The shift from now to DateTime.</summary>
        public TimeSpan TimeSpan
        {
            get
            {
                System.DateTime now = System.DateTime.Now;
                return now.AddDays(daysToAdd).AddMonths(monthsToAdd) - now;
            }
        }
    }
}
