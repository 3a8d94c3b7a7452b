/*
 * Pairs an untyped cLocText holder of tutorial title keys with GetLocalizedText, which takes one
 * such key and always returns null as written. cLocText and each of its keys start null.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchDescriptions
    {
        public string GetLocalizedText(object tutorial_Pitches_Title)
        {
            return default;
        }


        public PitchDescriptions.CLocTextData cLocText { get; set; }

        public class CLocTextData
        {
            public object Tutorial_Pitches_Title { get; set; }

            public object Tutorial_PitchingPitchDescription_BreakingTitle { get; set; }

            public object Tutorial_PitchingPitchDescription_FastballTitle { get; set; }

            public object Tutorial_PitchingPitchDescription_OffspeedTitle { get; set; }
        }
    }
}
