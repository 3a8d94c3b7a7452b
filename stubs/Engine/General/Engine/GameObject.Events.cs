// Stand-in: the engine scene object's events for components and child objects added or removed
// anywhere below it, and the Unity-style names the code also uses.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
    public partial class GameObject
    {
        private EventHandler<ComponentListItemArgs> anyChildComponentAdded;
        private EventHandler<ComponentListItemArgs> anyChildComponentRemoved;
        private bool hooked;

        /// <summary>Raised when a component is added to this object or any object below it.</summary>
        public event EventHandler<ComponentListItemArgs> AnyChildComponentAdded
        {
            add { Hook(); anyChildComponentAdded += value; }
            remove { anyChildComponentAdded -= value; }
        }

        public event EventHandler<ComponentListItemArgs> AnyChildComponentRemoved
        {
            add { Hook(); anyChildComponentRemoved += value; }
            remove { anyChildComponentRemoved -= value; }
        }

        /// <summary>Raised when an object is attached below this one.</summary>
        public event EventHandler<GameObjectListItemArgs> AnyChildGameObjectAdded;

        public event EventHandler<GameObjectListItemArgs> AnyChildGameObjectRemoved;

        /// <summary>This object's components, as a list to walk.</summary>
        public List<Component> EachComponent { get { return components.ToList(); } }

        public void DestroyComponent(Component component)
        {
            RemoveComponent(component);
        }

        private void Hook()
        {
            if (hooked || World == null)
                return;
            hooked = true;
            World.AnyComponentAdded += (s, c) => { if (IsAncestorOf(c)) anyChildComponentAdded?.Invoke(this, new ComponentListItemArgs(c)); };
            World.AnyComponentRemoved += (s, c) => { if (IsAncestorOf(c)) anyChildComponentRemoved?.Invoke(this, new ComponentListItemArgs(c)); };
        }

        private bool IsAncestorOf(Component c)
        {
            for (var o = c.GameObject; o != null; o = o.Parent)
                if (o == this)
                    return true;
            return false;
        }
    }
}
