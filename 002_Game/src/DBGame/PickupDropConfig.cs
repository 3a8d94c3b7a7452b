namespace DBGame
{
    /// <summary>How far from the dropper dropped pickups land.</summary>
    public class PickupDropConfig
    {
        /// <summary>The row's index in m_pickupDropConfigs; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public float m_radius;
    }
}
