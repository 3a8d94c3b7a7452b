namespace DBGame
{
    /// <summary>What falling off the level does: instant death, or damage and a bounce back to the last place stood on.</summary>
    public class DeathOnFallParam
    {
        /// <summary>The row's index in m_deathOnFallParams; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public float m_height;
        public bool m_instantDeath;
        public bool m_bounce;
        public float m_damage;
        public float m_interruptLevel;
        public float m_landingOffsetScale;
    }
}
