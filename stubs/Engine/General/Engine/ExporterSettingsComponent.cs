// Stand-in: the engine's settings exporter. It writes the values applied to the settings
// components' ExportSettings properties into the file each names, under the attribute's key path.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixtarex.Aspects;
using Newtonsoft.Json.Linq;

namespace Ixtarex.Engine
{
    public partial class ExporterSettingsComponent : Component
    {
        public enum FileType
        {
            Json,
        }

        public enum FileId
        {
            Glue,
            GlfMakeConfig,
        }

        /// <summary>The file's JSON text with the values of settings in the world that export to it.</summary>
        public string Export(FileId file)
        {
            var root = new JObject();
            foreach (var settings in World.Root.AllComponents.OfType<AbstractSettingsComponent>())
            {
                foreach (var pair in settings.ExportedValues)
                {
                    foreach (var attribute in pair.Key.GetCustomAttributes<ExportSettingsAttribute>().Where(a => a.File == file))
                    {
                        var node = root;
                        for (int i = 0; i < attribute.Path.Length - 1; i++)
                        {
                            if (!(node[attribute.Path[i]] is JObject child))
                                node[attribute.Path[i]] = child = new JObject();
                            node = child;
                        }
                        node[attribute.Path[attribute.Path.Length - 1]] = ToToken(pair.Value);
                    }
                }
            }
            return root.ToString();
        }

        /// <summary>Plain values as they are; lists as arrays; other objects by their fields, without a leading underscore.</summary>
        private static JToken ToToken(object value)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value is decimal)
                return value == null ? JValue.CreateNull() : new JValue(value);
            if (value is IEnumerable list)
                return new JArray(list.Cast<object>().Select(ToToken));
            var o = new JObject();
            foreach (var field in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                o[field.Name.TrimStart('_')] = ToToken(field.GetValue(value));
            return o;
        }
    }
}
