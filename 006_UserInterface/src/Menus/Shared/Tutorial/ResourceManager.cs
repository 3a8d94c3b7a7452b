using System;
using System.Collections.Generic;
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
                resources.Add((atlas, typeof(T)), resource = Activator.CreateInstance(typeof(T), CreateFlags, null, MissingArgs(typeof(T)), null));
            return (T)resource;
        }

        private const BindingFlags CreateFlags = BindingFlags.CreateInstance | BindingFlags.Public | BindingFlags.Instance | BindingFlags.OptionalParamBinding;

        /// <summary>No arguments, or Missing for each optional one of the type's one-argument constructor.</summary>
        private static object[] MissingArgs(Type type)
        {
            return type.GetConstructor(Type.EmptyTypes) != null ? null : new object[] { Type.Missing };
        }

        public static UserInterface.Menus.Shared.Tutorial.ResourceManager Instance { get; } = new ResourceManager();
    }
}
