using System.Collections.Generic;

namespace UserInterface
{
    /// <summary>A list of T; also keeps instances of T given back, to hand them out again before new ones are made.</summary>
    public class Pool<T> : List<T> where T : new()
    {
        private static readonly Stack<T> s_free = new Stack<T>();

        public static T GetInstance()
        {
            return s_free.Count > 0 ? s_free.Pop() : new T();
        }

        public static void DestroyInstance(T instance)
        {
            s_free.Push(instance);
        }
    }
}
