/*
 * Wraps a list of match rewards. The list is null by default.
 */
using System.Collections.Generic;

namespace UserInterface
{
	public struct MatchRewardsData
	{
		public List<MatchRewardData> rewards;
	}
}
