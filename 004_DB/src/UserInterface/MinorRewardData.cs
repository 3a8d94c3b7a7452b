/*
 * A minor reward type, with how many times it was given and the progress, league and training
 * points that each award grants.
 */
using DB;
using Game;

namespace UserInterface
{
	public struct MinorRewardData
	{
		public MinorRewardTypes rewardId;
		public int              timesRewarded;
		public int              progressPointsPerReward;
		public int              leaguePointsPerReward;
		public int              trainingPointsPerReward;
	}
}
