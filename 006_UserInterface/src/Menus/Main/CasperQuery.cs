/*
 * Holds the top-league status as a static, settable string.
 */
namespace UserInterface.Menus.Main
{
    public class CasperQuery
    {
        public static string GetTopLeagueStatus { get; set; }
    }
}
