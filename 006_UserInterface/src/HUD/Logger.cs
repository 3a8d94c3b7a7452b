/*
 * Static logging entry points: Log takes a message and SetFlag a level value such as Flags.LEVELS;
 * width and height are shared floats.
 */
namespace UserInterface.HUD
{
    public class Logger
    {
        public static void Log(string value0)
        {
        }

        public static void SetFlag(object lEVELS)
        {
        }

        public static Logger.FlagsType Flags { get; set; }

        public static float height { get; set; }

        public static float width { get; set; }

        public class FlagsType
        {
            public object LEVELS { get; set; }
        }
    }
}
