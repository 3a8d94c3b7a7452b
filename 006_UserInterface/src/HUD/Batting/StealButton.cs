using Game;
#if MODULE_ENGINE_PRESENT
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Math = System.Math;
using Vector2 = Ixtarex.Engine.Vector2;
#endif
using UserInterface.Menus.Shared.Interactive;
using UserInterface.HUD.Bases;

namespace UserInterface.HUD.Batting
{
	public class StealButton : GenericButton
    {
        public Runner runner;

        private PlateId plateId;

        public UserInterface.GameBridgeComponent.StealButtonState ButtonState { set { } }

		public PlateId PlateId { set { plateId = value; } }
		public void AnimateReady()
		{
		}
	}
}
