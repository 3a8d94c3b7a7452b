/*
 * Gathers text lookups: one static method for each settings or menu caption, a static Get for a
 * stat's id, and GetText on the shared Instance. GetText is the lookup that turns a LocId into its
 * text. Instance is made with the class, while Utils is settable and stays null until something
 * assigns it.
 */
namespace UserInterface.Menus
{
    public class Localization
    {
        public static object COMMON_back()
        {
            return default;
        }

        public static string Get(object statLocId)
        {
            return default;
        }

        /// <summary>The text of a LocId.</summary>
        public string GetText(object gOALS_POINTS)
        {
            // The as cast gives null for anything that is not a LocId, and ?. then returns null
            // instead of throwing; a LocId gives the Text of its localized string.
            return (gOALS_POINTS as Ixtarex.Engine.LocId)?.GetLocalizedString().Text;
        }

        public static string OPTIONS_havesummer_page()
        {
            return default;
        }

        public static string SETTINGS_audio_caption()
        {
            return default;
        }

        public static string SETTINGS_controls_automatic_bat_not_needed()
        {
            return default;
        }

        public static string SETTINGS_controls_caption()
        {
            return default;
        }

        public static string SETTINGS_controls_manual_use_joystick()
        {
            return default;
        }

        public static string SETTINGS_data_collection()
        {
            return default;
        }

        public static string SETTINGS_game_settings_caption()
        {
            return default;
        }

        public static string SETTINGS_haptic_feedback()
        {
            return default;
        }

        public static object SETTINGS_music_caption()
        {
            return default;
        }

        public static string SETTINGS_player_interaction()
        {
            return default;
        }

        public static object SETTINGS_sfx_caption()
        {
            return default;
        }

        public static string SETTINGS_subtitles()
        {
            return default;
        }

        public static string SETTINGS_voice_chat()
        {
            return default;
        }

        public static object SETTINGS_voice_chat_volume()
        {
            return default;
        }

        public static object SETTINGS_voiceover_caption()
        {
            return default;
        }

        /// <summary>
        /// Made once with the class and read-only, so every read returns the same object.
        /// </summary>
        public static Localization Instance { get; } = new Localization();

        public static Localization.UtilsType Utils { get; set; }

        public class UtilsType
        {
            /// <summary>
            /// Looks a string up by an integer key.
            /// </summary>
            public object GetString(int value0)
            {
                return default;
            }
        }
    }
}
