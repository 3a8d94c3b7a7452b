/*
 * String event names for profile swaps, loads and saves, pack purchases and save points. It also
 * has a pair that suppresses and then allows the conflict pop-up.
 */
namespace Game.GameEvents
{
	public static class Profile
	{
		public const string OnProfileSwappedEvent = "OnProfileSwapped";
		public const string OnProfileLoadedEvent = "OnProfileLoaded";
		public const string OnProfileSavedEvent = "OnProfileSaved";
		public const string OnPackPurchasedEvent = "OnPackPurchased";
		public const string OnProfileSavePointTriggeredEvent = "OnProfileSavePointTriggered";
		public const string OnSuppressConflictPopUp = "OnSuppressConflictPopUp";
		public const string OnAllowConflictPopUp = "OnAllowConflictPopUp";

	}
}
