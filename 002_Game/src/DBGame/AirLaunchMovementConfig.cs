namespace DBGame
{
    /// <summary>A row of the database table m_airLaunchMovementConfigs.</summary>
    public class AirLaunchMovementConfig
    {
        /// <summary>The row's index in m_airLaunchMovementConfigs; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public float m_airTime;
        public float m_launchForce;
        public float m_directionalBoost;
        public float m_flightHeight;
        public bool m_flightHeightIsAbsolute;
        public float m_heightAdjustForce;
        public float m_heightAdjustMaxSpeed;
    }
}
