namespace DB;

/// <summary>
/// Table used to calculate the amount of fatigue each time a situation occurs.
/// FatigueCalculationTable
/// </summary>
public class FatigueCalculation
{
    public string m_eventName;
    /// <summary>
    /// Integer cost charged each time the named event occurs.
    /// </summary>
    public int m_cost;
}
