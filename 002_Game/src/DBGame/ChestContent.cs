namespace DBGame
{
    /// <summary>An item that a chest can drop, with its weight.</summary>
    public class ChestContent
    {
        /// <summary>The row's index in m_chestContents; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public BattleChest.ID m_chest;
        public Item.ID m_item;
        public uint m_probability;
    }
}
