/*
 * Actions scored toward MVP; COUNT equals 15, the number of actions.
 */
namespace DB
{
public enum MvpActionScores
{
Runs,
Hits,
Doubles,
Triples,
HomeRuns,
RunsBattedIn,
Walks,
StolenBases,
Strikeouts,
ZeroWalks,
ZeroHitByPitch,
CleanInning,
PerfectInning,
PutOuts,
BestLoser,
COUNT
}
}
