using Game;
using Ixtarex.Engine;
using System;
using Ixtarex.Logs;
using Ixtarex.Util;

namespace Game
{
	static class RewardHelper
	{
		public static Type GetRewardType(string typeName)
		{
			// Only the part before the first '_' is used, so "Chest_Gold" looks up "ChestReward".
			var nameParts = typeName.Split('_');
			if (nameParts.Length > 1)
			{
				typeName = nameParts[0];
			}
			return GetGenericRewardType(typeName);
		}


		/// <summary>
		/// Parsing reward name with params into actual reward item
		/// </summary>
		/// <param name="nameWithParams">Example: HardCurrency_SC1</param>
		/// <returns>HardCurrencyRewardItem with subtype equal to SC1</returns>
		public static RewardItem CreateRewardItem(string nameWithParams, int quantity, RewardItem.TrackingSource source)
		{
			return RewardItem.Parse(nameWithParams, quantity, source);
		}

		private static Type GetGenericRewardType(string typeName)
		{
			// The "Reward" suffix is added only when it is missing.
			if (!typeName.EndsWith("Reward"))
			{
				return TypeUtil.GetType(string.Format("{0}Reward", typeName));
			}
			return TypeUtil.GetType(typeName);
		}
	}
}
