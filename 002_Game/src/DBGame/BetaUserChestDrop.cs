namespace DBGame
{
    /// <summary>An item that a player's own chest can drop, for bots or not and on the first day or not.</summary>
    public class BetaUserChestDrop
    {
        /// <summary>The row's index in m_betaUserChestDrops; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public bool m_isBot;
        public bool m_isFirstDay;
        public Item.ID m_item;
    }
}
