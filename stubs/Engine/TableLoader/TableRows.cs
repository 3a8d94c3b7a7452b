// Stand-in: how the engine's table loader fills a table object from a table as read: each row
// becomes an object of the element class (or of the class the row's type column names), each
// column set on the property of the column's name or [ColumnName], converted to its type.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Ixtarex.Engine.Database;

namespace Ixtarex.Engine.TableLoader
{
    /// <summary>A table object that the loader fills from a table as read.</summary>
    public interface ITableData
    {
        void FillDataWithTable(Table table);
    }

    public static class TableRows
    {
        /// <summary>Adds one element per row through add; typeOf gives a row's class (null: elementType).</summary>
        public static void Fill(Table table, Type elementType, Func<object[], Type> typeOf, Action<object> add)
        {
            foreach (var row in table.Rows)
            {
                var type = typeOf?.Invoke(row) ?? elementType;
                var element = Activator.CreateInstance(type, true);
                for (int i = 0; i < table.Fields.Count && i < row.Length; i++)
                {
                    if (row[i] == null)
                        continue;
                    var property = Column(type, table.Fields[i]);
                    if (property != null)
                        property.SetValue(element, Convert(row[i], property.PropertyType));
                }
                add(element);
            }
        }

        static PropertyInfo Column(Type type, string field)
        {
            var properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(x => x.GetSetMethod(true) != null).ToList();
            return properties.FirstOrDefault(x => x.GetCustomAttributes<ColumnNameAttribute>().Any(a => string.Equals(a.Name, field, StringComparison.OrdinalIgnoreCase)))
                ?? properties.FirstOrDefault(x => !x.GetCustomAttributes<ColumnNameAttribute>().Any() && string.Equals(x.Name, field, StringComparison.OrdinalIgnoreCase));
        }

        static object Convert(object value, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value))
                return value;
            if (type.IsEnum)
                return value is string text ? Enum.Parse(type, text, true) : Enum.ToObject(type, value);
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
