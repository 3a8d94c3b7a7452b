using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace DB
{
    /// <summary>Lookups of a row by its id, in the table that holds rows of its type.</summary>
    public partial class Database
    {
        public GamePlay theGamePlay = new GamePlay();

        /// <summary>No row has id 0: it names no row.</summary>
        public const int InvalidID = 0;

        /// <summary>The database that DatabaseComponent loaded last.</summary>
        public static Database Instance { get; set; }

        private static readonly Dictionary<Type, FieldInfo> s_tables = new Dictionary<Type, FieldInfo>();

        /// <summary>The row of type T whose m_id is id; null when the table holds none.</summary>
        public T Get<T>(Enum id) where T : class
        {
            foreach (T row in Table<T>())
            {
                if (Equals(row.GetType().GetField("m_id").GetValue(row), id))
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>The rows of the table of type T (none when no table holds that type).</summary>
        private IEnumerable<T> Table<T>() where T : class
        {
            FieldInfo field;
            lock (s_tables)
            {
                if (!s_tables.TryGetValue(typeof(T), out field))
                {
                    field = Array.Find(typeof(Database).GetFields(), f => f.FieldType == typeof(List<T>));
                    s_tables[typeof(T)] = field;
                }
            }
            return (IEnumerable<T>)field?.GetValue(this) ?? Array.Empty<T>();
        }
    }
}
