using Game;

namespace Ixtarex.Engine
{
    /// <summary>
    /// The game database of a world (its DatabaseGameComponent), for every namespace that deals with
    /// worlds and components.
    /// </summary>
    public static class DatabaseGameExtensions
    {
        public static DatabaseGameComponent GetDatabaseGameComponent(this World world)
        {
            return world.GetGlobalComponent<DatabaseGameComponent>();
        }

        /// <summary>The world's game database; null when the world has no DatabaseGameComponent.</summary>
        public static DBGame.Database GetDatabaseGame(this World world)
        {
            return world.GetDatabaseGameComponent()?.Database;
        }

        public static DBGame.Database GetDatabaseGame(this Component component)
        {
            return component.World.GetDatabaseGame();
        }
    }
}
