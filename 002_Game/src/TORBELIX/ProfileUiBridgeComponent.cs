/*
 * Declares an engine component that has no members or behaviour of its own.
 */
using Ixtarex.Engine;
using Game;
using UserInterface;
using UserInterface.BridgeTypes;
using Ixtarex.OnlinePlatform;

namespace TORBELIX
{
    public class ProfileUiBridgeComponent : Component
    {
    }
}
