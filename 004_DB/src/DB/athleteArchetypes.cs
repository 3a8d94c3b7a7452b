/*
 * Eight athlete archetypes, numbered 0 to 7 in declaration order.
 */
namespace DB
{
public enum AthleteArchetypes
{
SolidOption,
PowerCorner,
MrReliable,
GoodHands,
BallHawk,
FlameThrower,
ControlFreak,
PlainFilthy,
}

}
