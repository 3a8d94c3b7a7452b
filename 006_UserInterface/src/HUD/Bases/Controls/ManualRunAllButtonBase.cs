/*
 * The shared base of both run-all buttons. It overrides the pressed and released display hooks of
 * ManualControlsButton.
 */
using Ixtarex.Engine.UI.Flash.Display;
namespace UserInterface.HUD.Bases.Controls
{
    public class ManualRunAllButtonBase : ManualControlsButton
    {
        protected override void DisplayPressed()
        {
        }
    
        protected override void DisplayReleased()
        {
        }
    }
}
