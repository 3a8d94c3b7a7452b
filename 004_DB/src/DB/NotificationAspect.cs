/*
 * Visual styles for in-match notifications, from home runs to grand slams.
 */
namespace DB
{
public enum NotificationAspect
{
HomeRun,
Orange,
Blue,
Red,
RunScored,
Neutral,
Good,
Bad,
GrandSlam,
}
}
