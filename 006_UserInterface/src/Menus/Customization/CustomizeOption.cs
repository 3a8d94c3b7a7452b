/*
 * Animated tab button type that adds no members of its own.
 */
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Customization
{
    public class CustomizeOption : AnimatedTabButton
    {
    }
}
