namespace UserInterface.HUD
{
    public class Defines
    {
        public static object SCOREBOARD_POS { get; set; }

        public static Defines.StageOffsetType StageOffset { get; set; }

        public static Defines.StageResolutionType StageResolution { get; set; }

        public class StageOffsetType
        {
            public int x { get; set; }

            public int y { get; set; }
        }

        public class StageResolutionType
        {
            public float x { get; set; }

            public int y { get; set; }
        }
    }
}
