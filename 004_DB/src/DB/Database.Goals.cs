using System.Collections.Generic;
using System.Linq;
using Game;

namespace DB
{
    /// <summary>The goal descriptions the goal manager draws from, the monthly reward setups, and all equipment elements.</summary>
    public partial class Database
    {
        public List<DailyGoalDescription> dailyGoalDescriptions = new List<DailyGoalDescription>();
        public List<WeeklyGoalDescription> weeklyGoalDescriptions = new List<WeeklyGoalDescription>();
        public List<MonthlyGoalDescription> monthlyGoalDescriptions = new List<MonthlyGoalDescription>();
        public List<MonthlyRewardsSetup> MonthlyRewardsSetups = new List<MonthlyRewardsSetup>();

        /// <summary>Every customization element of the database.</summary>
        public List<AthleteCustomizationElement> GetAllItems()
        {
            return m_athleteCustomizationElements.ToList();
        }
    }
}
