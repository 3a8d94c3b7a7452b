/*
 * Match connection types; Friendly is another name for Friends (2).
 */
namespace DB
{
public enum MatchConnectionType
{
Embedded,
PeerToPeer,
Friends,
UNKNOWN,
Friendly = Friends
}
}
