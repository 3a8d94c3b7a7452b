using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Tutorial;

namespace UserInterface
{
    public class Utils
    {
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

        public class AthleteTier
        {
            public static object Elite { get; set; }

            public static object InMonth { get; set; }

            public static object InSeason { get; set; }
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
        }

        public class PitcherStatsType
        {
            public static object Control { get; set; }
        }

        public class StringTables
        {
        }
    }
}
