/*
 * Matchmaking pools: Arcade 0, career groups 1 to 8, Challenge 9.
 */
namespace DB
{
public enum MatchmakingType
{
Arcade,
CareerGroup1,
CareerGroup2,
CareerGroup3,
CareerGroup4,
CareerGroup5,
CareerGroup6,
CareerGroup7,
CareerGroup8,
Challenge
}
}
