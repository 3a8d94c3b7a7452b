namespace DBGame
{
    /// <summary>An effect that holds on a player while truce is on.</summary>
    public class TruceEffect
    {
        /// <summary>The row's index in m_truceEffects; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Effect.ID m_effect;
    }
}
