namespace DBGame
{
    /// <summary>The single settings row m_globalEffects of the database.</summary>
    public class GlobalEffect
    {
        public Effect.ID m_invincible;
    }
}
