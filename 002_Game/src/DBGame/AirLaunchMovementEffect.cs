namespace DBGame
{
    /// <summary>A row of the database table m_airLaunchMovementEffects.</summary>
    public class AirLaunchMovementEffect
    {
        /// <summary>The row's index in m_airLaunchMovementEffects; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Ability.ID m_ability;
        public AirLaunchMovementConfig.ID m_airLaunchMovementConfig;
    }
}
