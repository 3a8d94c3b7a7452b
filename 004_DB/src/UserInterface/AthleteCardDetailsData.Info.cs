using System.Collections.Generic;
using DB;

namespace UserInterface
{
    // The names the athlete info panel (006 Menus/Customization/AthleteInfo) reads a card under.
    public partial struct AthleteCardDetailsData
    {
        /// <summary>The athlete's name: the first word of the localized name, and the rest.</summary>
        public AthleteName player { get { return new AthleteName(athleteName?.GetLocalizedString()); } }

        /// <summary>The athlete's attributes (none while athleteStars is unset).</summary>
        public List<AthleteAttributeData> stats { get { return athleteStars ?? new List<AthleteAttributeData>(); } }

        /// <summary>The card's tier.</summary>
        public CardTier lockProgression { get { return new CardTier { Tier = tierId }; } }

        public struct AthleteName
        {
            public string FirstName;
            public string LastName;

            public AthleteName(string name)
            {
                name = name ?? string.Empty;
                int space = name.IndexOf(' ');
                FirstName = space < 0 ? name : name.Substring(0, space);
                LastName = space < 0 ? string.Empty : name.Substring(space + 1);
            }
        }

        public struct CardTier
        {
            public Tier.ID Tier;
        }
    }
}
