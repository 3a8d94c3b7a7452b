// Stand-in: what the navigation code reads off the engine's scene objects: the layer of the level
// template an object comes from, and a walk down the object tree.
using System;
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    public partial class GameObject
    {
        /// <summary>The editor layer that the level puts this object in (null: none; the levels here set none).</summary>
        public string GetTemplateLayer()
        {
            return null;
        }

        /// <summary>This object, then the objects below each object that descend accepts, depth first.</summary>
        public IEnumerable<GameObject> EnumerateRecursively(Func<GameObject, bool> descend)
        {
            yield return this;
            if (!descend(this))
                yield break;
            foreach (var child in children.ToArray())
                foreach (var o in child.EnumerateRecursively(descend))
                    yield return o;
        }
    }
}
