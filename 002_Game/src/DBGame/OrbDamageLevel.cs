namespace DBGame
{
    /// <summary>A row of the database table m_orbDamageLevels.</summary>
    public class OrbDamageLevel
    {
        /// <summary>The row's index in m_orbDamageLevels; the named values are rows that the code refers to.</summary>
        public enum ID
        {
            DamageOrbLevel0,
        }

        public uint m_level;
        public uint m_minTotalXP;
    }
}
