namespace DBGame
{
    /// <summary>A row of the database table m_orbAgilityLevels.</summary>
    public class OrbAgilityLevel
    {
        /// <summary>The row's index in m_orbAgilityLevels; the named values are rows that the code refers to.</summary>
        public enum ID
        {
            AgilityOrbLevel0,
        }

        public uint m_level;
        public uint m_minTotalXP;
    }
}
