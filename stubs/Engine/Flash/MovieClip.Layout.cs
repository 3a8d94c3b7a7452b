// Stand-in: the SWF files' symbols as text. The SWF art is missing; what the UI code also needs of a
// symbol is the children it looks up by name (GetChildByName) rather than through a field. A file
// that FlashEngine.GetFile loads may stand in for the SWF as a plain text layout, one block a symbol
// class: its full name on a line, then one indented line a named child, "path Full.Type.Name", where
// path is the child's name or a dotted path through children already there ("content.message").
// When a symbol of that class is created, each listed child that is not there yet is made blank
// (a new instance of its type) under its name, after the field placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Ixtarex.Engine
{
    public partial class FlashEngine
    {
        /// <summary>The named children of each symbol class, from the layouts loaded.</summary>
        internal static readonly Dictionary<string, List<KeyValuePair<string, string>>> SymbolChildren = new Dictionary<string, List<KeyValuePair<string, string>>>();

        /// <summary>Reads the text layout that stands in for the SWF file at path, if there is one.</summary>
        private static void LoadLayout(string path)
        {
            string file = Path.Combine(DataRoot, path);
            if (!File.Exists(file))
                return;
            List<KeyValuePair<string, string>> children = null;
            foreach (var raw in File.ReadAllLines(file))
            {
                var line = raw.TrimEnd();
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#", StringComparison.Ordinal))
                    continue;
                var parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                lock (SymbolChildren)
                {
                    if (!char.IsWhiteSpace(line[0]))
                    {
                        if (!SymbolChildren.TryGetValue(parts[0], out children))
                            SymbolChildren[parts[0]] = children = new List<KeyValuePair<string, string>>();
                    }
                    else if (children != null && parts.Length == 2 && !children.Any(c => c.Key == parts[0]))
                    {
                        children.Add(new KeyValuePair<string, string>(parts[0], parts[1]));
                    }
                }
            }
        }
    }
}

namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class MovieClip
    {
        /// <summary>Adds the named children that the loaded layouts give type's classes, base classes
        /// first.</summary>
        private void BindLayout(Type type)
        {
            var classes = new List<Type>();
            for (var t = type; t != null && t.Assembly != typeof(MovieClip).Assembly; t = t.BaseType)
                classes.Insert(0, t);
            foreach (var t in classes)
            {
                List<KeyValuePair<string, string>> children;
                lock (FlashEngine.SymbolChildren)
                {
                    if (!FlashEngine.SymbolChildren.TryGetValue(t.FullName, out children))
                        continue;
                    children = children.ToList();
                }
                foreach (var child in children)
                {
                    var names = child.Key.Split('.');
                    DisplayObjectContainer container = this;
                    for (int i = 0; i < names.Length - 1 && container != null; i++)
                        container = container.GetChildByName(names[i]) as DisplayObjectContainer;
                    var name = names[names.Length - 1];
                    var childType = FindType(child.Value);
                    if (container == null || childType == null || container.GetChildByName(name) != null || _creating.Contains(childType))
                        continue;
                    var ctor = childType.GetConstructors()
                        .Where(c => c.GetParameters().All(p => p.IsOptional))
                        .OrderBy(c => c.GetParameters().Length)
                        .FirstOrDefault();
                    if (ctor == null)
                        continue;
                    var args = ctor.GetParameters().Select(p => p.DefaultValue == null || !p.ParameterType.IsEnum ? p.DefaultValue : Enum.ToObject(p.ParameterType, p.DefaultValue)).ToArray();
                    var made = (DisplayObject)ctor.Invoke(BindingFlags.DoNotWrapExceptions, null, args, null);
                    made.Name = name;
                    container.AddChild(made);
                }
            }
        }
    }
}
