using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixtarex.Engine;
using Ixtarex.Engine.TableLoader;
using Ixtarex.Util;
using Newtonsoft.Json.Linq;
using Table = Ixtarex.Engine.Database.Table;

namespace Ixtarex.OnlinePlatform
{
    /// <summary>
    /// A table database: the tables of a workbook, read from the JSON that ships beside it (the
    /// workbook's name with ".json": { "Table": [ { "Column": value, ... }, ... ], ... }).
    /// GetTable makes the rows of a table objects of the table class's element type, each column
    /// set on the property of its name or [ColumnName].
    /// </summary>
    public class Database
    {
        readonly Dictionary<string, object> loaded = new Dictionary<string, object>();

        public Database(Dictionary<string, Table> tables)
        {
            Tables = tables;
        }

        public Dictionary<string, Table> Tables { get; }

        /// <summary>The database of the workbook at path; null when its data file is missing.</summary>
        public static Database Load(string path)
        {
            string data = Path.ChangeExtension(path, ".json");
            if (string.IsNullOrEmpty(path) || !AssetStream.Exists(data))
                return null;
            var tables = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
            foreach (var property in JObject.Parse(AssetStream.ReadAllText(data)).Properties())
            {
                var rows = (property.Value as JArray ?? new JArray()).OfType<JObject>().ToList();
                var fields = rows.SelectMany(x => x.Properties().Select(p => p.Name)).Distinct().ToList();
                tables[property.Name] = new Table(property.Name, fields, rows.Select(r => fields.Select(f => (object)r[f]).ToArray()).ToList());
            }
            return new Database(tables);
        }

        /// <summary>The table of that name as a T (made once); null when there is no such table.</summary>
        public T GetTable<T>(string name) where T : class, new()
        {
            if (loaded.TryGetValue(name, out var done))
                return done as T;
            if (!Tables.TryGetValue(name, out var table))
                return null;
            var result = new T();
            Fill(result, table);
            loaded[name] = result;
            return result;
        }

        static void Fill(object target, Table table)
        {
            Type elementType = ElementType(target.GetType());
            var add = target.GetType().GetMethod("AddElement", new[] { typeof(object) });
            int typeColumn = -1;
            var listTable = target.GetType().GetMethod("GetElementTypeColumnIndex");
            if (listTable != null)
                typeColumn = (int)listTable.Invoke(target, new object[] { table });
            foreach (var row in table.Rows)
            {
                var type = elementType;
                if (typeColumn >= 0)
                    type = (Type)target.GetType().GetMethod("GetElementType").Invoke(target, new object[] { (string)(row[typeColumn] as JToken) }) ?? elementType;
                var element = Activator.CreateInstance(type, true);
                for (int i = 0; i < table.Fields.Count; i++)
                {
                    var cell = row[i] as JToken;
                    if (cell == null || cell.Type == JTokenType.Null)
                        continue;
                    var property = Column(type, table.Fields[i]);
                    if (property != null)
                        property.SetValue(element, cell.ToObject(property.PropertyType));
                }
                add.Invoke(target, new[] { element });
            }
        }

        static PropertyInfo Column(Type type, string field)
        {
            var properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(x => x.GetSetMethod(true) != null).ToList();
            return properties.FirstOrDefault(x => x.GetCustomAttributes<ColumnNameAttribute>().Any(a => string.Equals(a.Name, field, StringComparison.OrdinalIgnoreCase)))
                ?? properties.FirstOrDefault(x => !x.GetCustomAttributes<ColumnNameAttribute>().Any() && string.Equals(x.Name, field, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The row class of a table class: the element type argument of its generic table base.</summary>
        static Type ElementType(Type tableType)
        {
            for (var t = tableType; t != null; t = t.BaseType)
            {
                if (t.IsGenericType)
                {
                    var definition = t.GetGenericTypeDefinition();
                    if (definition == typeof(GenericListTable<>))
                        return t.GetGenericArguments()[0];
                    if (definition == typeof(GenericTable<,>))
                        return t.GetGenericArguments()[1];
                }
            }
            throw new ArgumentException(tableType + " is no table class");
        }
    }
}
