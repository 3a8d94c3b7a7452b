namespace DB
{
public enum FieldingStrategy
{
Normal,
LeftInfieldShift,
RightInfieldShift,
InfieldIn,
DoublePlayDepth,
NoDoubles,
OutfieldShallow,
/// <summary>
/// COUNT equals the 7 strategies above it, so new ones go before it.
/// </summary>
COUNT,
/// <summary>
/// Another strategy that a role can default to.
/// </summary>
PERPENDICULAR
}
}
