/*
 * Match outcomes: Defeat 0, Draw 1, Victory 2.
 */
namespace DB
{
public enum MatchResult
{
Defeat,
Draw,
Victory,
}
}
