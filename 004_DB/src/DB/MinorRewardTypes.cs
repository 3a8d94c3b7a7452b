/*
 * Minor reward events in a match; COUNT equals 6, the number of events.
 */
namespace DB
{
public enum MinorRewardTypes
{
HomeRun,
ScoredRun,
StoleBase,
PerfectInning,
CleanInning,
TeamAthleteIsMVP,
COUNT
}
}
