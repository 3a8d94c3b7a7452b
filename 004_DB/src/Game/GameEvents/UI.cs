/*
 * String event names for UI state change requests, button clicks and their audio, pausing, the
 * substitution menu opening or being denied, minimap touch success and failure, entering the main
 * menu, and overriding a pop-up's close.
 */
namespace Game.GameEvents
{
	public static class UI
	{
		public const string OnUIStateChangeRequested = "OnUIStateChangeRequested";
		public const string OnButtonClickEvent = "OnButtonClick";
		public const string OnButtonClickAudioEvent = "OnButtonClickAudio";
		public const string OnGamePauseEvent = "OnGamePauseEvent";
		public const string OnPlayerSubstitutionMenuOpenedEvent = "OnPlayerSubstitutionMenuOpened";
		public const string OnPlayerSubstitutionMenuRequestDeniedEvent = "OnPlayerSubstitutionMenuOpenedDenied";
		public const string OnMinimapTouchSuccessfulResultEvent = "OnMinimapTouchSuccessfulResult";
		public const string OnMinimapTouchFailureResultEvent = "OnMinimapTouchFailureResult";
		public const string OnMainMenuEnter = "OnMainMenuEnter";
        public const string OnUIPopUpOverrideCloseEvent = "OnUIPopUpOverrideClose";
	}
}
