// Stand-in: the engine's sequence helpers in Ixtarex.Engine that the code calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
    public static class EnumerableExtensions
    {
        private static readonly Random random = new Random();

        /// <summary>True when the sequence has no item.</summary>
        public static bool None<T>(this IEnumerable<T> items)
        {
            return !items.Any();
        }

        /// <summary>An item picked at random; the default value for an empty sequence.</summary>
        public static T RandomElement<T>(this IEnumerable<T> items)
        {
            var list = items as IList<T> ?? items.ToList();
            return list.Count == 0 ? default(T) : list[random.Next(list.Count)];
        }
    }
}
