// Stand-in: the engine's game objects made from template files (.tx). Templates are engine scenes,
// which are not written: an object made from a file is an empty child named after the file, put
// where asked, with what the host registered for that file (GameApplication.TemplateBuilders).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Ixtarex.Engine
{
    [Flags]
    public enum CreateOptions
    {
        None = 0,
        DelayedInit = 1,
        DeferFinishCreate = 2,
        Async = 4,
        Manual = 8,
        Transient = 16,
    }

    public partial class GameObject
    {
        /// <summary>Kept from being changed or saved by editors.</summary>
        public bool Locked { get; set; }

        private readonly HashSet<string> overriddenProperties = new HashSet<string>();

        /// <summary>Marks a property's value as the object's own rather than its template's (or not).</summary>
        public void SetPropertyOverriden(string property, bool overridden)
        {
            if (overridden)
                overriddenProperties.Add(property);
            else
                overriddenProperties.Remove(property);
        }

        public bool IsActive
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        public int ChildrenCount
        {
            get { return Children.Count; }
        }

        /// <summary>The template file this object was made from, if any.</summary>
        public string TemplatePath { get; private set; }

        public bool IsDisposed()
        {
            return Destroyed;
        }

        public void SetActive(bool active = true)
        {
            Enabled = active;
        }

        /// <summary>The first component of type T on this object or the nearest one above it.</summary>
        public T GetComponentInParent<T>() where T : class
        {
            for (var o = this; o != null; o = o.Parent)
            {
                var c = o.GetComponent<T>();
                if (c != null)
                    return c;
            }
            return null;
        }

        public Vector3 GetPosition()
        {
            return WorldPosition;
        }

        public GameObject Find(string name)
        {
            return FindChild(name);
        }

        /// <summary>The top object of the file scene this object was made in: the nearest object at or above it made from a file, else itself.</summary>
        public GameObject GetColladaRoot()
        {
            for (var o = this; o != null; o = o.Parent)
            {
                if (o.TemplatePath != null)
                    return o;
            }
            return this;
        }

        public GameObject AddGameObjectFromFile(string path, string name = null, Vector3? position = null, Quaternion? rotation = null, CreateOptions options = CreateOptions.None)
        {
            var child = AddGameObject(null, name ?? Path.GetFileNameWithoutExtension(path ?? string.Empty));
            child.TemplatePath = path;
            if (position.HasValue)
                child.WorldPosition = position.Value;
            if (rotation.HasValue)
                child.WorldRotation = rotation.Value;
            if (path != null && GameApplication.TemplateBuilders.TryGetValue(path, out var build))
                build(child);
            return child;
        }

        public Task<GameObject> AddGameObjectFromFileAsync(string path, string name = null, Vector3? position = null, Quaternion? rotation = null, CreateOptions options = CreateOptions.None)
        {
            return Task.FromResult(AddGameObjectFromFile(path, name, position, rotation, options));
        }
    }

    public partial class GameApplication
    {
        /// <summary>What each template file would create in the object made from it, by its path.</summary>
        public static readonly System.Collections.Generic.Dictionary<string, Action<GameObject>> TemplateBuilders = new System.Collections.Generic.Dictionary<string, Action<GameObject>>();
    }
}
