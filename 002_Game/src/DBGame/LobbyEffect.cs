namespace DBGame
{
    /// <summary>A row of the database table m_lobbyEffects.</summary>
    public class LobbyEffect
    {
        /// <summary>The row's index in m_lobbyEffects; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Effect.ID m_effect;
    }
}
