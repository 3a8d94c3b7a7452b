// Stand-in: the engine's component group: the active components of a world that override one of
// Component's methods (the group's key), less those that decline it through IUngroupableComponent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixtarex.Engine
{
    public class ComponentGroup
    {
        private readonly World world;
        private readonly MethodInfo key;
        private readonly Dictionary<Type, bool> overriders = new Dictionary<Type, bool>();

        internal ComponentGroup(World world, MethodInfo key)
        {
            this.world = world;
            this.key = key;
        }

        /// <summary>The method the group is made of.</summary>
        public object KeyObject
        {
            get { return key; }
        }

        public IEnumerable<Component> Components
        {
            get { return world.EnumerateActiveComponents<Component>().Where(c => Overrides(c.GetType()) && (!(c is IUngroupableComponent u) || u.IsGroupMember(this))).ToList(); }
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
