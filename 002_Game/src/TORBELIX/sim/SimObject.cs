/*
 * Abstract component base with no members of its own.
 */
using Ixtarex;
using Ixtarex.Engine;

namespace TORBELIX.sim
{
    public abstract class SimObject : Component
    {

    }
}
