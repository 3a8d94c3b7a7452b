namespace DBGame
{
    /// <summary>A row of the database table m_pickupDropConfigs.</summary>
    public class PickupDropConfig
    {
        /// <summary>The row's index in m_pickupDropConfigs; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }
    }
}
