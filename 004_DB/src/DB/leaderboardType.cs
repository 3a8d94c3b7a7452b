/*
 * Leaderboard kinds: Classic 0, Recurring 1.
 */
namespace DB
{
public enum LeaderboardType
{
Classic,
Recurring
}
}
