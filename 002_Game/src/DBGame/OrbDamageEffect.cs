namespace DBGame
{
    /// <summary>A row of the database table m_orbDamageEffects.</summary>
    public class OrbDamageEffect
    {
        /// <summary>The row's index in m_orbDamageEffects; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public OrbDamageLevel.ID m_orbDamageLevel;
        public EffectTriggerEvents m_effectTriggerEvent;
        public Effect.ID m_effect;
    }
}
