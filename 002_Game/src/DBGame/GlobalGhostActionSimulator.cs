namespace DBGame
{
    /// <summary>The single settings row m_globalGhostActionSimulator of the database.</summary>
    public class GlobalGhostActionSimulator
    {
        public float m_startTime;
        public float m_minDropTime;
        public float m_maxDropTime;
        public float m_minDropDistance;
        public float m_maxDropDistance;
    }
}
