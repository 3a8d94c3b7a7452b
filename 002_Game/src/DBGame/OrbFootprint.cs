namespace DBGame
{
    /// <summary>A row of the database table m_orbFootprints.</summary>
    public class OrbFootprint
    {
        /// <summary>The row's index in m_orbFootprints; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public uint m_minCombinedLevel;
        public VFX.ID m_footprintTemplate;
        public float m_footprintPersist;
        public float m_footprintMinTime;
        public float m_footprintMinDistance;
    }
}
