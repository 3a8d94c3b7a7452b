/*
 * A panel holding the forward and back run-all buttons. Init sets it up from a game bridge,
 * SetControllerInput hands it a ControllerInput, and LockControllerInput is the public way to lock
 * that input. The static imports of Gamepad and InputManager supply the InputSource and
 * InputEventType types that the private input handler takes.
 */
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;
using static Ixtarex.Engine.Gamepad;
using static Ixtarex.Engine.InputManager;
namespace UserInterface.HUD.Bases.Controls
{
    public class ManualControlsRunAllContainer : MovieClipPanel
    {
        /// <summary>
        /// Both fields are typed by the shared base, so either concrete run-all button class can be
        /// assigned to them.
        /// </summary>
        public ManualRunAllButtonBase manualRunAllButton;
        public ManualRunAllButtonBase manualRunAllBackButton;
    
        public void Init(GameBridgeComponent value)
        {}
    
        public void SetControllerInput(ControllerInput value)
        {}
    
        public void LockControllerInput()
        {
        }
    
        void ReleaseAllButtons()
        {}
    
        /// <summary>
        /// The isDuplicate flag is passed alongside each source and event type.
        /// </summary>
        void ControllerInputPerformed(InputSource inputSource, InputEventType type, bool isDuplicate)
        {}
    }
}
