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
DailyLogin
}
}
