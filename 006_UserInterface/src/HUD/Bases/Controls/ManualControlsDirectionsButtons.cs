#if MODULE_ENGINE_PRESENT
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
#endif
using SharedComponents;

namespace UserInterface.HUD.Bases.Controls
{
	public partial class ManualControlsDirectionsButtons : MovieClip
    {
        public ManualControlsDpadDs dualshockDpad;
        public ManualControlsDpadXb xboxAxis;
        public ManualControlsStick stick;
    }
}
