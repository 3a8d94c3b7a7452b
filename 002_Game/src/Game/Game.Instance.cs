using Ixtarex.Engine;

namespace Game
{
    /// <summary>
    /// The running game as the daily-login manager names it (Game.Instance): the components of the application's
    /// world, the database and the loaders of the game's files and of the network time.
    /// </summary>
    public partial class Game
    {
        public static Game Instance { get; } = new Game();

        public CustomFileLoader m_custom_file_loader = new CustomFileLoader();

        public CustomTimeLoader m_custom_time_loader = new CustomTimeLoader();

        public DB.Database Database
        {
            get { return DB.Database.Instance; }
        }

        /// <summary>The first component of type T in the running application's world, or null.</summary>
        public T GetComponent<T>() where T : class
        {
            return GameApplication.Instance?.World?.GetGlobalComponent<T>();
        }
    }
}
