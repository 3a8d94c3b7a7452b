namespace DBGame
{
    /// <summary>The single settings row m_globalJumpConfigs of the database.</summary>
    public class GlobalJumpConfig
    {
        public uint m_jumpTicksPerCharge;
        public float m_jumpTickRechargeRate;
    }
}
