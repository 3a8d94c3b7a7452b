using System.Linq;

namespace DB;

/// <summary>
/// This table defines the bonus events to be triggered from HR derby targets. MaxBounceReduction reduces the bonus each time the ball bounces on the ground. Towers of any type are only maximally hit once.
/// HomeRunDerby_BonusEvent
/// </summary>
public class HomeRunDerbyBonusEvent
{
    public enum ID { }
    public ID m_id;
    public string m_triggeredByEvent;
    public int m_points;
    /// <summary>
    /// Amount the bonus drops on each ground bounce; towers of any type score at most once.
    /// </summary>
    public int m_reductionPerBounce;
}
