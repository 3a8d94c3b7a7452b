/*
 * A static parent slot typed object, null until assigned.
 */
namespace UserInterface.Menus.BallisticBashRoyal
{
    public class Content
    {
        public static object parent { get; set; }
    }
}
