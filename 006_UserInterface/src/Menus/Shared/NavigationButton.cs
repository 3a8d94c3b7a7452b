/*
 * Button type that declares no members of its own, so it behaves as NavigationAudioButton.
 */
using Ixtarex.Casper;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared
{
    public class NavigationButton : NavigationAudioButton
    {
    }
}
