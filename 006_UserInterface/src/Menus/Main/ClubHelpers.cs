/*
 * Answers, through a static call, whether a DB Club has licensed rights; the answer is untyped.
 */
using DB;

namespace UserInterface.Menus.Main
{
    public class ClubHelpers
    {
        public static object HasLicensedRights(Club club)
        {
            return default;
        }
    }
}
