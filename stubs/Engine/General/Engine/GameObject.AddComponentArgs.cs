// Stand-in: adding a component made with the constructor that takes the given arguments.
using System;
using System.Reflection;

namespace Ixtarex.Engine
{
    public partial class GameObject
    {
        public T AddComponent<T>(params object[] args) where T : Component
        {
            if (args == null || args.Length == 0)
                return AddComponent<T>();
            var component = (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
            components.Add(component);
            component.GameObject = this;
            component.Create();
            World?.ComponentAdded(component);
            return component;
        }
    }
}
