using System.Collections.Generic;

namespace DB
{
    /// <summary>The game play's pitches and how many points they share out.</summary>
    public class PitchData
    {
        public List<Pitche> pitches;
        public int numPointsToDistribute;
    }
}
