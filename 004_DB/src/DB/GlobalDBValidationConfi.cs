namespace DB;

/// <summary>
/// This table defines global settings for client side database validation. If any database row contains data outside of these ranges, the client will not load the game.
/// GlobalDatabaseValidationConfiguration
/// </summary>
public class GlobalDBValidationConfi
{
    /// <summary>
    /// A row outside any of these min/max ranges stops the game from loading, so widen bounds
    /// before adding more extreme data.
    /// </summary>
    public float m_minFielderMoveSpeed;
    public float m_maxFielderMoveSpeed;
    public float m_minBaseRunnerMoveSpeed;
    public float m_maxBaseRunnerMoveSpeed;
    public float m_minBatterHitPower;
    public float m_maxBatterHitPower;
    public uint m_minStatRank;
    public uint m_maxStatRank;
}
