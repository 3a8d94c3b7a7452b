namespace DBGame
{
    /// <summary>An equipment item (shield, cloak, teleporter, ...) at one meta level.</summary>
    public class EquipmentItem
    {
        /// <summary>The row's index in m_equipmentItems; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Item.ID m_name;
        public uint m_metaLevel;
        public Ability.ID m_ability;
        public bool m_canSpawn;
        public GearItemStatTypes m_statKey0;
        public float m_statValue0;
        public GearItemStatTypes m_statKey1;
        public float m_statValue1;
        public GearItemStatTypes m_statKey2;
        public float m_statValue2;
        public GearItemStatTypes m_statKey3;
        public float m_statValue3;
        public GearItemStatTypes m_statKey4;
        public float m_statValue4;
    }
}
