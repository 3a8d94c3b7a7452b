/*
 * Event durations; None comes last with value 2.
 */
namespace DB
{
public enum EventDurationType
{
Short,
Long,
None
}
}
