/*
 * Resize trims or pads a List to an exact count; AddValue appends into a dictionary of lists,
 * creating each key's list on first use.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;

public static class ContainerExtensions
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Resize<T>(this List<T> list, int size, T element = default(T))
    {
        int count = list.Count;

        if (size < count)
        {
            // Example: size 2 on five items removes indices 2 to 4; a negative size throws here.
            list.RemoveRange(size, count - size);
        }
        else if (size > count)
		{
			if (size > list.Capacity)
			{
				list.Capacity = size;
			}

			// For a reference type, every new slot holds the same object reference.
			for(int i=count; i<size; i++)
			{
				list.Add(element);
			}
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AddValue<TKey, TValue>(this IDictionary<TKey, List<TValue>> dictionary, TKey key, TValue value)
    {
        List<TValue> listByKey;
        if(!dictionary.TryGetValue(key, out listByKey))
            dictionary.Add(key, listByKey = new List<TValue>());

        listByKey.Add(value);
    }
}
