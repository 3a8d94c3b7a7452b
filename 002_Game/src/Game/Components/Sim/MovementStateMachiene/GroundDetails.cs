/*
 * Describes the surface a character stands on: its height, normal, friction and an optional parent
 * object. A zero normal is what marks the air case, which has no surface.
 */
using DBGame;
using Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots;
using Ixtarex.Engine;
using Ixtarex.Logs;

namespace Game.Components.Sim.MovementStateMachiene
{
    /// <summary>A struct that contains ground details.</summary>
    public struct GroundDetails
    {
        public float m_height;
        public Vector3 m_normal;
        public float m_friction;
        public GameObject m_GroundParent;

        #region Public Methods
        /// <summary>
        /// Unlike SetToAir, keeps the given height; the default is float.MaxValue.
        /// </summary>
        public static GroundDetails AirState(float height = float.MaxValue)
        {
            return new GroundDetails
            {
                m_height = height,
                m_normal = Vector3.Zero,
                m_friction = 0.0f,
                m_GroundParent = null
            };
        }
        /// <summary>
        /// Flat ground at the given height, with an up normal and full friction.
        /// </summary>
        public GroundDetails(float groundData)
        {
            m_height = groundData;
            m_normal = Vector3.Up;
            m_friction = 1.0f;
            m_GroundParent = null;
        }

        public void SetToAir()
        {
            m_height = float.MaxValue;
            m_normal = Vector3.Zero;
            m_friction = 0;
            m_GroundParent = null;
        }

        /// <summary>
        /// Depends only on the normal, so a zero normal counts as air whatever the height.
        /// </summary>
        public bool IsAir()
        {
            return m_normal.IsZero;
        }
        #endregion
    }    
}
