namespace DBGame
{
    /// <summary>A row of the database table m_botPassiveEffects.</summary>
    public class BotPassiveEffect
    {
        /// <summary>The row's index in m_botPassiveEffects; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Effect.ID m_effect;
    }
}
