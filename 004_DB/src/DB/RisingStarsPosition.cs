namespace DB;

/// <summary>
/// This table defines the weighted chance for each rising star to play each available infield/outfield/pitcher position
/// RisingStarsPosition
/// </summary>
public class RisingStarsPosition
{
    public enum ID { }
    public ID m_id;
    public uint m_position;
    /// <summary>
    /// Relative weight: weights 1, 1 and 2 give 25%, 25% and 50%.
    /// </summary>
    public uint m_weight;
}
