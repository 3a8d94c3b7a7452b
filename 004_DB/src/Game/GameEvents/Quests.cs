/*
 * Holds the single string event name for quest progress being triggered.
 */
namespace Game.GameEvents
{
	public static class Quests
	{
		public const string OnQuestProgressTriggered = "OnQuestProgressTriggered";
	}
}
