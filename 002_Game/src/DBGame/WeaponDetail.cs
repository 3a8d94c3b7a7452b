namespace DBGame
{
    /// <summary>A row of the database table m_weaponDetails.</summary>
    public class WeaponDetail
    {
        /// <summary>The row's index in m_weaponDetails; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Item.ID m_name;
        public bool m_akimbo;
        public Vector.ID m_fireOffset;
        public PickupDetail.ID m_pickup;
        public Rarity m_rarity;
        public string m_title;
        public uint m_weaponWeight;
        public string m_icon;
        public int m_damageRating;
        public int m_rangeRating;
        public int m_fireRateRating;
        public float m_cameraZoom;
        public bool m_canSpawn;
    }
}
