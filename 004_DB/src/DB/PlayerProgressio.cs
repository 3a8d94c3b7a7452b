using System.Linq;

namespace DB;

/// <summary>
/// This table defines required points to reach each club level. Points can be earned from playing matches.
/// PlayerProgression
/// </summary>
public class PlayerProgressio
{
    public enum ID { }
    public ID m_id;
    public int m_level;
    /// <summary>
    /// Unsigned, so the required points for a level can never be negative.
    /// </summary>
    public uint m_requiredProgressPoints;
}
