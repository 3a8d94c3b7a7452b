// Stand-in: the arguments of the engine's component added/removed events.
using System;

namespace Ixtarex.Engine
{
    public partial class ComponentListItemArgs : EventArgs
    {
        public ComponentListItemArgs(Component component)
        {
            value = component;
        }

        /// <summary>The component added or removed.</summary>
        public readonly Component value;

        public Component Component { get { return value; } }

        public GameObject GameObject { get { return value?.GameObject; } }
    }
}
