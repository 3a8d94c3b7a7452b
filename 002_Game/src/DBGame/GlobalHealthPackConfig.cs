namespace DBGame
{
    /// <summary>The single settings row m_globalHealthPackConfigs of the database.</summary>
    public class GlobalHealthPackConfig
    {
        public float m_healthRemainingTrigger;
    }
}
