namespace UserInterface.HUD
{
    public class Defines
    {
        public static object SCOREBOARD_POS { get; set; }

        public static object StageOffset { get; set; }

        public static object StageResolution { get; set; }
    }
}
