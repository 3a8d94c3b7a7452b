/*
 * Adds a settable static GoBack object to the partial ButtonActions class.
 */
namespace UserInterface.Menus.Career
{
    public partial class ButtonActions
    {
        public static object GoBack { get; set; }
    }
}
