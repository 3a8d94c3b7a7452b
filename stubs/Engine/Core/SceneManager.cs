// Stand-in: the engine's scene manager as older engine code names it (a debug component's switches reload the
// scene): the current scene is the application's world; reloading it loads its level again.
using System.Threading.Tasks;

namespace Ixtarex.Engine
{
    public static class SceneManager
    {
        public static World CurrentScene()
        {
            return GameApplication.Instance?.World;
        }

        /// <summary>Loads the level given, or with none the world's current level again (at the start of its next frame).</summary>
        public static Task ReloadScene(this World world, LevelArguments arguments)
        {
            return world.LoadLevel(arguments ?? LevelArguments.FromFile(world.CurrentLevelPath));
        }
    }
}
