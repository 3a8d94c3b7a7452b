using DB;
using Game;

namespace UserInterface
{
    /// <summary>
    /// The null the substitute screens (006 Menus/Substitute) pass and compare athlete slots with: those screens treat
    /// the list entries and the card details as references, where here they are values. A slot "== null" is one that
    /// names no athlete (Athlete.ID.AthleteNone), and null converts to such an empty entry. No instance is made.
    /// </summary>
    public sealed class NoAthlete
    {
        private NoAthlete()
        {
        }
    }

    public partial struct AthleteListElementData
    {
        public static implicit operator AthleteListElementData(NoAthlete none) { return default(AthleteListElementData); }
        public static bool operator ==(AthleteListElementData data, NoAthlete none) { return data.athleteId == Athlete.ID.AthleteNone; }
        public static bool operator !=(AthleteListElementData data, NoAthlete none) { return !(data == none); }
        public override bool Equals(object obj) { return base.Equals(obj); }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    // The names the substitute screens read a pitcher's card under.
    public partial struct AthleteCardDetailsData
    {
        public static implicit operator AthleteCardDetailsData(NoAthlete none) { return default(AthleteCardDetailsData); }
        public static bool operator ==(AthleteCardDetailsData data, NoAthlete none) { return data.athleteId == Athlete.ID.AthleteNone; }
        public static bool operator !=(AthleteCardDetailsData data, NoAthlete none) { return !(data == none); }
        public override bool Equals(object obj) { return base.Equals(obj); }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>The card of a list entry: its athlete, position, tier and stars.</summary>
        public AthleteCardDetailsData(AthleteListElementData entry) : this()
        {
            athleteId = entry.athleteId;
            fieldPosition = entry.fieldPosition;
            tierFrame = entry.tierFrame;
            averageStars = entry.averageStars;
            maxStars = entry.maxStars;
        }

        /// <summary>Whether the pitcher now on the mound may go on pitching.</summary>
        public bool isCurrentPitcherAvailable;

        /// <summary>The average the athlete is expected to show this round.</summary>
        public float expectedAverage;

        /// <summary>The pitcher's pitches and his stamina.</summary>
        public PitchControlsData pitches;

        public float average { get { return averageStars; } }

        public Handedness handedness { get { return isRightHanded ? Handedness.Right : Handedness.Left; } }
    }

    // The fatigue the substitute screens show: the stamina spent, out of the most there is.
    public partial struct PitchControlsData
    {
        public float fatigue { get { return athleteMaxStamina - athleteCurrentStamina; } }
        public float maxFatigue { get { return athleteMaxStamina; } }
    }
}
