/*
 * Engine component that loads the game database from a JSON file when it starts and again on each
 * later Load call. Load deserializes the file at Path into a Database, replaces the GUI cache and
 * publishes the result as Database.Instance. It then notifies OnLoaded subscribers and, on every
 * load after the first, OnDatabaseReload subscribers.
 */
using DB;
using System;
using Ixtarex.Engine;
using Ixtarex.Sequences;

namespace Game
{
        [Component("DatabaseComponent", false)]
        [Scriptable]
        public class DatabaseComponent : Component
        {
            private EventHandler m_onDatabaseReload;

            private string m_path;

            private Database m_database;

            private DatabaseGUICache m_guiCache;

            public event EventHandler OnDatabaseReload
            {
                add
                {
                    m_onDatabaseReload = (EventHandler)Delegate.Combine(m_onDatabaseReload, value);
                }
                remove
                {
                    m_onDatabaseReload = (EventHandler)Delegate.Remove(m_onDatabaseReload, value);
                }
            }

            public Database Database
            {
                get
                {
                    return m_database;
                }
                private set
                {
                    m_database = value;
                }
            }

            public DatabaseGUICache GUICache
            {
                get
                {
                    return m_guiCache;
                }
            }

            /// <summary>The database file, a JSON object whose keys are the Database's table fields.</summary>
            public string Path
            {
                get { return m_path; }
                set { m_path = value; }
            }

            /// <summary>Raised with each database loaded.</summary>
            public event Action<Database> OnLoaded;

            public override void OnStart()
            {
                base.OnStart();
                Load();
            }

            /// <summary>
            /// Reads the file at Path from the program's data into a new Database, which becomes Database.Instance;
            /// a reload raises OnDatabaseReload after OnLoaded.
            /// </summary>
            public void Load()
            {
                // A load counts as a reload only when a non-null Database is already held. If
                // deserialization returned null, the next Load is treated as a first load again.
                bool reload = m_database != null;
                // If reading or deserializing throws, nothing below runs: the previous Database,
                // GUI cache and Instance stay in place and no event fires.
                Database = Newtonsoft.Json.JsonConvert.DeserializeObject<Database>(AssetStream.ReadAllText(m_path));
                m_guiCache = new DatabaseGUICache();
                // Instance is set before OnLoaded, so handlers that read Database.Instance already
                // see the new data.
                DB.Database.Instance = m_database;
                OnLoaded?.Invoke(m_database);
                if (reload)
                {
                    m_onDatabaseReload?.Invoke(this, EventArgs.Empty);
                }
            }
        }
}
