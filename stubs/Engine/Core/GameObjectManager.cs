// Stand-in: a world's object manager as older engine code names it: it finds the object of the camera the
// world is seen through.
namespace Ixtarex.Engine
{
    public class GameObjectManager
    {
        private readonly World world;

        public GameObjectManager(World world)
        {
            this.world = world;
        }

        /// <summary>The object of the world's main camera; null while it has none.</summary>
        public GameObject FindActiveCamera()
        {
            return world.MainCamera?.GameObject;
        }
    }

    public partial class World
    {
        public GameObjectManager GameObjectManager
        {
            get { return new GameObjectManager(this); }
        }
    }
}
