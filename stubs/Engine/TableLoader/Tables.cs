// Stand-in: the engine's data tables (Ixtarex.Engine.TableLoader). A row is an element object whose
// properties hold its columns (ColumnNameAttribute names a column that differs from the property);
// its key is its Id property. A table keeps its rows by key, in the order they were added.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine.TableLoader
{
    public abstract class GenericElement<TKey>
    {
        /// <summary>The row's key: its Id property.</summary>
        public virtual TKey GetKey()
        {
            var id = GetType().GetProperty("Id")?.GetValue(this);
            return id is TKey key ? key : default;
        }
    }

    public class GenericTable<TKey, TElement> : IEnumerable<TElement>, ITableData
    {
        public GenericTable() : this(null) { }

        protected GenericTable(IEqualityComparer<TKey> comparer)
        {
            Table = new Dictionary<TKey, TElement>(comparer ?? EqualityComparer<TKey>.Default);
        }

        public Dictionary<TKey, TElement> Table { get; }

        public TElement this[TKey key]
        {
            get { return Table[key]; }
        }

        public int Count
        {
            get { return Table.Count; }
        }

        /// <summary>Adds a row under its key (a later row with the same key replaces it).</summary>
        public virtual void AddElement(object element)
        {
            var row = (TElement)element;
            Table[((GenericElement<TKey>)element).GetKey()] = row;
        }

        public virtual void Clear()
        {
            Table.Clear();
        }

        public bool ContainsKey(TKey key)
        {
            return Table.ContainsKey(key);
        }

        public IEnumerable<TKey> Keys
        {
            get { return Table.Keys; }
        }

        public void FillDataWithTable(Ixtarex.Engine.Database.Table table)
        {
            FillDataWithTableImpl(table);
        }

        /// <summary>Adds one element per row of the table.</summary>
        protected virtual void FillDataWithTableImpl(Ixtarex.Engine.Database.Table table)
        {
            TableRows.Fill(table, typeof(TElement), null, AddElement);
        }

        public IEnumerator<TElement> GetEnumerator()
        {
            return Table.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A table keyed by text, whatever its case.</summary>
    public class CaseInsensitiveTable<TElement> : GenericTable<string, TElement>
    {
        public CaseInsensitiveTable() : base(StringComparer.OrdinalIgnoreCase) { }
    }

    /// <summary>A table of rows without keys, in the order they were added.</summary>
    public class GenericListTable<TElement> : IEnumerable<TElement>, ITableData
    {
        public List<TElement> Table { get; } = new List<TElement>();

        /// <summary>The class of a row whose type column holds typeName; null for the table's element class.</summary>
        public virtual Type GetElementType(string typeName)
        {
            return null;
        }

        /// <summary>The column that names each row's class; -1 when all rows are of the element class.</summary>
        public virtual int GetElementTypeColumnIndex(Ixtarex.Engine.Database.Table table)
        {
            return -1;
        }

        public void FillDataWithTable(Ixtarex.Engine.Database.Table table)
        {
            FillDataWithTableImpl(table);
        }

        /// <summary>Adds one element per row, of the class the type column names when there is one.</summary>
        protected virtual void FillDataWithTableImpl(Ixtarex.Engine.Database.Table table)
        {
            int typeColumn = GetElementTypeColumnIndex(table);
            TableRows.Fill(table, typeof(TElement), typeColumn < 0 ? null : row => GetElementType(row[typeColumn] as string), AddElement);
        }

        public virtual void AddElement(object element)
        {
            Table.Add((TElement)element);
        }

        public virtual void Clear()
        {
            Table.Clear();
        }

        public IEnumerator<TElement> GetEnumerator()
        {
            return Table.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
