/*
 * Holds two untyped static values, Hidden and Visible, both null until assigned.
 */
namespace UserInterface.HUD.Commentaries
{
    public class ComponentVisibility
    {
        public static object Hidden { get; set; }

        public static object Visible { get; set; }
    }
}
