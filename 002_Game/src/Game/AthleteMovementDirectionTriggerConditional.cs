/*
 * Holds the settings for a direction check on one athlete: which role, plus the angle fields it
 * inherits.
 */
namespace Game
{
    [System.Serializable]
    public class AthleteMovementDirectionTriggerConditional : AngleConditionalBase
    {
        /// <summary>
        /// Picks the athlete role whose movement the inherited angle settings apply to.
        /// </summary>
        private RoleMask m_athleteRole;

        public RoleMask AthleteRole
        {
            set
            {
                m_athleteRole = value;
            }
        }
    }
}
