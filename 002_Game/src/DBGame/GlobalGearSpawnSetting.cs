namespace DBGame
{
    /// <summary>The single settings row m_globalGearSpawnSettings of the database.</summary>
    public class GlobalGearSpawnSetting
    {
        public float m_gearModelOffset;
        public float m_pickupBaseFXOffset;
        public string m_commonFX;
        public string m_rareFX;
        public string m_epicFX;
    }
}
