using System;

namespace UserInterface.Menus.Main
{
    public class ClubInfo
    {
        public static ClubInfo GetInstance()
        {
            return default;
        }

        public static bool IsInitialized()
        {
            return default;
        }

        public object CurrentSelectedTeam { get; set; }

        public ClubInfo.LastLoggedInDateData LastLoggedInDate { get; set; }

        public object MyTeam { get; set; }

        public bool isNewUser { get; set; }

        public object tempTrainingPointsCount { get; set; }

        public class LastLoggedInDateData
        {
            public DateTime AddDays(int value0)
            {
                return default;
            }
        }
    }
}
