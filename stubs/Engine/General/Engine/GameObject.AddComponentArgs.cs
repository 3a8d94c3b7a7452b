// Stand-in: adding a component made with the constructor that takes the given arguments (on its
// object while the constructor runs, as AddComponent(Type) does).
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
    public partial class GameObject
    {
        public T AddComponent<T>(params object[] args) where T : Component
        {
            return (T)AddComponent(typeof(T), args);
        }

        public Component AddComponent(Type type, params object[] args)
        {
            if (args == null || args.Length == 0)
                return AddComponent(type);
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            var argTypes = Array.ConvertAll(args, a => a?.GetType() ?? typeof(object));
            var ctor = type.GetConstructor(flags, null, argTypes, null)
                ?? (ConstructorInfo)Type.DefaultBinder.BindToMethod(flags, type.GetConstructors(flags), ref args, null, null, null, out _);
            var component = (Component)RuntimeHelpers.GetUninitializedObject(type);
            component.GameObject = this;
            ctor.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
            components.Add(component);
            component.Create();
            World?.ComponentAdded(component);
            return component;
        }
    }
}
