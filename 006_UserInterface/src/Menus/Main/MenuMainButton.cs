/*
 * An animated tab button type that adds one extra clip field, newMarker.
 */
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Main
{
    public partial class MenuMainButton : AnimatedTabButton
    {
        public MovieClip newMarker;
    }
}
