/*
 * Gathers the shared settings for checks that test an angle, and adds one that measures a ball
 * angle from a chosen reference point. The base class keeps a target angle, a tolerance, and debug
 * drawing options.
 */
namespace Game
{
    using Ixtarex.Engine;
    using Ixtarex.Util;

    public abstract class AngleConditionalBase : MomentConditionalCheck
    {
        private float m_angle;
        private float m_angleRange;

        /// <summary>
        /// The Range attribute bounds editing to a full signed half turn, -180 to 180 degrees.
        /// </summary>
        [Range(-180, 180)]
        public float Angle
        {
            set
            {
                m_angle = value;
            }
        }

        /// <summary>
        /// The tolerance is limited to 0 through 180 degrees; at 180 any direction lies within
        /// range.
        /// </summary>
        [Range(0, 180)]
        public float AngleRange
        {
            set
            {
                m_angleRange = value;
            }
        }

        public Color DebugDrawColor
        {
            set => m_debugDrawColor = value;
        }

        public float DebugDrawTime
        {
            set => m_debugDrawTime = value;
        }

        /// <summary>
        /// Debug drawing defaults to white for half a second unless it is overridden through the
        /// setters above.
        /// </summary>
        private Color m_debugDrawColor = Color.White;
        private float m_debugDrawTime = .5f;
    }

    [System.Serializable]
    public class BallAngleConditional : AngleConditionalBase
    {
        public enum RelativePosition
        {
            DiamondCenter,
            HomePlate,
            IncomingRunner
        }

        /// <summary>
        /// The angle is measured relative to the diamond center unless RelativeTo picks home plate
        /// or the incoming runner.
        /// </summary>
        private RelativePosition m_position = RelativePosition.DiamondCenter;

        public RelativePosition RelativeTo
        {
            set
            {
                m_position = value;
            }
        }
    }
}
