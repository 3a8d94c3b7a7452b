/*
 * Goal reward kinds; None is 0, the enum's default value.
 */
namespace DB
{
public enum GoalRewardTypes
{
None = 0,
TrainingPoints = 1,
StarPoints = 2,
GoalPoints = 3,
CustomizationItem = 4,
}
}
