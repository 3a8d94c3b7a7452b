namespace DBGame
{
    /// <summary>A row of the database table m_orbs.</summary>
    public class Orb
    {
        /// <summary>The row's index in m_orbs; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public uint m_healthXP;
        public uint m_damageXP;
        public uint m_agilityXP;
        public string m_collectableTemplate;
        public string m_residueTemplate;
        public VFX.ID m_pickupFXTemplate;
        public bool m_droppable;
    }
}
