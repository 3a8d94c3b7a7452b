// Stand-in: the engine world's component groups, and its play mode (a running world plays).
using System.Collections.Generic;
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

        public PlayMode PlayMode
        {
            get { return Disposed ? PlayMode.Stop : PlayMode.Play; }
        }
    }
}
