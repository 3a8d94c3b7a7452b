namespace DBGame
{
    /// <summary>A row of the database table m_orbHealthLevels.</summary>
    public class OrbHealthLevel
    {
        /// <summary>The row's index in m_orbHealthLevels; the named values are rows that the code refers to.</summary>
        public enum ID
        {
            HealthOrbLevel0,
        }

        public uint m_level;
        public uint m_minTotalXP;
    }
}
