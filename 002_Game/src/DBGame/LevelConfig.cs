namespace DBGame
{
    /// <summary>The level's settings for bots.</summary>
    public class LevelConfig
    {
        /// <summary>The row's index in m_levelConfigs; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public LevelConfigTypes m_name;
        public float m_maxBandedDist;
        public float m_maxEdgeFearDist;
        public float m_jetBootsMaxYCoord;
        public float m_characterRadiusPathfinding;
        public float m_characterHeightPathfinding;
    }
}
