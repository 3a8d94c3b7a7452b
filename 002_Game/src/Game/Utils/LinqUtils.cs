/*
 * Provides max and min helpers that project each element and fold from a given starting value, so
 * an empty sequence returns that value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Game.Utils
{
    public static class LinqUtils
    {
        public static S MaxOrDefault<T,S>(this IEnumerable<T> enumerable, Func<T, S> selectPredicate, S defaultValue = default(S))
            where S: IComparable<S>
        {
            var selected = enumerable.Select(selectPredicate);

            // Because it starts from defaultValue, the default also acts as a floor: values 2 and
            // 5 with default 10 give 10.
            var max = defaultValue;
            foreach(var o in selected)
            {
                if (o.CompareTo(max) > 0)
                {
                    max = o;
                }
            }

            return max;
        }
        public static S MinOrDefault<T, S>(this IEnumerable<T> enumerable, Func<T, S> selectPredicate, S defaultValue = default(S))
            where S : IComparable<S>
        {
            var selected = enumerable.Select(selectPredicate);

            // Likewise the default acts as a ceiling here: values 2 and 5 with default 0 give 0,
            // not 2.
            var min = defaultValue;
            foreach (var o in selected)
            {
                if (o.CompareTo(min) < 0)
                {
                    min = o;
                }
            }

            return min;
        }
    }
}
