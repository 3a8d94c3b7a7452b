/*
 * Groups string constants in two structs that serve only as name holders. BattlerRankState holds
 * two values and MainBattlerPosition holds three.
 */
using System.Runtime.CompilerServices;

namespace UserInterface.HUD {

	public struct BattlerRankState {
		public const string OPPONENT = "opponentBattler";
		public const string MINE = "mainBattler";
	}

    public struct MainBattlerPosition {
		public const string TOP = "top";
		public const string MIDDLE = "middle";
		public const string BOTTOM = "bottom";
	}
}
