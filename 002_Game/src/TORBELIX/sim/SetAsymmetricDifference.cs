using System;
using System.Collections.Generic;

namespace TORBELIX.sim
{
    /// <summary>
    /// Compares an old and a new list, both sorted by the same integer key, in one pass: each item
    /// only in the new list goes to added, each only in the old list to removed, and each in both
    /// (the new list's item) to kept.
    /// </summary>
    public static class SetAsymmetricDifference
    {
        public static void Do<T>(IList<T> oldSorted, IList<T> newSorted, Func<T, int> key, Action<T> added, Action<T> removed, Action<T> kept)
        {
            int o = 0, n = 0;
            while (o < oldSorted.Count || n < newSorted.Count)
            {
                if (n >= newSorted.Count)
                {
                    removed(oldSorted[o++]);
                }
                else if (o >= oldSorted.Count)
                {
                    added(newSorted[n++]);
                }
                else
                {
                    int oldKey = key(oldSorted[o]);
                    int newKey = key(newSorted[n]);
                    if (oldKey < newKey)
                    {
                        removed(oldSorted[o++]);
                    }
                    else if (newKey < oldKey)
                    {
                        added(newSorted[n++]);
                    }
                    else
                    {
                        o++;
                        kept(newSorted[n++]);
                    }
                }
            }
        }
    }
}
