// Stand-in: the engine's searches of an object's hierarchy for a component.
using System.Linq;

namespace Ixtarex.Engine
{
    public static class GameobjectChildComponentFinders
    {
        /// <summary>The first T on the object or below it, depth first; null when none.</summary>
        public static T GetFirstComponentInChildren<T>(GameObject gameObject) where T : class
        {
            return gameObject.GetComponent<T>() ?? gameObject.Children.Select(GetFirstComponentInChildren<T>).FirstOrDefault(x => x != null);
        }

        /// <summary>The first T on the object or on its parents, nearest first; null when none.</summary>
        public static T GetComponentInDirectParentHierarchy<T>(GameObject gameObject) where T : class
        {
            for (var current = gameObject; current != null; current = current.Parent)
            {
                var component = current.GetComponent<T>();
                if (component != null)
                    return component;
            }
            return null;
        }
    }
}
