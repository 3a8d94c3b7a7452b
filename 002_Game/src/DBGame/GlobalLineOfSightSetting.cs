namespace DBGame
{
    /// <summary>The single settings row m_globalLineOfSightSettings of the database.</summary>
    public class GlobalLineOfSightSetting
    {
        public float m_maxDistance;
        public float m_vFXCullDistance;
        public bool m_players;
        public bool m_pickups;
        public bool m_orbs;
        public bool m_footsteps;
    }
}
