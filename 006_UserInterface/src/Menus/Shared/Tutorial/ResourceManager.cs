using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DB;

namespace UserInterface.Menus.Shared.Tutorial
{
    /// <summary>The art the help pages load by file id: one resource of a type per id, made on first ask (the
    /// art itself is not here: a blank one).</summary>
    public class ResourceManager
    {
        private readonly Dictionary<(FileID, Type), object> resources = new Dictionary<(FileID, Type), object>();

        public T GetResource<T>(FileID atlas)
        {
            object resource;
            if (!resources.TryGetValue((atlas, typeof(T)), out resource))
                resources.Add((atlas, typeof(T)), resource = Blank(typeof(T)));
            return (T)resource;
        }

        /// <summary>A new one made by the type's constructor whose arguments are all optional, with their defaults.</summary>
        private static object Blank(Type type)
        {
            ConstructorInfo ctor = type.GetConstructors().OrderBy(c => c.GetParameters().Length).First(c => c.GetParameters().All(p => p.IsOptional));
            return ctor.Invoke(ctor.GetParameters().Select(p => p.DefaultValue).ToArray());
        }

        public static UserInterface.Menus.Shared.Tutorial.ResourceManager Instance { get; } = new ResourceManager();
    }
}
