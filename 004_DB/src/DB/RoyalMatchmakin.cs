namespace DB;

/// <summary>
/// This table defines how battle royale matchmaking will occur based on the current number of players and the iteration matchmaking is up to.
/// RoyalMatchmaking
/// </summary>
public class RoyalMatchmakin
{
    public enum ID { }
    public ID m_id;
    public int m_iteration;
    /// <summary>
    /// Unsigned player count bounds for this iteration; m_iterationTime is the only float.
    /// </summary>
    public uint m_minPlayers;
    public uint m_maxPlayers;
    public float m_iterationTime;
    public uint m_group;
}
