namespace DBGame
{
    /// <summary>The single settings row m_globalPlayerDeathConfigs of the database.</summary>
    public class GlobalPlayerDeathConfig
    {
        public VFX.ID m_deathVFX;
        public float m_hideCharacterMeshTime;
    }
}
