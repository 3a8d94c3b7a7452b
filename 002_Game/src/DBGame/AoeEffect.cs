namespace DBGame
{
    /// <summary>A row of the database table m_aoeEffects.</summary>
    public class AoeEffect
    {
        /// <summary>The row's index in m_aoeEffects; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Aoe.ID m_aoe;
        public EffectTriggerEvents m_effectTriggerEvent;
        public Effect.ID m_effect;
    }
}
