using System;

namespace UserInterface.Menus.Main
{
    public class ClubInfo
    {
        private static readonly ClubInfo instance = new ClubInfo();

        /// <summary>The player's club information (one for the app).</summary>
        public static ClubInfo GetInstance()
        {
            return instance;
        }

        public static bool IsInitialized()
        {
            return default;
        }

        public ClubInfo.Team CurrentSelectedTeam { get; set; }

        public ClubInfo.LastLoggedInDateData LastLoggedInDate { get; set; }

        /// <summary>The player's teams; the first is the one the menus open on.</summary>
        public System.Collections.Generic.List<ClubInfo.Team> MyTeam { get; } = new System.Collections.Generic.List<ClubInfo.Team>();

        /// <summary>Settles the coin transaction made on this device once the server answered (no local coin
        /// ledger here: nothing to settle).</summary>
        public void FinalizeLocalCoinTransaction(bool success)
        {
        }

        public class Team
        {
            public DB.Club.ID Id;
        }

        public bool isNewUser { get; set; }

        public int tempTrainingPointsCount { get; set; }

        public class LastLoggedInDateData
        {
            public DateTime AddDays(int value0)
            {
                return default;
            }
        }
    }
}
