// Stand-in: the engine's component group: the active components of a world that override one of
// Component's methods (the group's key), less those that decline it through IUngroupableComponent;
// or the started components of a type (GetGroup<T>), enabled or not (the game enables its debug tools
// through one), with events as they come and go.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixtarex.Engine
{
    public enum ComponentGroupOptions
    {
        None,
        ExactTypeOnly,
    }

    public delegate void ComponentGroupHandler(Component component, ComponentGroup group);

    public class ComponentGroup
    {
        private readonly World world;
        private readonly MethodInfo key;
        private readonly Type type;
        private readonly ComponentGroupOptions options;
        private readonly Dictionary<Type, bool> overriders = new Dictionary<Type, bool>();

        internal ComponentGroup(World world, MethodInfo key)
        {
            this.world = world;
            this.key = key;
        }

        internal ComponentGroup(World world, Type type, ComponentGroupOptions options)
        {
            this.world = world;
            this.type = type;
            this.options = options;
            world.AnyComponentAdded += e => { if (IsMember(e.Component)) ComponentAdded?.Invoke(e.Component, this); };
            world.AnyComponentRemoved += e => { if (IsMember(e.Component)) ComponentRemoved?.Invoke(e.Component, this); };
        }

        /// <summary>Raised when a component of the group's type is added to the world, or removed.</summary>
        public event ComponentGroupHandler ComponentAdded;
        public event ComponentGroupHandler ComponentRemoved;

        private bool IsMember(Component c)
        {
            if (type != null)
                return options == ComponentGroupOptions.ExactTypeOnly ? c.GetType() == type : type.IsInstanceOfType(c);
            return Overrides(c.GetType()) && (!(c is IUngroupableComponent u) || u.IsGroupMember(this));
        }

        /// <summary>The method the group is made of.</summary>
        public object KeyObject
        {
            get { return key; }
        }

        public List<Component> Components
        {
            get { return (type != null ? world.Root.AllComponents.Where(c => c.Started && !c.Destroyed) : world.EnumerateActiveComponents<Component>()).Where(IsMember).ToList(); }
        }

        private bool Overrides(Type type)
        {
            if (!overriders.TryGetValue(type, out bool overrides))
            {
                var m = type.GetMethod(key.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
                overriders[type] = overrides = m != null && m.DeclaringType != key.DeclaringType;
            }
            return overrides;
        }
    }
}
