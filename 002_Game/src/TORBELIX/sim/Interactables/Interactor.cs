/*
 * Receives the start, suspend and finish calls that an InteractableVolume sends each target; each
 * handler does nothing by default.
 */
using Ixtarex.Engine;
using Ixtarex.Util;

namespace TORBELIX.sim.Interactables
{
    public abstract class Interactor : SpatialObject
    {
        public virtual void StartInteraction(float interactionDuration, float remainingDuration) { }

        public virtual void SuspendInteraction(float remainingDuration) { }

        public virtual void FinishInteraction(GameObject interactee) { }
    }
}
