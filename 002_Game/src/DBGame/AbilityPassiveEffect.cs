namespace DBGame
{
    /// <summary>A row of the database table m_abilityPassiveEffects.</summary>
    public class AbilityPassiveEffect
    {
        /// <summary>The row's index in m_abilityPassiveEffects; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Ability.ID m_ability;
        public EffectTriggerEvents m_effectTriggerEvent;
        public Effect.ID m_effect;
    }
}
