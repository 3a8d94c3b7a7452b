/*
 * Holds one static settable object, Go, shared by all callers.
 */
namespace UserInterface.Menus.TeamStats
{
    public class GotoFrame
    {
        public static object Go { get; set; }
    }
}
