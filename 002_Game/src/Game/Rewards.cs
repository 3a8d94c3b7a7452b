/*
 * Reward table whose rows become DatabaseReward subclasses, chosen from each row's Type column
 * through RewardHelper.GetRewardType.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.Database;
using Ixtarex.Engine.TableLoader;
using System;
using Ixtarex.Engine.Virtual;

namespace Game
{
	class Rewards : GenericListTable<DatabaseReward>
	{
		public override Type GetElementType(string typeName)
		{
			return RewardHelper.GetRewardType(typeName);
		}

		public override int GetElementTypeColumnIndex(Table table)
		{
			return table.GetFieldIndex("Type");
		}
	}
}
