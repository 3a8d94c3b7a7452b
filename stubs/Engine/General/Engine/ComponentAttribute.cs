// Stand-in: registers a component type under its path in the editor's component menu.
using System;

namespace Ixtarex.Engine
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ComponentAttribute : Attribute
    {
        public ComponentAttribute(string typePath = null, bool loadEditComponent = false, string defaultParent = null, bool serverOnly = false, bool dependency = false, bool visibility = true)
        {
            TypePath = typePath;
            LoadEditComponent = loadEditComponent;
            DefaultParent = defaultParent;
            ServerOnly = serverOnly;
            Dependency = dependency;
            Visibility = visibility;
        }

        /// <summary>Whether the editor's component menu lists the type.</summary>
        public bool Visibility { get; }

        public string TypePath { get; }
        public bool LoadEditComponent { get; }
        public string DefaultParent { get; }
        public bool ServerOnly { get; }
        public bool Dependency { get; }
    }
}
