namespace DB
{
/// <summary>
/// Explicit values run 0 to 19 with no gaps, then the goal manager's and the goal lists' targets (20 on); a new
/// target takes the next free value.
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
// The mini-game targets the goal manager progresses (ChallengeBalls, ChallengeCatches, Home_Runs) and its "no
// target" value.
ChallengeBalls = 20,
ChallengeCatches = 21,
Home_Runs = HomeRuns,
None = -1,
// The targets the goal lists' description table names (another game's goals: match, score, combo, shot).
OnMatch = 22, OnWinMatch, OnScore1, OnScore2, OnScore3, OnScore4, OnScore5, OnScore6,
OnComboStar1, OnComboStar2, OnComboStar3, OnComboStar4, OnComboStar5, OnComboStar6,
OnGoal1, OnGoal2, OnGoal3, OnGoal4, OnPenalty, OnWinPenalty, OnCourner, OnTriples, OnLowPassShot,
OnShootWithRosalia, OnShootWithMignolet,
}
}
