namespace DBGame
{
    /// <summary>An item: a weapon, equipment or consumable family; the level rows of each refer to it by m_name.</summary>
    public class Item
    {
        /// <summary>The row's index in m_items; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public ItemType m_type;
    }
}
