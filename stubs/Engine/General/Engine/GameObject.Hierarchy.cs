// Stand-in: the engine scene object's view of its hierarchy: its parents, whether it exists for the
// editor only, and the components added to or removed from it or the objects below it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
    public partial class GameObject
    {
        private readonly Dictionary<(EventHandler<ComponentListItemArgs>, bool), EventHandler<Component>> childComponentHandlers =
            new Dictionary<(EventHandler<ComponentListItemArgs>, bool), EventHandler<Component>>();

        /// <summary>Only the editor shows it; no level made here is one.</summary>
        public bool EditorOnly { get; set; }

        /// <summary>This object, then its parent, up to the root.</summary>
        public IEnumerable<GameObject> ParentsAndSelf
        {
            get
            {
                for (var o = this; o != null; o = o.Parent)
                    yield return o;
            }
        }

        public event EventHandler<ComponentListItemArgs> AnyChildComponentAdded
        {
            add { if (World != null) World.AnyComponentAdded += ChildComponentHandler(value, true); }
            remove { if (World != null) World.AnyComponentAdded -= RemoveChildComponentHandler(value, true); }
        }

        public event EventHandler<ComponentListItemArgs> AnyChildComponentRemoved
        {
            add { if (World != null) World.AnyComponentRemoved += ChildComponentHandler(value, false); }
            remove { if (World != null) World.AnyComponentRemoved -= RemoveChildComponentHandler(value, false); }
        }

        private EventHandler<Component> ChildComponentHandler(EventHandler<ComponentListItemArgs> handler, bool added)
        {
            EventHandler<Component> h = (sender, c) =>
            {
                if (c.GameObject != null && c.GameObject.ParentsAndSelf.Contains(this))
                    handler(this, new ComponentListItemArgs(c));
            };
            childComponentHandlers[(handler, added)] = h;
            return h;
        }

        private EventHandler<Component> RemoveChildComponentHandler(EventHandler<ComponentListItemArgs> handler, bool added)
        {
            if (handler == null || !childComponentHandlers.Remove((handler, added), out var h))
                return null;
            return h;
        }
    }
}
