// Stand-in: the engine's reader of level files. Scenes are not written, so a level is given as lines
// of text (the host registers them by level path, see GameApplication.LevelBuilders), one object a
// line: "Object Name: Type.Name(Member=Value; List=a|b; Member={Member=Value}; Member=@Type.Member), Other.Type"
// ("Ixtarex.Engine.GameObject(LocalPosition={X=1})" sets the object's own values, its place).
// Loading the level creates each object under the world's root (or finds it: "Global Components",
// "Scene Components" and "Level Components" are the world's own; "Parent/Child" names one below
// another) and on it each component by its type's full name, with the values set before the
// component is created. A component already on an object that outlives level loads (level 0 loaded
// again) is not made twice. A type that no loaded assembly holds is reported and skipped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Ixtarex.Engine
{
    public static class LevelFile
    {
        /// <summary>Creates in world the objects and components of the level's lines.</summary>
        public static void Create(World world, IEnumerable<string> lines)
        {
            loading = world;
            foreach (var line in lines)
            {
                int colon = line.IndexOf(':');
                var obj = world.Root;
                bool kept = false;
                foreach (var name in line.Substring(0, colon).Split('/'))
                {
                    obj = obj.GetChildByName(name.Trim()) ?? obj.AddGameObject(null, name.Trim());
                    kept |= obj.KeepOnLoad;
                }
                foreach (var entry in SplitTop(line.Substring(colon + 1), ','))
                {
                    int open = entry.IndexOf('(');
                    var typeName = (open < 0 ? entry : entry.Substring(0, open)).Trim();
                    var type = FindType(typeName);
                    if (type == null)
                    {
                        EngineLog.Info("engine", "level " + world.CurrentLevelPath + ": " + typeName + " is not in the build");
                        continue;
                    }
                    // The engine makes no display-only component in a headless world, no server's own in a client world.
                    if (!Replication.Takes(type, world.IsServer(), world.Headless))
                        continue;
                    if (kept && obj.Components.Any(c => c.GetType() == type))
                        continue;
                    var values = open < 0 ? new List<string>() : SplitTop(entry.Substring(open + 1, entry.LastIndexOf(')') - open - 1), ';');
                    if (type == typeof(GameObject))
                    {
                        foreach (var v in values)
                            Set(obj, v.Substring(0, v.IndexOf('=')).Trim(), v.Substring(v.IndexOf('=') + 1).Trim());
                        continue;
                    }
                    obj.AddComponent(type, c =>
                    {
                        foreach (var v in values)
                            Set(c, v.Substring(0, v.IndexOf('=')).Trim(), v.Substring(v.IndexOf('=') + 1).Trim());
                    });
                }
            }
        }

        /// <summary>The world whose level is being created.</summary>
        [ThreadStatic] private static World loading;

        /// <summary>The type of that full name in the loaded assemblies, or null.</summary>
        public static Type FindType(string fullName)
        {
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName)).FirstOrDefault(t => t != null);
        }

        /// <summary>Sets member of target to text: a type by its full name, an enum value, a number, an
        /// object of a type with a constructor from a string, "{Member=Value; ...}", or "@Type.Member" (that
        /// member of the world's component of that type), an object of the level by its name (or its component of the member's type); a list member
        /// takes items separated by '|', a dictionary "{Key=Value; ...}".</summary>
        private static void Set(object target, string member, string text)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
            var type = target.GetType();
            var property = type.GetProperty(member, all);
            var field = property == null ? type.GetField(member, all) : null;
            var memberType = property?.PropertyType ?? field?.FieldType
                ?? throw new MissingMemberException(type.FullName, member);
            var current = property != null ? property.GetValue(target) : field.GetValue(target);
            if (current is IDictionary dictionary)
            {
                var types = memberType.GetGenericArguments();
                foreach (var v in SplitTop(text.Substring(1, text.Length - 2), ';'))
                    dictionary[Convert(v.Substring(0, v.IndexOf('=')).Trim(), types[0])] = Convert(v.Substring(v.IndexOf('=') + 1).Trim(), types[1]);
                return;
            }
            if (current is IList list && memberType != typeof(string))
            {
                var itemType = memberType.IsArray ? memberType.GetElementType() : memberType.GetGenericArguments().First();
                foreach (var item in text.Split('|'))
                    list.Add(Convert(item.Trim(), itemType));
                return;
            }
            var value = Convert(text, memberType);
            if (property != null)
                property.SetValue(target, value);
            else
                field.SetValue(target, value);
        }

        private static object Convert(string text, Type type)
        {
            if (type == typeof(Type))
            {
                var found = FindType(text);
                if (found == null)
                    EngineLog.Info("engine", "level data: " + text + " is not in the build");
                return found;
            }
            if (type.IsEnum)
                return Enum.Parse(type, text);
            if (text.StartsWith("@"))
            {
                // A member of a component created before: "@Type.Full.Name.Member".
                int dot = text.LastIndexOf('.');
                var of = FindType(text.Substring(1, dot - 1));
                var component = loading.Root.AllComponents.FirstOrDefault(c => of != null && of.IsInstanceOfType(c));
                return component == null ? null : of.GetProperty(text.Substring(dot + 1)).GetValue(component);
            }
            if (type == typeof(string))
                return text;
            if (typeof(IList).IsAssignableFrom(type) && type.IsGenericType)
            {
                var items = (IList)Activator.CreateInstance(type);
                foreach (var item in text.Split('|'))
                    items.Add(Convert(item.Trim(), type.GetGenericArguments()[0]));
                return items;
            }
            if (type == typeof(GameObject))
                return loading.Root.GetChildByName(text, true);
            if (typeof(Component).IsAssignableFrom(type))
                return loading.Root.GetChildByName(text, true)?.Components.FirstOrDefault(type.IsInstanceOfType);
            if (text.StartsWith("{"))
            {
                var item = Activator.CreateInstance(type);
                foreach (var v in SplitTop(text.Substring(1, text.Length - 2), ';'))
                    Set(item, v.Substring(0, v.IndexOf('=')).Trim(), v.Substring(v.IndexOf('=') + 1).Trim());
                return item;
            }
            var fromString = type.GetConstructor(new[] { typeof(string) });
            if (fromString != null)
                return fromString.Invoke(new object[] { text });
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary>Splits text at separator where it is outside parentheses.</summary>
        private static List<string> SplitTop(string text, char separator)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i <= text.Length; i++)
            {
                if (i == text.Length || (text[i] == separator && depth == 0))
                {
                    if (text.Substring(start, i - start).Trim().Length > 0)
                        parts.Add(text.Substring(start, i - start).Trim());
                    start = i + 1;
                }
                else if (text[i] == '(' || text[i] == '{')
                    depth++;
                else if (text[i] == ')' || text[i] == '}')
                    depth--;
            }
            return parts;
        }
    }
}
