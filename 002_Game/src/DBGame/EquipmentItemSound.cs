namespace DBGame
{
    /// <summary>A row of the database table m_equipmentItemSounds.</summary>
    public class EquipmentItemSound
    {
        /// <summary>The row's index in m_equipmentItemSounds; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Item.ID m_name;
        public string m_1PSkill;
        public string m_3PSkill;
        public string m_pickup;
    }
}
