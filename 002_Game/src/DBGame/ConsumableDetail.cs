namespace DBGame
{
    /// <summary>A row of the database table m_consumableDetails.</summary>
    public class ConsumableDetail
    {
        /// <summary>The row's index in m_consumableDetails; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Item.ID m_name;
        public bool m_canSpawn;
        public PickupDetail.ID m_pickupDetails;
        public Rarity m_rarity;
        public string m_title;
        public VFX.ID m_visual;
    }
}
