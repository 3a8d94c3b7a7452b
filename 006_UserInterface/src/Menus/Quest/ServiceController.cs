using System;

namespace UserInterface.Menus.Quest
{
    public class ServiceController
    {
        public static object GetClubGoalType()
        {
            return default;
        }

        public static TimeSpan GetTimeLeftForDailyGoals()
        {
            return default;
        }

        public static bool HasDailyLoginReward()
        {
            return default;
        }

        public static void RequestClubData()
        {
        }

        public static object RequestDailyLoginData(object value0)
        {
            return default;
        }

        public static object RequestIsMultipleUnclaimedGoalsData(object value0)
        {
            return default;
        }

        public static void RequestLandData(object value0)
        {
        }
    }
}
