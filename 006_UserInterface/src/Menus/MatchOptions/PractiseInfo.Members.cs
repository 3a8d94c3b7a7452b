/*
 * Lets the practise-match screen turn a string into one of its difficulty, innings or location
 * buttons, and holds the screen's integer _width and a separate InningsSelectButton in following.
 */
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.MatchOptions
{
    partial class PractiseInfo
    {
        public MatchOptionsButton GetDifficultyFromString(string value0)
        {
            return default;
        }

        public InningsSelectButton GetInningsFromString(string value0)
        {
            return default;
        }

        public LocationButton GetLocationFromString(string value0)
        {
            return default;
        }

        public int _width { get; set; }

        public InningsSelectButton following { get; set; }
    }
}
