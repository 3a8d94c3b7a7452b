namespace DBGame
{
    /// <summary>A row of the database table m_pickupDetails.</summary>
    public class PickupDetail
    {
        /// <summary>The row's index in m_pickupDetails; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public float m_pickupScale;
    }
}
