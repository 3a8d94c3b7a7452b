// Stand-in: the engine component's view of its object's hierarchy, and the template overrides it keeps
// (levels are made in code here, so no component has a template).
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Templates;

namespace Ixtarex.Engine
{
    public abstract partial class Component
    {
        private readonly HashSet<TName> templateOverrides = new HashSet<TName>();

        /// <summary>The component's object, then that object's parents, up to the root.</summary>
        public IEnumerable<GameObject> Parents
        {
            get { return GameObject?.ParentsAndSelf ?? Enumerable.Empty<GameObject>(); }
        }

        /// <summary>Where the component is in the world: the names of its object and its parents from the
        /// root down, joined by '/', then ':' and the component's type.</summary>
        public string Path
        {
            get { return string.Join("/", Parents.Reverse().Select(o => o.Name)) + ":" + GetType().Name; }
        }

        /// <summary>The first component of type T on the component's object.</summary>
        public T GetComponent<T>() where T : class
        {
            return GameObject?.GetComponent<T>();
        }

        /// <summary>The template the component was made from.</summary>
        public object Template
        {
            get { return null; }
        }

        /// <summary>The properties whose value is the component's own rather than its template's.</summary>
        public IEnumerable<TName> GetTemplateOverrides()
        {
            return templateOverrides.ToList();
        }

        public void SetTemplateOverride(TName name, bool overridden)
        {
            if (overridden)
                templateOverrides.Add(name);
            else
                templateOverrides.Remove(name);
        }
    }
}
