// Stand-in: the engine's collection helpers.
using System;
using System.Collections.Generic;

namespace Ixtarex.Collections
{
    public static class EnumerableExtensions
    {
        /// <summary>Runs action on each item, in order.</summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
                action(item);
        }
    }
}
