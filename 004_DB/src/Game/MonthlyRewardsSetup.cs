/*
 * Holds one month's rewards keyed by string, each a value paired with a customization element,
 * plus the month, year and an active flag that together decide validity.
 */
using DB;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Game
{
    public class MonthlyReward
    {
        public int value;
        public global::DB.AthleteCustomizationElement element;

        public MonthlyReward(int value, global::DB.AthleteCustomizationElement element)
        {
            this.value = value;
            this.element = element;
        }
    }

    public partial class MonthlyRewardsSetup
    {
        public Dictionary<string, MonthlyReward> rewards;
        public int month;
        public int year;
        public bool isActive = false;

        public MonthlyRewardsSetup()
        {
        }

        public MonthlyRewardsSetup(global::DB.Database database, JToken token)
        {
        }

        public bool IsValid
        {
            get
            {
                // All three must hold: month 3 with year 0 gives false, and so does any month and
                // year while isActive is false.
                return (month != 0 && year != 0 && isActive);
            }
        }
    }
}
