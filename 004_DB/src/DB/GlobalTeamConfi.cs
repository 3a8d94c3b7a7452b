/*
 * Counts of pitching subs, batting subs and base coaches, and the athlete id that stands for none.
 */
namespace DB
{
	public class GlobalTeamConfi
	{
		public uint m_pitchingSubsCount;
		public uint m_battingSubsCount;
		public uint m_baseCoachesCount;
		public Athlete.ID m_noneAthlete;
	}
}
