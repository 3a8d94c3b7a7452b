/*
 * Gathers static helpers and nested types for UI screens. Most methods have empty bodies or return
 * default, so only StringTables.GetString does work: it resolves a key to localized text and
 * formats values into it. The other nested types are static property holders, enums, and the
 * IPerkData contract, which exposes a read-only perk ID.
 */
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Tutorial;

namespace UserInterface
{
    public class Utils
    {
        /// <summary>The shared constants the baseball screens import (none of them named yet).</summary>
        public static class Constants
        {
        }

        public static Utils.GetGameManagerResult GetGameManager()
        {
            return default;
        }

        public static string GetString(int value0)
        {
            return default;
        }

        public static void LoadTexture(MovieClip _avatar, object value1)
        {
        }

        public static void SetPos(CareerBackground background, object backgroundCenter)
        {
        }

        public static void SetPos(object _btnAccessPoint, object x, object y)
        {
        }

        /// <summary>The card tiers the batting HUD marks with its purple background.</summary>
        public enum AthleteTier
        {
            Elite,
            InSeason,
            InMonth,
        }

        public class BatterStatsType
        {
            public static object Power { get; set; }
        }

        public class ButtonState
        {
            public static object On { get; set; }
        }

        public class GetGameManagerResult
        {
            public void RequireAthleteCustomizationData(object athleteId)
            {
            }

            public void RequireDetachedAthleteData(object athleteId)
            {
            }
        }

        public enum HUDIndex
        {
            MAIN,
        }

        public interface IPerkData
        {
            DB.PerkTypes ID { get; }
        }

        public class PitcherStatsType
        {
            public static object Control { get; set; }
        }

        public class StringTables
        {
            /// <summary>The text of a key of a HUD table, its {0}, {1}, ... replaced by the values.</summary>
            public static string GetString(HUDIndex table, string key, params object[] values)
            {
                // table is not read; the key alone picks the string. Example: if the key's
                // localized Text is "Hit {0} of {1}" and the values are 3 and 5, the result is
                // "Hit 3 of 5". A placeholder index past the values, or an unmatched brace, makes
                // string.Format throw FormatException.
                return string.Format(Ixtarex.Engine.LocId.FromString(key).GetLocalizedString().Text, values);
            }
        }
    }
}
