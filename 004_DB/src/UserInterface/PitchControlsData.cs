/*
 * Holds what the pitch controls need: the athlete's current and maximum stamina, bar multipliers,
 * the default pitch, and how long the pitch bar runs. Each pitch in the list adds its speed range,
 * color, category, default coordinate, good and perfect bar ranges, a random weight and a stamina
 * cost.
 */
using System.Collections.Generic;
using DB;
using Game;

namespace UserInterface
{
    public partial struct PitchControlsData
    {
        public float               athleteCurrentStamina;
        public float               athleteMaxStamina;
        public float               goodQteBarMultiplier;
        public float               perfectQteBarMultiplier;
        /// <summary>
        /// This is an index into pitches, so it must stay below the list's count. The list itself
        /// is null in a default instance.
        /// </summary>
        public int                 defaultPitchIndex;
        public List<PitchData>     pitches;
        public float               timeToRunPitchBar;
    }

    public partial struct PitchData
    {
        public Pitche              pitch;
        public string      	       pitchId;
        public string      	       pitchScreenName;
        public string              iconFrame;
        public int                 pitchMinSpeed;
        public int                 pitchMaxSpeed;
        public uint                pitchColor;
        public PitchCategories     category;
        public Coord               defaultCoord;
        /// <summary>
        /// The good and perfect ranges are each given as a start and end pair.
        /// </summary>
        public float               goodBarStart;
        public float               goodBarEnd;
        public float               perfectBarStart;
        public float               perfectBarEnd;
        /// <summary>
        /// This weight is unsigned, so it can never be negative.
        /// </summary>
        public uint                randomWeight;
        public int                 staminaCost;
    }
}
