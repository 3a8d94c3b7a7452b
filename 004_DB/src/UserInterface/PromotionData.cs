/*
 * Holds league points and their change, along with the current rank, whether it changed, and the
 * new rank.
 */
using DB;

namespace UserInterface
{
	public struct PromotionData
	{
		public int               currentPoints;
		public int               pointsChange;
		public RankType          currentRank;
		public LeagueChangeStatus rankChangeStatus;
		public RankType          newRank;
	}
}
