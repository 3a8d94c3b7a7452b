using System;
using System.Collections.Generic;

namespace UserInterface.Menus
{
    /// <summary>The menus' services, one of each type: the one registered, else one made on first use.</summary>
    public static partial class Service
    {
        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public static void Register<T>(T service)
        {
            services[typeof(T)] = service;
        }

        public static T Get<T>()
        {
            if (!services.TryGetValue(typeof(T), out object service) && !typeof(T).IsAbstract && typeof(T).GetConstructor(Type.EmptyTypes) != null)
                services[typeof(T)] = service = Activator.CreateInstance<T>();
            return (T)service;
        }
    }
}
