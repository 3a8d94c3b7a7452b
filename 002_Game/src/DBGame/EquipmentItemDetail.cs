namespace DBGame
{
    /// <summary>A row of the database table m_equipmentItemDetails.</summary>
    public class EquipmentItemDetail
    {
        /// <summary>The row's index in m_equipmentItemDetails; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Item.ID m_name;
        public PickupDetail.ID m_pickupDetails;
        public Rarity m_rarity;
        public string m_title;
        public VFX.ID m_visual;
    }
}
