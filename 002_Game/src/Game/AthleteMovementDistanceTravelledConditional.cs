/*
 * Holds the settings for a distance check on an athlete: which role, how far, which comparison,
 * and which reference point to measure from.
 */
namespace Game
{
    [System.Serializable]
    public class AthleteMovementDistanceTravelledConditional : MomentConditionalCheck
    {
        /// <summary>
        /// Picks the point that distance is measured from: where the moment started, where the
        /// round began, or the last movement motion point.
        /// </summary>
        public enum SinceType
        {
            MomentStart,
            RoundStartPosition,
            LastMovementMotionPoint
        }

        public enum ComparisonType
        {
            LessThan,
            GreaterThan
        }

        private RoleMask m_athleteRole;
        /// <summary>
        /// The comparison starts as LessThan and the distance as 0, so a check left unset compares
        /// against zero.
        /// </summary>
        private ComparisonType m_comparison = ComparisonType.LessThan;
        private float m_distance = default;
        private SinceType m_since;

        public RoleMask AthleteRole
        {
            set
            {
                m_athleteRole = value;
            }
        }

        public ComparisonType TraveledIs
        {
            set
            {
                m_comparison = value;
            }
        }

        public float Distance
        {
            set
            {
                m_distance = value;
            }
        }

        public SinceType Since
        {
            set
            {
                m_since = value;
            }
        }
    }
}
