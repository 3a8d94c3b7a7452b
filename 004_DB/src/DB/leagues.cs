/*
 * Leagues in ascending order; COUNT equals 5, the number of leagues.
 */
namespace DB
{
public enum Leagues
{
SemiProLeague,
ProLeague,
BigLeague,
StarLeague,
MaxStarLeague,
COUNT
}
}
