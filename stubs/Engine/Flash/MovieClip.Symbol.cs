// Stand-in: symbol creation of the engine's Flash movie clip. The SWF art is missing, so a symbol
// class gets, before its constructor body runs, a blank placeholder for each public display-object
// field that the SWF would bind: a new instance of the field's type, named after the field and added
// as a child. A class woven for fast access (see *.Fast.cs) is bound through its
// IFastAccess.SetFastValue with the tokens of its static __FastAccessMap; others (and a map that names
// no field: empty, or keyed by numbers alone) get the field set.
// The woven classes call the protected members below for what lies in their base classes. A
// placeholder that the class's constructor replaced with an object of its own leaves the clip before
// the clip first goes on a stage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixtarex.Aspects;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class MovieClip : IFastAccess
    {
        private const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Symbol classes whose construction is under way, so that a field of such a type
        /// gets no placeholder (which would build it again without end).</summary>
        [ThreadStatic]
        private static List<Type> _creating;

        [ThreadStatic]
        private static HashSet<FastTokenKey> _resolving;

        private static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>();

        /// <summary>A new instance of the symbol class T, with its placeholder children.</summary>
        public static T InstantiateFromStage<T>() where T : MovieClip, new()
        {
            return new T();
        }

        /// <summary>Looks key up for a woven class on behalf of its subclass; level is the number of
        /// woven classes between them. Gives 0 for a key that no woven class holds.</summary>
        protected static int __ne3d4c169e652bd281002979e(FastTokenKey key, int level)
        {
            var type = FindType(key.Type);
            var lookup = type != null ? TokenLookup(type) : null;
            _resolving = _resolving ?? new HashSet<FastTokenKey>();
            if (lookup == null || !_resolving.Add(key))
                return 0;
            try
            {
                return (int)lookup.Invoke(null, BindingFlags.DoNotWrapExceptions, null, new object[] { key, level }, null);
            }
            finally
            {
                _resolving.Remove(key);
            }
        }

        protected static int GetFastToken(FastTokenKey key, int level)
        {
            return __ne3d4c169e652bd281002979e(key, level);
        }

        protected static int GetFastTokenLevel(FastTokenKey key, int level)
        {
            return __ne3d4c169e652bd281002979e(key, level);
        }

        /// <summary>Writes the member of the woven class level + 1 steps above the most derived one,
        /// as its subclass passes on what is not its own.</summary>
        protected void __n93c51a8a61f0a7dde6eca4fe(int token, int level, object value)
        {
            FastAccessMethod(level, token, "SetFastValue").Invoke(this, BindingFlags.DoNotWrapExceptions, null, new[] { token, 0, value }, null);
        }

        /// <summary>Reads a member of a woven base class, as __n93c51a8a61f0a7dde6eca4fe writes it.</summary>
        protected object __n7e112281d370f3d69a0cd4d1(int token, int level)
        {
            return FastAccessMethod(level, token, "GetFastValue").Invoke(this, BindingFlags.DoNotWrapExceptions, null, new object[] { token, 0 }, null);
        }

        protected void SetFastValue(int token, int level, object value)
        {
            __n93c51a8a61f0a7dde6eca4fe(token, level, value);
        }

        protected object GetFastValue(int token, int level)
        {
            return __n7e112281d370f3d69a0cd4d1(token, level);
        }

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            throw new FastAccessException(token);
        }

        object IFastAccess.GetFastValue(int token, int level)
        {
            throw new FastAccessException(token);
        }

        private void BindSymbol()
        {
            var type = GetType();
            if (type.Assembly == typeof(MovieClip).Assembly)
                return;
            _creating = _creating ?? new List<Type>();
            _creating.Add(type);
            try
            {
                foreach (var binding in Bindings(type))
                {
                    if (binding.Field.GetValue(this) != null)
                        continue;
                    var child = Placeholder(binding.Field.FieldType, binding.Field.Name);
                    if (child == null)
                        continue;
                    (_placeholders ??= new List<KeyValuePair<FieldInfo, DisplayObject>>()).Add(new KeyValuePair<FieldInfo, DisplayObject>(binding.Field, child));
                    if (binding.Setter != null)
                        binding.Setter.Invoke(this, BindingFlags.DoNotWrapExceptions, null, new object[] { binding.Token, 0, child }, null);
                    else
                        binding.Field.SetValue(this, child);
                }
                BindLayout(type);
            }
            finally
            {
                _creating.RemoveAt(_creating.Count - 1);
            }
        }

        /// <summary>The placeholders put in for the fields, with their fields.</summary>
        private List<KeyValuePair<FieldInfo, DisplayObject>> _placeholders;

        /// <summary>A class that builds its own children assigns its fields in its constructor: the
        /// placeholders it replaced so are no part of it, and leave before it goes on a stage.</summary>
        private void DropReplacedPlaceholders()
        {
            if (_placeholders == null)
                return;
            foreach (var p in _placeholders)
            {
                if (p.Key.GetValue(this) != p.Value && p.Value.Parent == this)
                    RemoveChild(p.Value);
            }
            _placeholders = null;
        }

        private struct Binding
        {
            public FieldInfo Field;
            public MethodInfo Setter;
            public int Token;
        }

        private static readonly Dictionary<Type, List<Binding>> BindingsByType = new Dictionary<Type, List<Binding>>();

        /// <summary>The public display-object fields that type's symbol binds, base classes first,
        /// each with the woven setter and token of its class where it has them.</summary>
        private static List<Binding> Bindings(Type type)
        {
            lock (BindingsByType)
            {
                if (BindingsByType.TryGetValue(type, out var bindings))
                    return bindings;
            }
            var classes = new List<Type>();
            for (var t = type; t.Assembly != typeof(MovieClip).Assembly; t = t.BaseType)
                classes.Insert(0, t);
            var result = new List<Binding>();
            foreach (var t in classes)
            {
                var map = FastAccessMap(t);
                var setter = map != null && map.Count > 0 && map.Keys.All(k => k.Name != null) ? OwnFastAccessMethod(t, "SetFastValue") : null;
                var fields = setter != null
                    ? map.OrderBy(p => p.Value).Select(p => new Binding { Field = t.GetField(p.Key.Name, Declared | BindingFlags.Instance), Setter = setter, Token = p.Value & 0xFFFFFF })
                    : t.GetFields(Declared | BindingFlags.Instance).Select(f => new Binding { Field = f });
                result.AddRange(fields.Where(b => b.Field != null && b.Field.IsPublic && !b.Field.IsInitOnly && typeof(DisplayObject).IsAssignableFrom(b.Field.FieldType)));
            }
            lock (BindingsByType)
                BindingsByType[type] = result;
            return result;
        }

        private DisplayObject Placeholder(Type fieldType, string name)
        {
            if (fieldType.ContainsGenericParameters)
                return null;
            var type = !fieldType.IsAbstract ? fieldType : fieldType.IsAssignableFrom(typeof(MovieClip)) ? typeof(MovieClip) : null;
            if (type == null || _creating.Contains(type))
                return null;
            var ctor = type.GetConstructors()
                .Where(c => c.GetParameters().All(p => p.IsOptional))
                .OrderBy(c => c.GetParameters().Length)
                .FirstOrDefault();
            if (ctor == null)
                return null;
            var args = ctor.GetParameters().Select(p => p.DefaultValue == null || !p.ParameterType.IsEnum ? p.DefaultValue : Enum.ToObject(p.ParameterType, p.DefaultValue)).ToArray();
            var child = (DisplayObject)ctor.Invoke(BindingFlags.DoNotWrapExceptions, null, args, null);
            child.Name = name;
            AddChild(child);
            return child;
        }

        /// <summary>The method of the woven class level + 1 steps above the most derived one.</summary>
        private MethodInfo FastAccessMethod(int level, int token, string name)
        {
            var woven = new List<Type>();
            for (var t = GetType(); t != typeof(MovieClip); t = t.BaseType)
                if (OwnFastAccessMethod(t, name) != null)
                    woven.Add(t);
            if (level + 1 >= woven.Count)
                throw new FastAccessException(token);
            return OwnFastAccessMethod(woven[level + 1], name);
        }

        /// <summary>The IFastAccess method that type itself implements, or null.</summary>
        private static MethodInfo OwnFastAccessMethod(Type type, string name)
        {
            if (!typeof(IFastAccess).IsAssignableFrom(type))
                return null;
            var map = type.GetInterfaceMap(typeof(IFastAccess));
            int i = Array.FindIndex(map.InterfaceMethods, m => m.Name == name);
            return map.TargetMethods[i].DeclaringType == type ? map.TargetMethods[i] : null;
        }

        /// <summary>The woven class's token map, built by its static lookup on first use; or null.</summary>
        private static Dictionary<FastTokenKey, int> FastAccessMap(Type type)
        {
            var field = type.GetField("__FastAccessMap", Declared | BindingFlags.Static);
            if (field == null || field.FieldType != typeof(Dictionary<FastTokenKey, int>))
                return null;
            if (field.GetValue(null) == null)
                TokenLookup(type)?.Invoke(null, BindingFlags.DoNotWrapExceptions, null, new object[] { new FastTokenKey(null, null), 0 }, null);
            return (Dictionary<FastTokenKey, int>)field.GetValue(null);
        }

        /// <summary>The woven class's own static token lookup, int (FastTokenKey, int).</summary>
        private static MethodInfo TokenLookup(Type type)
        {
            return type.GetMethods(Declared | BindingFlags.Static).FirstOrDefault(m =>
                m.ReturnType == typeof(int) && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(FastTokenKey), typeof(int) }));
        }


        /// <summary>The type that "[Assembly.dll]Full.Name" names, among the loaded assemblies.</summary>
        private static Type FindType(string typeName)
        {
            if (typeName == null)
                return null;
            string name = typeName.Substring(typeName.IndexOf(']') + 1);
            lock (Types)
            {
                if (!Types.TryGetValue(name, out var type))
                    Types[name] = type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
                return type;
            }
        }
    }
}
