namespace DBGame
{
    /// <summary>A row of the database table m_abilities.</summary>
    public class Ability
    {
        /// <summary>The row's index in m_abilities; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public AbilityAimType m_aimType;
        public AbilityAimDefault m_defaultAimMode;
        public float m_defaultAimRange;
        public float m_minRange;
        public float m_range;
        public float m_chargingTime;
        public float m_cooldownTime;
        public bool m_doBlockFire;
        public bool m_doForceFire;
        public float m_interruptLevel;
        public float m_horizontalOffset;
        public float m_verticalOffset;
        public FirePattern.ID m_firePattern;
        public Beam.ID m_beam;
        public AbilityVisual.ID m_visuals;
    }
}
