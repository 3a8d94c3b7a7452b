/*
 * Comparison operators with explicit values 0 to 5, for comparing two values.
 */
namespace DB
{
public enum ComparisonOperators
{
LessThan = 0,

EqualTo = 1,
GreaterThan = 2,

LessThanOrEqual = 3,

GreaterThanOrEqual = 4,

NotEqual = 5,

}
}
