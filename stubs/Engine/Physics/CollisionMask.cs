// Stand-in: the engine's set of collision layers, one bit a layer. Layers 0 and 1 are the engine's;
// the game's named layers (GameLayers) take 2 to 5; the project's level layers are 6 to 15, and the
// level's masks are unions of them.
using System;

namespace Ixtarex.Engine
{
    [Flags]
    public enum CollisionMask
    {
        None = 0,
        Default = 1 << 0,
        Raycast = 1 << 1,
        CaperBullet = 1 << 6,
        CaperItems = 1 << 7,
        Static = 1 << 8,
        Terrain = 1 << 9,
        Walls = 1 << 10,
        AgentPlatform = 1 << 11,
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
