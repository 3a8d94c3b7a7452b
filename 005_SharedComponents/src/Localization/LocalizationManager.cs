using Ixtarex.Engine;

namespace SharedComponents.Localization
{
    /// <summary>
    /// The client's localization component, shared with the UI: GameLocalizationComponent sets it on
    /// a client world's creation and clears it on destruction; MainRoot, GameRoot and Strings read
    /// its LanguageChanged and FormatNumber through it.
    /// </summary>
    public static class LocalizationManager
    {
        public static LocalizationComponent LocalizationComponent { get; set; }
    }
}
