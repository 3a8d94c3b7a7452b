using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Engine.TableLoader;
using Newtonsoft.Json.Linq;
using Table = Ixtarex.Engine.Database.Table;

namespace Ixtarex.OnlinePlatform
{
    /// <summary>
    /// A table database: the tables of a workbook, read from the JSON that ships beside it (the
    /// workbook's name with ".json": { "Table": [ { "Column": value, ... }, ... ], ... }). GetTable
    /// fills a table object of the asked class from a table, once.
    /// </summary>
    public class Database
    {
        readonly Dictionary<string, object> filled = new Dictionary<string, object>();

        public Database(Dictionary<string, Table> tables)
        {
            Tables = tables;
        }

        public Dictionary<string, Table> Tables { get; }

        /// <summary>The database of the workbook at path; null when its data file is missing.</summary>
        public static Database Load(string path)
        {
            string data = string.IsNullOrEmpty(path) ? null : Path.ChangeExtension(path, ".json");
            if (data == null || !AssetStream.Exists(data))
                return null;
            var tables = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
            foreach (var property in JObject.Parse(AssetStream.ReadAllText(data)).Properties())
            {
                var rows = (property.Value as JArray ?? new JArray()).OfType<JObject>().ToList();
                var fields = rows.SelectMany(x => x.Properties().Select(p => p.Name)).Distinct().ToList();
                tables[property.Name] = new Table(property.Name, fields, rows.Select(r => fields.Select(f => (r[f] as JValue)?.Value).ToArray()).ToList());
            }
            return new Database(tables);
        }

        /// <summary>The table of that name as a T (filled once); null when there is no such table.</summary>
        public T GetTable<T>(string name) where T : class, ITableData, new()
        {
            if (filled.TryGetValue(name, out var done))
                return done as T;
            if (!Tables.TryGetValue(name, out var table))
                return null;
            var result = new T();
            result.FillDataWithTable(table);
            filled[name] = result;
            return result;
        }
    }
}
