/*
 * Table row linking a game mode and league to the names of its win and chance reward tables.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.TableLoader;
using Ixtarex.Engine.Virtual;

namespace Game
{
	public class ReferenceRewardTable : GenericElement<int>
	{
		public int Id { get; set; }
		public string  GameMode { get; set; }
		public int League { get; set; }
		public string RewardTableWin { get; set; }
		public string RewardTableChances { get; set; }
	}
}
