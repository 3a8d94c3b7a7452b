namespace DBGame
{
    /// <summary>A chest placed in a level: its rarity, the orbs and the number of items it drops, and its effects.</summary>
    public class BattleChest
    {
        /// <summary>The row's index in m_battleChests; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public Rarity m_rarity;
        public OrbSpawn.ID m_orbContents;
        public uint m_minItemsToSpawn;
        public uint m_maxItemsToSpawn;
        public VFX.ID m_openningFx;
        public VFX.ID m_openedFx;
    }
}
