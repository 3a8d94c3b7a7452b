/*
 * Leaderboard IDs, numbered 0 to 5 in declaration order.
 */
namespace DB
{
public enum LeaderboardID
{
Wins_Recurring,
Home_Runs_Recurring,
Winning_Percentage_Recurring,
Ballistic_Bash_Recurring,
BBRoyaleVictories,
BBRoyaleHighestScore
}
}
