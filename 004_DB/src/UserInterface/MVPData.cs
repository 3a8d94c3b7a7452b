/*
 * Names the most valuable player by athlete id and club id.
 */
using DB;
using Game;

namespace UserInterface
{
	public struct MVPData
	{
		public Athlete.ID athleteId;
		public Club.ID	  athleteClubId;
	}
}
