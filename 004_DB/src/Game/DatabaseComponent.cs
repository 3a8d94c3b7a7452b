using DB;
using System;
using Ixtarex.Engine;
using Ixtarex.Sequences;

namespace Game
{
        /// <summary>
        /// Engine component that hands out the loaded Database and the GUI cache and lets listeners
        /// subscribe to reload notices.
        /// </summary>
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
                    // Delegate.Combine returns a new delegate each time, and the field is replaced
                    // with it. Adding a null handler leaves the list as it was.
                    m_onDatabaseReload = (EventHandler)Delegate.Combine(m_onDatabaseReload, value);
                }
                remove
                {
                    // Removes the last matching subscription. Removing a handler that was never
                    // added changes nothing.
                    m_onDatabaseReload = (EventHandler)Delegate.Remove(m_onDatabaseReload, value);
                }
            }

            public Database Database
            {
                get
                {
                    return m_database;
                }
                // Only this class can replace the Database instance.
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
        }
}
