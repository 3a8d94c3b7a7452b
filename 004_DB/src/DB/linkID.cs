/*
 * Link targets, from the transaction server to each match mode.
 */
namespace DB
{
public enum LinkID
{
TransactionServer,
QuickMatch,
LocalMatch,
FriendsMatch,
Career,
HomeRunDerby,
BallisticBashRoyal,
}
}
