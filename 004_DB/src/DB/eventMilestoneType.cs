/*
 * Event milestones by star rating: three, four, five stars map to 0 to 2.
 */
namespace DB
{
public enum EventMilestoneType
{
Three_star = 0,
Four_star = 1,
Five_star = 2,
}
}
