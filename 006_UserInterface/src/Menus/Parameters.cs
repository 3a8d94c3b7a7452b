/*
 * Holds static match parameters that screens share. CareerData is created when the class's statics
 * initialize, together with its CareerFane part, so Parameters.CareerData.CareerFane.HomeOrAway is
 * reachable without setup. Drying_FTUE, Rain_FTUE and Wind_FTUE are plain integers that start at
 * 0.
 */
namespace UserInterface.Menus
{
    public class Parameters
    {
        public static Parameters.CareerDataType CareerData { get; set; } = new CareerDataType();

        public static int Drying_FTUE { get; set; }

        public static int Rain_FTUE { get; set; }

        public static int Wind_FTUE { get; set; }

        public class CareerDataType
        {
            public Parameters.CareerDataType.CareerFaneData CareerFane { get; set; } = new CareerFaneData();

            public bool PerformNoContinue { get; set; }

            public object SetupData { get; set; }

            public class CareerFaneData
            {
                public Game.HomeOrAway HomeOrAway { get; set; }
            }
        }
    }
}
