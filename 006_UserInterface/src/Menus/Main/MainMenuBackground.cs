/*
 * Main-menu background that owns a BackgroundFlashes child in flashes. StartFlashes and
 * StopFlashes are its entry points for the flashing, which BackgroundFlashes passes on to every
 * BackgroundFlash it visits.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.LocIds;
using SharedComponents;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.Math;
using SharedComponents.UserInterface.Control;


namespace UserInterface.Menus.Main
{
    public class MainMenuBackground : SharedComponents.UserInterface.Background, IFastAccess
    {
        public BackgroundFlashes flashes;

        public MainMenuBackground()
        {
        }

        public void StartFlashes()
        {
        }

        public void StopFlashes()
        {
        }
    }
}
