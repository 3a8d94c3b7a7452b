namespace UserInterface.Core.Animation.Transitions
{
    /// <summary>
    /// The setup of the next friendly match the match options sections (006 Menus/MatchOptions StadiumInfo) read and
    /// save: its pitch, location and sides, kept in the player's career data of the one context.
    /// </summary>
    public class DataManager
    {
        public enum PlayType
        {
            PTFriendlyBBR
        }

        public enum CareerType
        {
            FriendlyCareer
        }

        public class SetupData
        {
            public int status;
            public int locationCode;
            public global::Game.HomeOrAway homeOrAway;
            public global::Game.HomeOrAway opponentHomeOrAway;
            public PlayType playType;
            public CareerType careerType;

            public void setLocationCode(int code)
            {
                locationCode = code;
            }
        }

        public class UserCareerData
        {
            public SetupData SetupData = new SetupData();
        }

        public class Context
        {
            private static readonly Context instance = new Context();

            private readonly UserCareerData careerData = new UserCareerData();

            public static Context getInstance()
            {
                return instance;
            }

            public UserCareerData GetUserCareerData()
            {
                return careerData;
            }

            /// <summary>Saves the setup of the next match: its pitch, location, the player's side and the other side, how it is played.</summary>
            public void SaveSetupData(DB.PitchType pitch, int value1, int value2, int locationCode, global::Game.HomeOrAway homeOrAway,
                global::Game.HomeOrAway opponentHomeOrAway, bool value6, bool value7, PlayType playType, CareerType careerType, bool value10)
            {
                SetupData setup = careerData.SetupData;
                setup.status = (int)pitch;
                setup.locationCode = locationCode;
                setup.homeOrAway = homeOrAway;
                setup.opponentHomeOrAway = opponentHomeOrAway;
                setup.playType = playType;
                setup.careerType = careerType;
            }
        }
    }
}
