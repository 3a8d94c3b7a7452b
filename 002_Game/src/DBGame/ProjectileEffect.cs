namespace DBGame
{
    /// <summary>A row of the database table m_projectileEffects.</summary>
    public class ProjectileEffect
    {
        /// <summary>The row's index in m_projectileEffects; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Projectile.ID m_projectile;
        public EffectTriggerEvents m_effectTriggerEvent;
        public Effect.ID m_effect;
    }
}
