namespace DBGame
{
    /// <summary>A row of the database table m_projectiles.</summary>
    public class Projectile
    {
        /// <summary>The row's index in m_projectiles; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public float m_damage;
        public float m_interruptLevel;
        public float m_moveSpeed;
        public float m_lifetime;
        public float m_colliderRadius;
        public bool m_homing;
        public float m_homingRate;
        public bool m_arced;
        public ArcTrajectoryConfig.ID m_arcTrajectory;
        public Aoe.ID m_primaryAoe;
        public Aoe.ID m_secondaryAoe;
        public ProjectileDisplacementTypes m_displacementType;
        public VFX.ID m_allyVisuals;
        public VFX.ID m_enemyVisuals;
        public VFX.ID m_allyHitFX;
        public VFX.ID m_enemyHitFX;
        public VFX.ID m_allyMuzzleFlashVFX;
        public VFX.ID m_enemyMuzzleFlashVFX;
        public VFX.ID m_timeOutFX;
        public ProjectileSound.ID m_sfx;
    }
}
