using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Logs;

namespace SharedComponents.UserInterface.Control
{
    /// <summary>
    /// Class providing mouse over/down control effects along with controller support
    /// </summary>
    public class SimpleControllerButton : SimpleButton, IInteractiveControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SimpleControllerButton()
        {
        }

        /// <summary>
        /// Function for controller input
        /// </summary>
        public void Activate()
        {
        }

        /// <summary>
        /// Function that processes a press action
        /// </summary>
        public void Select()
        {
        }

        /// <summary>
        /// Function that processes a return to original action
        /// </summary>
        public void Return()
        {
        }

        /// <summary>
        /// Function that processes a release action
        /// </summary>
        public void Deselect(bool playSound = true)
        {
        }

        /// <summary>
        /// Function that processes a hover action
        /// </summary>
        public void Hover()
        {
            // Hover only logs, under the GENERAL tag and not UI. The instance name is included so
            // hover traces can be matched to a specific button.
            Log.Info(LogTag.GENERAL, "Button is being hovered on instance " + Name);
        }

        /// <summary>
        /// Function that processes a remove hover action
        /// </summary>
        public void RemoveHover()
        {
            // This is the matching log for leaving hover, with the same tag and instance name, so
            // hover periods can be paired in the log.
            Log.Info(LogTag.GENERAL, "Button is no longer being hovered on instance " + Name);
        }
    }
}
