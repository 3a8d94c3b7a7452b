// Stand-in: the engine's scene helpers, called as SceneExtentions.IsServer(world).
namespace Ixtarex.Engine
{
    public static class SceneExtentions
    {
        /// <summary>Whether the world runs the server's side.</summary>
        public static bool IsServer(World world)
        {
            return world.IsServer == true;
        }
    }
}
