/*
 * Holds the Final results state as a static, untyped value.
 */
namespace UserInterface.Menus.Main
{
    public class RoyalResultsState
    {
        public static object Final { get; set; }
    }
}
