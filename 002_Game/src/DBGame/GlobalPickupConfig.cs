namespace DBGame
{
    /// <summary>The single settings row m_globalPickupConfigs of the database.</summary>
    public class GlobalPickupConfig
    {
        public float m_gearRadius;
        public float m_orbRadius;
        public float m_maxInteractionDistance;
        public float m_time;
        public float m_timeWhenEmpty;
    }
}
