// Stand-in: the engine's template trees (.tx). A template is a tree of named nodes: objects (TObject,
// with the type they declare, their members or entries as children, or a list of items) and values
// (TValue). Its text form ("j") is JSON: an object node is a JSON object ("$type" holds the declared
// type), a list node a JSON array, a value node a JSON value. Dictionary entries are named 'key'.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixtarex.Engine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtarex.Templates
{
    public enum TNameType
    {
        Name,
        Property,
        Categorical,
        Key,
    }

    public partial struct TName
    {
        public TName(string name, TNameType type)
        {
            Name = name;
            Type = type;
        }

        public TNameType Type { get; }

        public static TName PropertyName(string name)
        {
            return new TName(name, TNameType.Property);
        }
    }

    public abstract class TNode : IEnumerable<TNode>
    {
        protected readonly List<TNode> children = new List<TNode>();

        protected TNode(TName name)
        {
            Name = name;
        }

        public TName Name { get; set; }

        /// <summary>The type name that the node declares (a component's type), if any.</summary>
        public string DeclaredType { get; set; }

        public TNode Parent { get; private set; }

        /// <summary>The child of that name, or null.</summary>
        public TNode Node(string name)
        {
            return children.FirstOrDefault(c => c.Name.Name == name);
        }

        public void Add(TNode node)
        {
            node.Parent = this;
            children.Add(node);
        }

        public void Remove(TNode node)
        {
            if (children.Remove(node))
                node.Parent = null;
        }

        public virtual void Clear()
        {
            children.Clear();
        }

        /// <summary>The node's value as T; defaultValue if it holds none or another kind of value.</summary>
        public virtual T GetValue<T>(T defaultValue)
        {
            return defaultValue;
        }

        public virtual void SetValue(object value)
        {
            throw new TemplateException("Node " + Name + " holds no value");
        }

        public IEnumerator<TNode> GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public abstract JToken ToJson();

        public string ToString(string format)
        {
            return ToJson().ToString(format == "j" ? Formatting.None : Formatting.Indented);
        }

        public override string ToString()
        {
            return ToString(null);
        }

        public static TNode FromJson(JToken token, TName name)
        {
            if (token is JObject o)
            {
                var node = new TObject(name) { DeclaredType = (string)o["$type"] };
                foreach (var p in o.Properties().Where(p => p.Name != "$type"))
                    node.Add(FromJson(p.Value, new TName(p.Name, p.Name.StartsWith("'") ? TNameType.Key : TNameType.Property)));
                return node;
            }
            if (token is JArray a)
            {
                var node = new TObject(name) { IsList = true };
                for (int i = 0; i < a.Count; i++)
                    node.Add(FromJson(a[i], new TName(i.ToString(), TNameType.Key)));
                return node;
            }
            return new TValue(name, ((JValue)token).Value);
        }
    }

    /// <summary>An object node: members or entries by name, or a list of items.</summary>
    public partial class TObject : TNode
    {
        public TObject() : base(default(TName)) { }

        public TObject(TName name) : base(name) { }

        /// <summary>Whether the children are the items of a list.</summary>
        public bool IsList { get; set; }

        public override JToken ToJson()
        {
            if (IsList)
                return new JArray(children.Select(c => c.ToJson()));
            var o = new JObject();
            if (DeclaredType != null)
                o["$type"] = DeclaredType;
            foreach (var c in children)
                o[c.Name.Name] = c.ToJson();
            return o;
        }

        /// <summary>The template of a game object: a node per component (declaring its type) with its template members.</summary>
        public static TObject FromObject(GameObject go)
        {
            var context = go.World != null ? go.World.CreateTemplateContext() : new TemplateContext();
            var root = new TObject(new TName(go.Name, TNameType.Name)) { DeclaredType = "GameObject" };
            foreach (var component in go.Components)
            {
                var node = context.ConvertToTemplate(component);
                node.Name = new TName(component.GetType().Name, TNameType.Categorical);
                node.DeclaredType = component.GetType().Name;
                root.Add(node);
            }
            return root;
        }

        /// <summary>Reads a template file from the program's data.</summary>
        public static TObject FromFile(string path)
        {
            var text = AssetStream.ReadAllText(path);
            if (text == null)
                return null;
            using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text)))
                return TemplateReader.FromStream(stream, path).ReadDefaultTemplate();
        }

        /// <summary>Writes the template's text to the program's data.</summary>
        public void Save(string path)
        {
            File.WriteAllText(Path.Combine(GlfStream.DataRoot, path), ToString(null));
        }

        /// <summary>Sets the components of the game object from their nodes (a component the object lacks is added).</summary>
        public void ApplyTo(GameObject go, ApplyOptions options, TemplateContext context)
        {
            foreach (var node in children.Where(c => c.DeclaredType != null))
            {
                var component = go.Components.FirstOrDefault(c => IsOfType(c.GetType(), node.DeclaredType));
                if (component == null)
                {
                    var type = TemplateContext.FindType(node.DeclaredType);
                    if (type == null)
                        continue;
                    component = go.AddComponent(type);
                }
                context.ApplyMembers(component, node);
            }
        }

        private static bool IsOfType(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
                if (type.Name == name)
                    return true;
            return false;
        }
    }

    /// <summary>A value node.</summary>
    public class TValue : TNode
    {
        public TValue(TName name, object value) : base(name)
        {
            Value = value;
        }

        public object Value { get; private set; }

        public override T GetValue<T>(T defaultValue)
        {
            if (Value == null)
                return defaultValue;
            try
            {
                return JToken.FromObject(Value).ToObject<T>();
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public override void SetValue(object value)
        {
            Value = value;
        }

        public override JToken ToJson()
        {
            return Value == null ? JValue.CreateNull() : JToken.FromObject(Value);
        }
    }

    /// <summary>Reads a template's text.</summary>
    public class TemplateReader
    {
        private readonly string text;
        private readonly string name;

        private TemplateReader(string text, string name)
        {
            this.text = text;
            this.name = name;
        }

        public static TemplateReader FromStream(Stream stream, string name)
        {
            using (var reader = new StreamReader(stream))
                return new TemplateReader(reader.ReadToEnd(), name);
        }

        public TObject ReadDefaultTemplate()
        {
            JToken token;
            try
            {
                token = JToken.Parse(text);
            }
            catch (JsonException e)
            {
                throw new TemplateException(name + ": " + e.Message);
            }
            return TNode.FromJson(token, new TName(System.IO.Path.GetFileNameWithoutExtension(name), TNameType.Name)) as TObject;
        }
    }

    public class TemplateException : Exception
    {
        public TemplateException(string message) : base(message) { }

        public TemplateException(string message, Exception inner) : base(message, inner) { }
    }
}
