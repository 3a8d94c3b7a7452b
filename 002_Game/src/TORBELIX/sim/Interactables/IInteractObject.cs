/*
 * Contract for objects notified when a session starts.
 */
using Ixtarex.Collections;

namespace TORBELIX.sim.Interactables
{
    public interface IInteractObject
    {
        void OnSessionStart();
    }
}
