// Stand-in: the engine's set of collision layers, one bit a layer. Layers 0 to 5 are the engine's
// (CollisionLayer); the game's named layers (BasePhysics.GameLayers) take 6 on; the project's level layers
// are 10 to 15, and the level's masks are unions of them.
using System;

namespace Ixtarex.Engine
{
    [Flags]
    public enum CollisionMask
    {
        None = 0,
        Default = 1 << 0,
        Raycast = 1 << 1,
        Static = 1 << 2,
        AgentPlatform = 1 << 3,
        CaperBullet = 1 << 4,
        CaperItems = 1 << 5,
        Terrain = 1 << 10,
        Walls = 1 << 11,
        KinematicBody = 1 << 12,
        PlayerBody = 1 << 13,
        FootSensor = 1 << 14,
        NotVisible = 1 << 15,
        TERRAIN = Terrain,
        Ground = Static | Terrain,
        Solid = Static | Walls | KinematicBody,
        StaticBody = Static | Terrain | Walls,
        STATIC_GEOMETRY = StaticBody,
        Level = StaticBody,
        Visible = 0xFFFF & ~NotVisible,
        All = -1,
    }
}
