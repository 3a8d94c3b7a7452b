namespace DBGame
{
    /// <summary>A row of the database table m_orbHealthEffects.</summary>
    public class OrbHealthEffect
    {
        /// <summary>The row's index in m_orbHealthEffects; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public OrbHealthLevel.ID m_orbHealthLevel;
        public EffectTriggerEvents m_effectTriggerEvent;
        public Effect.ID m_effect;
    }
}
