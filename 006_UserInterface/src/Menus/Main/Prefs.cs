/*
 * Reads and writes raw preferences statically: a bool by string key, which also takes a second
 * bool, and a string keyed by a CasperDataManager value.
 */
namespace UserInterface.Menus.Main
{
    public class Prefs
    {
        public static bool GetBoolRaw(string value0, bool value1)
        {
            return default;
        }

        public static string GetStringRaw(CasperDataManager cACHED_RANK_USER_CODE)
        {
            return default;
        }

        public static void SetBoolRaw(string toggleDifficulty, bool value1)
        {
        }
    }
}
