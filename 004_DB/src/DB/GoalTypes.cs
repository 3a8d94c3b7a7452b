namespace DB
{
/// <summary>
/// Implicit numbering runs from Daily 0 to DailyLogin 4, so new types must be appended.
/// </summary>
public enum GoalTypes
{
Daily,
Weekly,
Monthly,
WeeklySpecial,
DailyLogin,
DailyEventGoal,
WeeklyEventGoal,
ChallengeBalls,
ClaimableItem,
COUNT,
// The names other callers give the types above.
DAILY = Daily,
DailyGoal = Daily,
WEEKLY = Weekly,
MONTHLY = Monthly,
MonthlyGoal = Monthly,
WeeklySpecialGoal = WeeklySpecial,
DAILY_LOGIN = DailyLogin
}
}
