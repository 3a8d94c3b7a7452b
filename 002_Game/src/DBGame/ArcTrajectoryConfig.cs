namespace DBGame
{
    /// <summary>A row of the database table m_arcTrajectoryConfigs.</summary>
    public class ArcTrajectoryConfig
    {
        /// <summary>The row's index in m_arcTrajectoryConfigs; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public float m_gravity;
        public float m_maxLife;
    }
}
