/*
 * Configures a moment triggered when a runner is forced to move base. Its settings are a target
 * kind (walk, ground-rule double or home run), a starting plate and a score-difference range.
 */
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Game
{
    [Component("Moment/Time/MovementMomentConfig")]
    [KeepInHeadlessMode(false)]
    public class MovementMomentConfig : MomentConfigEventDriven, IFastAccess
    {
        public enum MomentTarget
        {
            /// <summary>
            /// Explicit values keep each member's number fixed even if members are reordered.
            /// </summary>
            Walk = 0,
            GroundRuleDouble = 1,
            HomeRun = 2,
        }

        /// <summary>
        /// Written through the EventType property.
        /// </summary>
        MomentTarget m_eventTarget;
        public MomentTarget EventType { set { m_eventTarget = value; } }

        PlateId m_startingPlate;
        public PlateId StartingPlate { set { m_startingPlate = value; } }

        /// <summary>
        /// Both score-difference bounds default to zero until set.
        /// </summary>
        int m_minScoreDifference;
        public int MinScoreDifference { set { m_minScoreDifference = value; } }

        int m_maxScoreDifference;
        public int MaxScoreDifference { set { m_maxScoreDifference = value; } }

        public override string TriggerOnGameEvent { get { return GameEventIds.Runner_ForcedToMoveBase; } }
	}
}
