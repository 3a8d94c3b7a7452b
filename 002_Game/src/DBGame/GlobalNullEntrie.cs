namespace DBGame
{
    /// <summary>The rows that stand for "none" in each table that other rows refer to.</summary>
    public class GlobalNullEntrie
    {
        public VFX.ID m_vFXNull;
        public Item.ID m_itemNull;
        public Weapon.ID m_weaponNull;
        public EquipmentItem.ID m_equipmentNull;
        public Consumable.ID m_consumableNull;
        public ConsumableDetail.ID m_consumableDetailsNull;
        public Ability.ID m_abilityNull;
        public Aoe.ID m_aoeNull;
        public ArcTrajectoryConfig.ID m_arcNull;
        public Beam.ID m_beamNull;
        public FirePattern.ID m_firePatternNull;
        public Projectile.ID m_projectileNull;
        public ProjectileSound.ID m_projectileSoundNull;
    }
}
