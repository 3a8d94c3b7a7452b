// Stand-in: the engine's collision layers, 16 of them; the game names the ones past the engine's own.
namespace Ixtarex.Engine
{
    public enum CollisionLayer
    {
        Default = 0,
        Raycast = 1,
        Static = 2,
        AgentPlatform = 3,
        CaperBullet = 4,
        CaperItems = 5,
    }
}
