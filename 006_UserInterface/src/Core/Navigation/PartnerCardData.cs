/*
 * Holds the settings of one partner card: untyped label texts, an id and a texture name, plus bool
 * flags for the parts to show and for the play button. Every flag starts false and every untyped
 * member null, so playBtnIsEnabled and each show flag stay false until set.
 */
namespace UserInterface.Core.Navigation
{
    public class PartnerCardData
    {
        public object archetypeTextureName { get; set; }

        public bool dispayPartnerIcon { get; set; }

        public bool dispayWildcardsIcon { get; set; }

        public bool displayWildcards { get; set; }

        public object durationLabelText { get; set; }

        public object heightLabelText { get; set; }

        public object id { get; set; }

        public object namelabelText { get; set; }

        public bool playBtnIsEnabled { get; set; }

        public object raritylabelText { get; set; }

        public bool showDuration { get; set; }

        public bool showHeight { get; set; }

        public bool showStars { get; set; }

        public object starsLabelText { get; set; }
    }
}
