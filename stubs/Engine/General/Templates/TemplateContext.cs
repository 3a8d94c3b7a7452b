// Stand-in: the engine's conversion between objects and template trees. A converter turns an object
// into a node and back; the ones the code registers (TemplateActivator.AddConverter) are asked first,
// then DefaultConverter does the plain work: members of an object (public fields and settable
// properties, and non-public fields marked [TemplateIgnore(false)], without those marked
// [TemplateIgnore]), entries of a dictionary, items of a list; an object's node names its type, so that
// one held as its base type comes back as what it was.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixtarex.Engine;
using Newtonsoft.Json.Linq;

namespace Ixtarex.Templates
{
    [Flags]
    public enum ApplyOptions
    {
        Default = 0,
        Level1 = 1,
        All = 0xff,
    }

    public interface ITemplateConverter
    {
        bool CanConvertToTemplate(object sourceInstance);
        bool CanConvertFromTemplate(Type targetType, TNode sourceNode);
        TNode ConvertToTemplate(object sourceInstance, TemplateContext context);
        object ConvertFromTemplate(Type targetType, TNode sourceNode, TemplateContext context);
    }

    public static class TemplateActivator
    {
        internal static readonly List<ITemplateConverter> Converters = new List<ITemplateConverter>();

        /// <summary>Registers a converter once per converter type (the last one registered wins).</summary>
        public static void AddConverter(ITemplateConverter converter)
        {
            lock (Converters)
            {
                Converters.RemoveAll(c => c.GetType() == converter.GetType());
                Converters.Insert(0, converter);
            }
        }
    }

    public class TemplateContext
    {
        private static readonly Dictionary<string, Type> componentTypes = new Dictionary<string, Type>();
        private readonly HashSet<object> converting = new HashSet<object>(ReferenceEqualityComparer.Instance);

        /// <summary>The converter for the node read as targetType: a registered one, else the default.</summary>
        public ITemplateConverter GetConverter(TNode node, Type targetType, out Type converterType)
        {
            converterType = targetType;
            lock (TemplateActivator.Converters)
            {
                var c = TemplateActivator.Converters.FirstOrDefault(x => x.CanConvertFromTemplate(targetType, node));
                if (c != null)
                    return c;
            }
            return new DefaultConverter(targetType);
        }

        internal static bool IsValueType(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(DateTimeOffset);
        }

        /// <summary>The node of a value: a value node, or what its converter makes.</summary>
        public TNode ConvertToTemplate(object value)
        {
            if (value == null || IsValueType(value.GetType()))
                return new TValue(default(TName), value);
            if (!converting.Add(value))
                return new TValue(default(TName), null);
            try
            {
                ITemplateConverter converter;
                lock (TemplateActivator.Converters)
                    converter = TemplateActivator.Converters.FirstOrDefault(x => x.CanConvertToTemplate(value));
                return (converter ?? new DefaultConverter(value.GetType())).ConvertToTemplate(value, this);
            }
            finally
            {
                converting.Remove(value);
            }
        }

        /// <summary>The value of a node read as type.</summary>
        public object ConvertFromTemplate(TNode node, Type type)
        {
            if (node is TValue v)
            {
                if (v.Value == null)
                    return type.IsValueType ? Activator.CreateInstance(type) : null;
                try
                {
                    return JToken.FromObject(v.Value).ToObject(type);
                }
                catch (Exception e)
                {
                    throw new TemplateException("Node " + node.Name + " is no " + type.Name, e);
                }
            }
            var converter = GetConverter(node, type, out Type converterType);
            return converter.ConvertFromTemplate(converterType, node, this);
        }

        /// <summary>Sets the members of the instance from the children of the node.</summary>
        public void ApplyMembers(object instance, TNode node)
        {
            foreach (var child in node)
            {
                var member = DefaultConverter.FindMember(instance.GetType(), child.Name.Name);
                if (member == null)
                    continue;
                DefaultConverter.SetMember(member, instance, ConvertFromTemplate(child, DefaultConverter.MemberType(member)));
            }
        }

        /// <summary>The component type of that name.</summary>
        public static Type FindType(string name)
        {
            lock (componentTypes)
            {
                if (!componentTypes.TryGetValue(name, out Type type))
                {
                    type = AppDomain.CurrentDomain.GetAssemblies()
                        .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                        .FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
                    componentTypes[name] = type;
                }
                return type;
            }
        }
    }

    /// <summary>The plain converter: objects by their members, dictionaries by their entries, lists by their items.</summary>
    public class DefaultConverter : ITemplateConverter
    {
        public DefaultConverter(Type type)
        {
            Type = type;
        }

        public Type Type { get; }

        public virtual bool CanConvertToTemplate(object sourceInstance)
        {
            return Type.IsInstanceOfType(sourceInstance);
        }

        public virtual bool CanConvertFromTemplate(Type targetType, TNode sourceNode)
        {
            return Type.IsAssignableFrom(targetType);
        }

        public virtual TNode ConvertToTemplate(object sourceInstance, TemplateContext context)
        {
            var node = CreateTemplateNode(sourceInstance, context);
            foreach (var name in GetNodeNames(sourceInstance))
            {
                object value;
                try
                {
                    value = GetNodeValue(sourceInstance, name);
                }
                catch (Exception)
                {
                    // A member that cannot be read now is left out of the template.
                    continue;
                }
                var child = context.ConvertToTemplate(value);
                child.Name = name;
                node.Add(child);
            }
            return node;
        }

        public virtual object ConvertFromTemplate(Type targetType, TNode sourceNode, TemplateContext context)
        {
            var instance = CreateInstance(targetType, sourceNode, context);
            foreach (var child in sourceNode)
            {
                var type = GetNodeTargetType(instance, child.Name);
                if (type == null)
                    continue;
                SetNodeValue(instance, child.Name, context.ConvertFromTemplate(child, type));
            }
            if (targetType.IsArray && instance is IList list)
            {
                var array = Array.CreateInstance(targetType.GetElementType(), list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            return instance;
        }

        public virtual Type GetNodeTargetType(object instance, TName name)
        {
            var dict = DictionaryTypes(instance.GetType());
            if (dict != null)
                return dict[1];
            if (instance is IList)
                return ItemType(instance.GetType());
            var member = FindMember(instance.GetType(), name.Name);
            return member == null ? null : MemberType(member);
        }

        public virtual object GetNodeValue(object instance, TName name)
        {
            if (instance is IDictionary dict)
                return dict[KeyOf(dict.GetType(), name)];
            if (instance is IEnumerable items && !(instance is string))
                return items.Cast<object>().ElementAt(int.Parse(name.Name));
            var member = FindMember(instance.GetType(), name.Name);
            return member is FieldInfo f ? f.GetValue(instance) : ((PropertyInfo)member).GetValue(instance);
        }

        public virtual void SetNodeValue(object instance, TName name, object value)
        {
            if (instance is IDictionary dict)
                dict[KeyOf(dict.GetType(), name)] = value;
            else if (instance is IList list)
                list.Add(value);
            else
                SetMember(FindMember(instance.GetType(), name.Name), instance, value);
        }

        protected virtual object CreateInstance(Type type, TNode node, TemplateContext context)
        {
            if (type.IsArray)
                return Activator.CreateInstance(typeof(List<>).MakeGenericType(type.GetElementType()));
            if (type.IsInterface)
            {
                var dict = DictionaryTypes(type);
                return Activator.CreateInstance(dict != null
                    ? typeof(Dictionary<,>).MakeGenericType(dict)
                    : typeof(List<>).MakeGenericType(ItemType(type) ?? typeof(object)));
            }
            // An object held as its base type was written with its own type's name.
            if (node is TObject o && o.DeclaredType != null && o.DeclaredType != type.Name)
                type = SubType(type, o.DeclaredType) ?? type;
            return Activator.CreateInstance(type, true);
        }

        private static readonly Dictionary<(Type, string), Type> subTypes = new Dictionary<(Type, string), Type>();

        private static Type SubType(Type type, string name)
        {
            lock (subTypes)
            {
                if (!subTypes.TryGetValue((type, name), out var found))
                    subTypes[(type, name)] = found = AppDomain.CurrentDomain.GetAssemblies()
                        .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                        .FirstOrDefault(t => t.Name == name && type.IsAssignableFrom(t) && !t.IsAbstract);
                return found;
            }
        }

        protected virtual TNode CreateTemplateNode(object instance, TemplateContext context)
        {
            bool isList = instance is IEnumerable && !(instance is IDictionary) && !(instance is string);
            return new TObject { IsList = isList, DeclaredType = instance is IEnumerable ? null : instance.GetType().Name };
        }

        protected virtual IEnumerable<TName> GetNodeNames(object instance)
        {
            if (instance is IDictionary dict)
                return dict.Keys.Cast<object>().Select(k => new TName("'" + k + "'", TNameType.Key)).ToList();
            if (instance is IEnumerable items && !(instance is string))
                return items.Cast<object>().Select((x, i) => new TName(i.ToString(), TNameType.Key)).ToList();
            return Members(instance.GetType()).Select(m => TName.PropertyName(m.Name)).ToList();
        }

        private static object KeyOf(Type dictType, TName name)
        {
            var key = name.Name;
            if (key.Length >= 2 && key[0] == '\'' && key[key.Length - 1] == '\'')
                key = key.Substring(1, key.Length - 2);
            var keyType = DictionaryTypes(dictType)?[0] ?? typeof(string);
            return keyType.IsEnum ? Enum.Parse(keyType, key) : Convert.ChangeType(key, keyType, System.Globalization.CultureInfo.InvariantCulture);
        }

        private static Type[] DictionaryTypes(Type type)
        {
            var i = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IDictionary<,>) ? type
                : type.GetInterfaces().FirstOrDefault(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IDictionary<,>));
            return i?.GetGenericArguments();
        }

        private static Type ItemType(Type type)
        {
            if (type.IsArray)
                return type.GetElementType();
            var i = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>) ? type
                : type.GetInterfaces().FirstOrDefault(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return i?.GetGenericArguments()[0];
        }

        /// <summary>The template members of a type: declared below the engine's Component.</summary>
        internal static IEnumerable<MemberInfo> Members(Type type)
        {
            var members = new List<MemberInfo>();
            for (var t = type; t != null && t != typeof(object) && t != typeof(Component); t = t.BaseType)
            {
                if (t.Assembly == typeof(Component).Assembly && typeof(Component).IsAssignableFrom(t))
                    continue;
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                foreach (var f in t.GetFields(flags))
                {
                    var ignore = f.GetCustomAttributes<TemplateIgnoreAttribute>().FirstOrDefault();
                    if (f.Name.Contains("<") || typeof(Delegate).IsAssignableFrom(f.FieldType) || IsReference(f.FieldType))
                        continue;
                    if (ignore != null ? !ignore.Ignore : f.IsPublic && !f.IsInitOnly)
                        members.Add(f);
                }
                foreach (var p in t.GetProperties(flags))
                {
                    var ignore = p.GetCustomAttributes<TemplateIgnoreAttribute>().FirstOrDefault();
                    if (p.GetIndexParameters().Length > 0 || !p.CanRead || !p.CanWrite || typeof(Delegate).IsAssignableFrom(p.PropertyType) || IsReference(p.PropertyType))
                        continue;
                    if (ignore != null ? !ignore.Ignore : p.GetMethod.IsPublic && p.SetMethod.IsPublic)
                        members.Add(p);
                }
            }
            return members.GroupBy(m => m.Name).Select(g => g.First());
        }

        private static bool IsReference(Type t)
        {
            // Links to the scene, tasks and objects that cannot be made again (no constructor without
            // parameters) are no template data.
            if (typeof(Component).IsAssignableFrom(t) || typeof(GameObject).IsAssignableFrom(t) || typeof(World).IsAssignableFrom(t)
                || t == typeof(System.Threading.CancellationToken) || typeof(System.Threading.Tasks.Task).IsAssignableFrom(t) || t == typeof(Type))
                return true;
            if (TemplateContext.IsValueType(t) || typeof(IEnumerable).IsAssignableFrom(t))
                return false;
            return t.IsInterface || t.IsAbstract || (t.IsClass && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null);
        }

        internal static MemberInfo FindMember(Type type, string name)
        {
            return Members(type).FirstOrDefault(m => m.Name == name);
        }

        internal static Type MemberType(MemberInfo member)
        {
            return member is FieldInfo f ? f.FieldType : ((PropertyInfo)member).PropertyType;
        }

        internal static void SetMember(MemberInfo member, object instance, object value)
        {
            if (member is FieldInfo f)
                f.SetValue(instance, value);
            else if (member is PropertyInfo p)
                p.SetValue(instance, value);
        }
    }
}
