/*
 * Extends moment configs with a priority, a trigger distance, and whether the moment stops runner
 * movement.
 */
using Ixtarex.Engine;

namespace Game
{
    [Component("Moment/TimeDrivenMoment")]
    public abstract class MomentConfigTimeDriven : MomentConfig
    {
        /// <summary>
        /// A priority value used to rank time-driven moments.
        /// </summary>
        private int m_priority;
        private float m_distanceTrigger;
        private bool m_terminatesRunnerMovement;

        public int Priority
        {
            set
            {
                m_priority = value;
            }
        }

        public float DistanceTrigger
        {
            set
            {
                m_distanceTrigger = value;
            }

        }

        public bool TerminatesRunnerMovement
        {
            set
            {
                m_terminatesRunnerMovement = value;
            }
        }
    }
}
