/*
 * Holds one integer for the away team and one for the home team.
 */
namespace UserInterface
{
	public  struct HomeAndAwayTeamValues
	{
		public int awayValue;
		public int homeValue;
	}
}
