/*
 * Localization ids for an athlete stat's screen name, short name and description, with flags for
 * batter and pitcher stats.
 */
using DB;
using Ixtarex.Engine;
using Game;

namespace UserInterface
{
	public struct AthleteStatLocIds
	{
		public bool					isBatterStat;
		public bool					isPitcherStat;
		public LocId				ScreenName;
		public LocId				ShortName;
		public LocId				Description;
	}
}
