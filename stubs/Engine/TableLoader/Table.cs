// Stand-in: one table of the engine's table database as it was read: its column names and its rows
// (one value per column).
using System;
using System.Collections.Generic;

namespace Ixtarex.Engine.Database
{
    public class Table
    {
        public Table(string name, IList<string> fields, IList<object[]> rows)
        {
            Name = name;
            Fields = new List<string>(fields);
            Rows = new List<object[]>(rows);
        }

        public string Name { get; }

        public List<string> Fields { get; }

        public List<object[]> Rows { get; }

        /// <summary>The column's index, or -1 when the table has no such column.</summary>
        public int GetFieldIndex(string name)
        {
            return Fields.FindIndex(x => string.Equals(x, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
