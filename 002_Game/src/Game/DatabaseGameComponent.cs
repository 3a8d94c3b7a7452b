using System;
using Ixtarex.Engine;

namespace Game
{
    /// <summary>
    /// The game's database (DBGame): read from DatabasePath when the component is created; then
    /// Initialized holds and OnDatabaseReload is raised.
    /// </summary>
    [Component("Game Specific/Database Game", false)]
    [KeepInHeadlessMode(true)]
    public class DatabaseGameComponent : Component
    {
        public string DatabasePath { get; set; } = "Iris/GameOfChampions_gamedb.json";

        public DBGame.Database Database { get; private set; }

        public bool Initialized { get; private set; }

        public event EventHandler OnDatabaseReload;

        protected override void OnCreate()
        {
            base.OnCreate();
            var database = new DBGame.Database();
            if (!DBGame.DatabaseReader.Read(AssetStream.ReadAllText(DatabasePath), database))
                throw new InvalidOperationException("The game database " + DatabasePath + " could not be read");
            Database = database;
            Initialized = true;
            OnDatabaseReload?.Invoke(this, EventArgs.Empty);
        }
    }
}
