namespace DBGame
{
    /// <summary>The single settings row m_globalItemReferences of the database.</summary>
    public class GlobalItemReference
    {
        public Item.ID m_shield;
        public Item.ID m_stealthCloak;
        public Item.ID m_teleporter;
    }
}
