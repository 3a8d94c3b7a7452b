/*
 * Hands out instance IDs counting up from zero, one per call.
 */
using Ixtarex.Engine;
using Game;
using Ixtarex.Aspects;

namespace TORBELIX
{
    public class SimObjectManagerComponent : Component
    {
        int nextID = 0;

        public int GetNextInstanceID() => nextID++;

    }
}
