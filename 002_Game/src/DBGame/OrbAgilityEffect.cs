namespace DBGame
{
    /// <summary>A row of the database table m_orbAgilityEffects.</summary>
    public class OrbAgilityEffect
    {
        /// <summary>The row's index in m_orbAgilityEffects; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public OrbAgilityLevel.ID m_orbAgilityLevel;
        public EffectTriggerEvents m_effectTriggerEvent;
        public Effect.ID m_effect;
    }
}
