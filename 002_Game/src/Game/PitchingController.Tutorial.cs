/*
 * Adds to PitchingController a static holder of LocId keys, all in the PitchingTutorialTitles
 * table, each key equal to its field name.
 */
using Ixtarex.Engine;

namespace Game
{
    public abstract partial class PitchingController
    {
        /// <summary>The titles of the pitching help pages (006 Menus/Shared/Tutorial PitchingTutorial).</summary>
        public static class PitchingTutorialTitles
        {
            /// <summary>
            /// Static readonly fields are created once, when the holder class initializes, and
            /// can't be reassigned, so every caller shares the same instances.
            /// </summary>
            public static readonly LocId pitchingBackgroundTitle = new LocId("PitchingTutorialTitles", "pitchingBackgroundTitle");
            public static readonly LocId pitchController = new LocId("PitchingTutorialTitles", "pitchController");
            public static readonly LocId throwController = new LocId("PitchingTutorialTitles", "throwController");
            public static readonly LocId fielderController = new LocId("PitchingTutorialTitles", "fielderController");
            public static readonly LocId pitches = new LocId("PitchingTutorialTitles", "pitches");
        }
    }
}
