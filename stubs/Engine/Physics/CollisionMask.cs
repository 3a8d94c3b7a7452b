// Stand-in: the engine's set of collision layers, one bit a layer.
using System;

namespace Ixtarex.Engine
{
    [Flags]
    public enum CollisionMask
    {
        None = 0,
        Default = 1 << 0,
        Raycast = 1 << 1,
        // The masks of the engine's other layers (CollisionLayer).
        Static = 1 << 2,
        AgentPlatform = 1 << 3,
        CaperBullet = 1 << 4,
        CaperItems = 1 << 5,
        All = -1,
    }
}
