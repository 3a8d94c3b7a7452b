using System.Collections.Generic;

namespace Ixtarex.OnlinePlatform
{
    /// <summary>
    /// The table databases of each user, by workbook: loaded the first time a user asks for one.
    /// </summary>
    public static class PerUserDatabase
    {
        static readonly Dictionary<(string, Credential), Database> databases = new Dictionary<(string, Credential), Database>();

        public static Database GetDatabase(string path, Credential fedId, bool international)
        {
            lock (databases)
            {
                if (!databases.TryGetValue((path, fedId), out var database))
                {
                    database = Database.Load(path);
                    if (database != null)
                        databases[(path, fedId)] = database;
                }
                return database;
            }
        }
    }
}
