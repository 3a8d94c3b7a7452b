namespace DBGame
{
    /// <summary>A change to one of a player's values (EffectTypes), for a duration in seconds.</summary>
    public class Effect
    {
        /// <summary>The row's index in m_effects; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public EffectTypes m_effectType;
        public float m_modificationValue;
        public bool m_isPercentage;
        public float m_duration;
    }
}
