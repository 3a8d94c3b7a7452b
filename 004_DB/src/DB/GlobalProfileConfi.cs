/*
 * Holds the game mode that starts out active in a profile.
 */
namespace DB
{
	public class GlobalProfileConfi
	{
		public GameMode m_defaultActiveGameMode;
	}
}
