/*
 * Finds the active camera in the given world and triggers haptic feedback of the given type and
 * strength on it. If there is no active camera, nothing happens.
 */
using Ixtarex.Engine;
using Jeeves.ClientLib;
using Controller = Ixtarex.Engine.InputManager.Controller;

namespace Game
{
    public static class HapticComponent
    {
        public static void Trigger(Ixtarex.Engine.InputManager.FeedbackGenerator feedbackType, FeedbackStrength hapticStrength, World worldContext)
        {
            GameObject cameraObject = worldContext.GameObjectManager.FindActiveCamera();

            if (cameraObject != null)
            {
                HapticManager.TriggerFeedback(cameraObject, feedbackType, hapticStrength);
            }
        }
    }
}
