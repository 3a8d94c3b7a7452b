// Stand-in: the engine's scene object, a named node holding components and child objects.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Util;

namespace Ixtarex.Engine
{
    public partial class GameObject : IRoutedEventNode
    {
        private readonly List<Component> components = new List<Component>();
        private readonly List<GameObject> children = new List<GameObject>();
        private bool enabled = true;

        public GameObject(World world, string name = null)
        {
            World = world;
            Name = name;
        }

        public string Name { get; set; }

        public World World { get; private set; }

        private GameObject parent;

        /// <summary>Setting it moves the object under the new parent (null: off its parent).</summary>
        public GameObject Parent
        {
            get { return parent; }
            set
            {
                if (value != null)
                    value.AddChild(this);
                else if (parent != null)
                {
                    parent.children.Remove(this);
                    parent = null;
                }
            }
        }

        public bool IsSceneRoot
        {
            get { return World != null && World.Root == this; }
        }

        /// <summary>Kept when another level loads.</summary>
        public bool KeepOnLoad { get; set; }

        public bool CanSave { get; set; } = true;

        public bool Destroyed { get; private set; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value)
                    return;
                enabled = value;
                foreach (var c in AllComponents.ToList())
                    c.UpdateActivation();
            }
        }

        public bool ActiveInHierarchy
        {
            get { return enabled && !Destroyed && (Parent == null ? World != null : Parent.ActiveInHierarchy); }
        }

        public IReadOnlyList<GameObject> Children
        {
            get { return children; }
        }

        public IEnumerable<Component> Components
        {
            get { return components; }
        }

        /// <summary>The components of this object and of every object below it.</summary>
        public IEnumerable<Component> AllComponents
        {
            get { return components.ToList().Concat(children.ToList().SelectMany(c => c.AllComponents)); }
        }

        public IEnumerable<Component> AllActiveComponents
        {
            get { return AllComponents.Where(c => c.Active); }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Makes a component of type on this object; as in the engine, the component is on
        /// its object (and so in its world) while its constructor runs.</summary>
        public Component AddComponent(Type type)
        {
            return AddComponent(type, (Action<Component>)null);
        }

        /// <summary>Makes a component of type on this object, with setup giving it the values that the
        /// level data sets before the component is created (OnCreate).</summary>
        public Component AddComponent(Type type, Action<Component> setup)
        {
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException(type.FullName, ".ctor");
            var component = (Component)RuntimeHelpers.GetUninitializedObject(type);
            component.GameObject = this;
            ctor.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
            components.Add(component);
            setup?.Invoke(component);
            component.Create();
            World?.ComponentAdded(component);
            return component;
        }

        public void RemoveComponent(Component component)
        {
            if (!components.Remove(component))
                return;
            component.DestroyComponent();
            World?.ComponentRemoved(component);
            (component as IDisposable)?.Dispose();
        }

        public void RemoveComponent<T>() where T : Component
        {
            var c = GetComponent<T>();
            if (c != null)
                RemoveComponent(c);
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>The first component of this object that is of the given type (or implements it).</summary>
        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public IEnumerable<T> GetComponents<T>() where T : class
        {
            return components.OfType<T>().ToList();
        }

        public IEnumerable<T> GetComponentsInChildren<T>() where T : class
        {
            return AllComponents.OfType<T>().ToList();
        }

        /// <summary>Adds a child object; template names what it is made from (null: an empty object).</summary>
        public GameObject AddGameObject(object template, string name)
        {
            var child = new GameObject(World, name);
            AddChild(child);
            (template as Ixtarex.Templates.TObject)?.ApplyTo(child, Ixtarex.Templates.ApplyOptions.Default, World?.CreateTemplateContext() ?? new Ixtarex.Templates.TemplateContext());
            return child;
        }

        public GameObject AddGameObject(string name)
        {
            return AddGameObject(null, name);
        }

        public void AddChild(GameObject child)
        {
            child.parent?.children.Remove(child);
            child.parent = this;
            child.World = World;
            children.Add(child);
            foreach (var c in child.AllComponents.ToList())
                c.UpdateActivation();
        }

        /// <summary>This object and every object below it, depth first.</summary>
        public IEnumerable<GameObject> GetAllChildren()
        {
            yield return this;
            foreach (var child in children.ToList())
                foreach (var o in child.GetAllChildren())
                    yield return o;
        }

        /// <summary>As GetAllChildren(), leaving out objects not active in the hierarchy when activeOnly is set.</summary>
        public IEnumerable<GameObject> GetAllChildren(bool activeOnly) { return GetAllChildren().Where(o => !activeOnly || o.ActiveInHierarchy); }

        public GameObject GetChildByName(string name, bool recursive = false)
        {
            foreach (var child in children)
            {
                if (child.Name == name)
                    return child;
            }
            if (recursive)
            {
                foreach (var child in children)
                {
                    var found = child.GetChildByName(name, true);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        public GameObject FindChild(string name)
        {
            return GetChildByName(name, true);
        }

        /// <summary>Ends this object, its children and their components, and detaches it.</summary>
        public void Destroy()
        {
            if (Destroyed)
                return;
            foreach (var child in children.ToList())
                child.Destroy();
            // The last made ends first: a component ends before those it found at its start. All of them end while
            // the object still holds them, so each one's end still finds the others; then they are removed.
            var ending = Enumerable.Reverse(components.ToList()).ToList();
            foreach (var c in ending)
                c.DestroyComponent();
            foreach (var c in ending)
                RemoveComponent(c);
            Destroyed = true;
            parent?.children.Remove(this);
            parent = null;
        }

        IRoutedEventNode IRoutedEventNode.ParentNode
        {
            get { return (IRoutedEventNode)Parent ?? World; }
        }

        public RoutedEventHandlers Handlers { get; } = new RoutedEventHandlers();

        public void AddHandler<T>(RoutedEvent<T> evt, RoutedEventHandler<T> handler)
        {
            Handlers.Add(evt, handler);
        }

        public void RemoveHandler<T>(RoutedEvent<T> evt, RoutedEventHandler<T> handler)
        {
            Handlers.Remove(evt, handler);
        }

        public void RaiseEvent<T>(RoutedEvent<T> evt, T args)
        {
            RoutedEventHandlers.Raise(this, evt, args);
        }

        public override string ToString()
        {
            return Name ?? "GameObject";
        }
    }
}
