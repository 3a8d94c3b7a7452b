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
COUNT
}
}
