/*
 * Wraps a list of minor rewards. The list is null by default.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;

namespace UserInterface
{
	public struct MinorRewardsData
	{
		public List<MinorRewardData> rewards;
	}
}
