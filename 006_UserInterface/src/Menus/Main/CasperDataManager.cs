/*
 * Lists cached keys; its one value, CACHED_RANK_USER_CODE, is what Prefs.GetStringRaw takes.
 */
namespace UserInterface.Menus.Main
{
    public enum CasperDataManager
    {
        CACHED_RANK_USER_CODE,
    }
}
