/*
 * IS_MOBILE is per instance, read through the static Instance once it is set.
 */
namespace UserInterface.HUD
{
    public class LayoutValues
    {
        public bool IS_MOBILE { get; set; }

        public static UserInterface.HUD.LayoutValues Instance { get; set; }
    }
}
