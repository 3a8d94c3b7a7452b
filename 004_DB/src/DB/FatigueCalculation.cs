namespace DB;

/// <summary>
/// Table used to calculate the amount of fatigue each time a situation occurs.
/// FatigueCalculationTable
/// </summary>
public class FatigueCalculation
{
    public enum ID { }
    public ID m_id;
    public string m_eventName;
    /// <summary>
    /// Integer cost charged each time the named event occurs.
    /// </summary>
    public int m_cost;
}
