/*
 * Gives World a lookup of its scene child named "MetaGame", where metagame components live.
 */
using Ixtarex.Engine;

namespace Game
{
    internal static class GameplaySceneExtentions
    {
        public static GameObject GetMetaGame(this World world)
        {
            return world.SceneComponents.GetChildByName("MetaGame", false);
        }
    }
}
