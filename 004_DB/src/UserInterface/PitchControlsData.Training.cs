using System.Collections.Generic;
using System.Linq;

namespace UserInterface
{
    public partial struct PitchControlsData
    {
        /// <summary>Which pitches a pitch list holds.</summary>
        public enum PitchDataListType
        {
            AvailablePitches
        }

        /// <summary>The pitches that have a movement (their icon).</summary>
        public IEnumerable<PitchData> WithMovement => (pitches ?? new List<PitchData>()).Where(p => p.movementId > 0);
    }

    public partial struct PitchData
    {
        /// <summary>Whether the pitcher has the pitch.</summary>
        public bool unlocked;

        /// <summary>The pitch's movement (its icon's number; 0: none).</summary>
        public int movementId;
    }
}
