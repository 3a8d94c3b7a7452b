// Stand-in: the engine world's component groups, and its play mode (a running world plays).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixtarex.Engine
{
    public partial class World
    {
        private readonly Dictionary<MethodInfo, ComponentGroup> groups = new Dictionary<MethodInfo, ComponentGroup>();

        /// <summary>The group of the components that override key.</summary>
        public ComponentGroup GetGroup(MethodInfo key)
        {
            if (!groups.TryGetValue(key, out var group))
                groups[key] = group = new ComponentGroup(this, key);
            return group;
        }

        private readonly Dictionary<(System.Type, ComponentGroupOptions), ComponentGroup> typeGroups = new Dictionary<(System.Type, ComponentGroupOptions), ComponentGroup>();

        /// <summary>The group of the components of type T, enabled or not.</summary>
        public ComponentGroup GetGroup<T>(ComponentGroupOptions options = ComponentGroupOptions.None) where T : Component
        {
            var k = (typeof(T), options);
            if (!typeGroups.TryGetValue(k, out var group))
                typeGroups[k] = group = new ComponentGroup(this, typeof(T), options);
            return group;
        }

        public IEnumerable<T> EnumerateActiveComponents<T>(ComponentGroupOptions options) where T : class
        {
            return options == ComponentGroupOptions.ExactTypeOnly ? EnumerateActiveComponents<T>().Where(c => c.GetType() == typeof(T)).ToList() : EnumerateActiveComponents<T>();
        }

        public PlayMode PlayMode
        {
            get { return Disposed ? PlayMode.Stop : PlayMode.Play; }
        }
    }
}
