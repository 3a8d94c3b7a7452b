/*
 * Whether a league rank stayed, rose or fell. NoChange is the default value.
 */
using DB;

namespace UserInterface
{
	public enum LeagueChangeStatus
	{
		NoChange = 0,
		Promoted,
		Demoted
	}
}
