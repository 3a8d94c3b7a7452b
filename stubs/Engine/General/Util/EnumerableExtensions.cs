// Stand-in: the engine's sequence helpers that the code calls.
using System;
using System.Collections.Generic;

namespace Ixtarex.Util
{
    public static class EnumerableExtensions
    {
        /// <summary>Calls action on each item, in order.</summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
                action(item);
        }
    }
}
