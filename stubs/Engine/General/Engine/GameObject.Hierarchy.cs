// Stand-in: the engine scene object's view of its hierarchy: its parents, whether it exists for the
// editor only, and the components added to or removed from it or the objects below it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
    public partial class GameObject
    {
        private readonly Dictionary<(EventHandler<ComponentListItemArgs>, bool), Action<ComponentListItemArgs>> childComponentHandlers =
            new Dictionary<(EventHandler<ComponentListItemArgs>, bool), Action<ComponentListItemArgs>>();

        /// <summary>Only the editor shows it; no level made here is one.</summary>
        public bool EditorOnly { get; set; }

        /// <summary>The first component of type T on this object or below it, or null.</summary>
        public T GetFirstComponentInChildren<T>() where T : class
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        /// <summary>The parent, then its parent, up to the root.</summary>
        public IEnumerable<GameObject> Parents
        {
            get { return ParentsAndSelf.Skip(1); }
        }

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

        private Action<ComponentListItemArgs> ChildComponentHandler(EventHandler<ComponentListItemArgs> handler, bool added)
        {
            Action<ComponentListItemArgs> h = e =>
            {
                if (e.GameObject != null && e.GameObject.ParentsAndSelf.Contains(this))
                    handler(this, e);
            };
            childComponentHandlers[(handler, added)] = h;
            return h;
        }

        private Action<ComponentListItemArgs> RemoveChildComponentHandler(EventHandler<ComponentListItemArgs> handler, bool added)
        {
            if (handler == null || !childComponentHandlers.Remove((handler, added), out var h))
                return null;
            return h;
        }
    }
}
