using System;
using DB;

namespace UserInterface.Core.Navigation
{
    /// <summary>A reference to a database row of type T by its id; labelled by the row's name.</summary>
    public struct EntityRef<T> where T : class
    {
        public Enum id;

        public static explicit operator EntityRef<T>(Athlete.ID id)
        {
            return new EntityRef<T> { id = id };
        }

        /// <summary>The row's name (its m_name), or the id when the database holds no such row.</summary>
        public string Label(Database database)
        {
            T row = database == null ? null : database.Get<T>(id);
            object name = row == null ? null : row.GetType().GetField("m_name")?.GetValue(row);
            return name != null ? name.ToString() : Convert.ToString(id);
        }
    }
}
