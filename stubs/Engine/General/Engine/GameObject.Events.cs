// Stand-in: the engine scene object's events for child objects added or removed anywhere below it,
// its components as a list, its native handle, and removal by the Unity-style name the code also uses.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
    public partial class GameObject
    {
        /// <summary>Raised when an object is attached below this one.</summary>
        public event EventHandler<GameObjectListItemArgs> AnyChildGameObjectAdded;

        public event EventHandler<GameObjectListItemArgs> AnyChildGameObjectRemoved;

        /// <summary>This object's components, as a list to walk.</summary>
        public List<Component> EachComponent { get { return components.ToList(); } }

        private static int nextHandle;
        private IntPtr self;

        /// <summary>The object's handle as native code knows it.</summary>
        public IntPtr Self
        {
            get
            {
                if (self == IntPtr.Zero)
                    self = (IntPtr)System.Threading.Interlocked.Increment(ref nextHandle);
                return self;
            }
        }

        public void DestroyComponent(Component component)
        {
            RemoveComponent(component);
        }
    }
}
