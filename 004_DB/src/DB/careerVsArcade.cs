/*
 * Career, Arcade, or Both; Both takes value 2.
 */
namespace DB
{
public enum CareerVsArcade
{
Career,
Arcade,
Both
}
}
