/*
 * Holds HUD layout settings: the scene marker name for the scoreboard, plus stage offset and
 * resolution records in static properties that any code can set and read.
 */
namespace UserInterface.HUD
{
    public class Defines
    {
        /// <summary>The name of the scene object that marks the scoreboard's place.</summary>
        public const string SCOREBOARD_POS = "scoreboardPos";

        /// <summary>
        /// Null until assigned, as neither record has an initializer.
        /// </summary>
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
