namespace DB
{
/// <summary>
/// Explicit values run 0 to 19 with no gaps; EarnGoalPoints (19) is the highest, so a new target
/// takes 20.
/// </summary>
public enum GoalTargets
{
BallisticBashScore = 0,
MatchWonOnline = 1,
MatchWonCareer = 2,
GamesPlayed = 3,
BallisticBashGamesPlayed = 4,
ArcadeGamesPlayed = 5,
CareerGamesPlayed = 6,
RunsScored = 7,
Strikeouts = 8,
BallDistance = 9,
SweetSpot = 10,
HomeRuns = 11,
HitWallInBallisticBash = 12,
Strikes = 13,
GrandSlam = 14,
StreakInBallisticBash = 15,
StolenBases = 16,
OnlineMatchesWonInARow = 17,
HitTargetInBallisticBash = 18,
EarnGoalPoints = 19,
}
}
