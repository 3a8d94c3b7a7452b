namespace DBGame
{
    /// <summary>A row of the database table m_weaponVisuals.</summary>
    public class WeaponVisual
    {
        /// <summary>The row's index in m_weaponVisuals; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public VFX.ID m_collectibleTemplate;
        public VFX.ID m_equippedTemplate;
        public string m_dominantHandAttachBone;
        public string m_offHandAttachBone;
        public string m_muzzleBoneName;
    }
}
