/*
 * A panel holding a public reference to the manual-controls UI, set from outside.
 */
using Ixtarex.Engine.UI.Flash.Display;
namespace UserInterface.HUD.Bases.Controls
{
    public class ManualControlsFieldContainer : MovieClipPanel
    {
        public ManualControlsUI manualControlsUI;
    }
}
