/*
 * Holds the player's and the opponent's ranks before and after, each as a long.
 */
using DB;
using UserInterface;
using Game;

namespace UserInterface
{
	public partial struct HomeRunsRankingData
	{
		public long playerInitialRank;
		public long playerNewRank;
		public long opponentInitialRank;
		public long opponentNewRank;
	}
}
