/*
 * Starts visible and, while visible, offers each key and each tap-sequence check to the
 * VirtualController singleton before the DebugComponent base logic sees it. Showing or hiding
 * draws nothing; visibility only controls whether input is forwarded.
 */
using Ixtarex.Templates;
using Ixtarex.Engine;
using Ixtarex.Engine.Actions;
using Ixtarex.Engine.Resources;
using Ixtarex.Engine.Misc.CasperUtility;

namespace SharedComponents.UserInterface.Diagnostics.VirtualController
{
    [Component("Debug/VirtualController", false)]
    public class VirtualControllerComponent : DebugComponent
    {
        public VirtualControllerComponent()
        {
            ToggleKey = InputManager.Key.L;
            ToggleTapSequence = "68771";
            VisibleOnStart = true;
        }

        protected override void SetVisibility(bool value)
        {
            // no visualisation is supported on this for now
        }

        /// <summary>
        /// When the controller consumes the key this returns true without calling base.CheckKey, so
        /// the base check sees only keys the controller did not take.
        /// </summary>
        protected override bool CheckKey(InputManager.Key key)
        {
            if (Visible && VirtualController.Instance.ProcessInput(key))
                return true;

            return base.CheckKey(key);
        }

        /// <summary>
        /// The same gating as CheckKey, with CheckAgainstSequence passed to the controller for
        /// matching.
        /// </summary>
        protected override bool CheckSequence()
        {
            if (Visible && VirtualController.Instance.ProcessInput(CheckAgainstSequence))
                return true;
            
            return base.CheckSequence();
        }
    }
}
