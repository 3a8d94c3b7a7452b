namespace DBGame
{
    /// <summary>A row of the database table m_orbSpawns.</summary>
    public class OrbSpawn
    {
        /// <summary>The row's index in m_orbSpawns; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public uint m_minHealthXP;
        public uint m_maxHealthXP;
        public uint m_minDamageXP;
        public uint m_maxDamageXP;
        public uint m_minAgilityXP;
        public uint m_maxAgilityXP;
    }
}
