/*
 * Holds the string names of cheat and automated-input events as constants. Because they are const,
 * each value is copied into the code that uses it at compile time, so changing a value means
 * rebuilding that code.
 */
using DB;
using UserInterface;
using Game;
using Game.GameEvents;

namespace Game.GameEvents
{
	public static class GameCheats
	{
		public const string OnCheatRequestedEvent = "OnCheatRequested";
		public const string OnCheatRequestResponseEvent = "OnCheatRequestResponse";
		public const string OnRestorePointsChangedEvent = "OnRestorePointsChanged";
		public const string OnReadyForAutomatedControls = "OnReadyForAutomatedControls";
		public const string OnBattingInputCheatRequestEvent = "OnBattingInputCheatRequested";
		public const string OnBuntInputRequestEvent = "OnBuntInputReques";
		public const string OnAutoPitchingInputCheatRequested = "OnAutoPitchingInputCheatRequested";
	}
}
