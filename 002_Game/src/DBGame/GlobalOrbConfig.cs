namespace DBGame
{
    /// <summary>The single settings row m_globalOrbConfigs of the database.</summary>
    public class GlobalOrbConfig
    {
        public VFX.ID m_healthLevelUpVfx;
        public VFX.ID m_damageLevelUpVfx;
        public VFX.ID m_agilityLevelUpVfx;
    }
}
