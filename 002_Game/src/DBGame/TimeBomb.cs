namespace DBGame
{
    /// <summary>A row of the database table m_timeBombs.</summary>
    public class TimeBomb
    {
        /// <summary>The row's index in m_timeBombs; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public float m_fuseTime;
        public float m_destroyDelay;
        public float m_damageRadius;
        public float m_minDamage;
        public float m_maxDamage;
        public float m_interruptLevel;
        public VFX.ID m_vFX;
    }
}
