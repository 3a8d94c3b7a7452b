using Ixtarex.Engine;
using Ixtarex.Engine.TableLoader;
using Ixtarex.OnlinePlatform;

namespace Game
{
    /// <summary>
    /// A component whose settings come from a table database: the workbook (DatabasePath) and the
    /// table it reads (Table).
    /// </summary>
    public class PropertyTableComponent : Component
    {
        Database database;

        public string DatabasePath { get; set; }

        public string Table { get; set; }

        /// <summary>The table of that name of the component's workbook; null when there is none.</summary>
        public T GetTable<T>(string name) where T : class, ITableData, new()
        {
            database ??= Database.Load(DatabasePath);
            return database?.GetTable<T>(name);
        }
    }
}
