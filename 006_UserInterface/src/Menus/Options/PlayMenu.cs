/*
 * Shares, through a static PlayMenuType that starts null, a settable object named TYPE_Continue.
 */
namespace UserInterface.Menus.Options
{
    public class PlayMenu
    {
        public static PlayMenu.PlayMenuTypeType PlayMenuType { get; set; }

        public class PlayMenuTypeType
        {
            public object TYPE_Continue { get; set; }
        }
    }
}
