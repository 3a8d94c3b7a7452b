/*
 * Makes AthletesButton focusable by implementing the focus method of IFocusable.
 */
using UserInterface.Core.Navigation;

namespace UserInterface.Menus.Customization
{
    public class AthletesButton : IFocusable
    {
        public void focus()
        {
        }
    }
}
