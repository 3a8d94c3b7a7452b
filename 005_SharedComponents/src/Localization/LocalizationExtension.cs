using Ixtarex.Casper;
using Ixtarex.Engine;
using Ixtarex.Sequences;

namespace SharedComponents.Localization
{
    /// <summary>
    /// Debug/testing helpers
    /// </summary>
    public static class LocalizationExtension
    {
        // utilites to let us mess with ordinary UIText 
        public const string DebugSeparator = "|";
        /// <summary>
        /// C# constants are inlined into calling assemblies, so changing a marker needs those
        /// callers rebuilt.
        /// </summary>
        public const string NumberDebugId = "#N"; // for translations that contain only numbers (no localization needed)
        public const string NotLocalizedDebugId = "#S"; // for translations that are not yet localized

        private static bool checkIds, showIds;

        /// <summary>
        /// Setters only; the flags are static, so one assignment affects every caller.
        /// </summary>
        public static bool DebugCheckIds { set { checkIds = value; } }
        public static bool DebugShowIds { set { showIds = value; } }

        /// <summary>
        /// The text of id in the current language, with args in its places; with DebugShowIds set,
        /// the id and DebugSeparator come before it.
        /// </summary>
        public static string GetLocalizedString(LocId id, params object[] args)
        {
            string text = id.GetLocalizedString(args).Text;
            return showIds ? id + DebugSeparator + text : text;
        }
    }
} // namespace SharedComponents.Localization
