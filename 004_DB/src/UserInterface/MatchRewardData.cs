/*
 * Defines the kinds of reward and a single reward entry made of a kind, an id and an amount.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using DB;

namespace UserInterface
{
	public enum RewardType
	{
		Athlete,
		TrainingPoints,
		ProgressPoints,
		LeaguePoints,
		Clothes
	}

	public struct MatchRewardData
	{
		public RewardType rewardType;
		public int		  rewardId;
		public int		  amount;
	}
}
