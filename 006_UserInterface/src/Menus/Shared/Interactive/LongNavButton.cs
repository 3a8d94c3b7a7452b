/*
 * NavButton subtype that adds no members of its own.
 */
using Ixtarex.Aspects;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.Interactive
{
    public class LongNavButton : NavButton, IFastAccess
    {
    }
}
