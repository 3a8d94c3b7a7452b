/*
 * Recycles instances of T through a free list. Get reuses the most recently returned instance, or
 * constructs a new one when the list is empty. Destroy calls the object's own Destroy before
 * storing it.
 */
using System.Collections.Generic;

namespace TORBELIX
{
    public class SimplePoolingAllocator<T> where T : class, ISimplePoolable, new()
    {
        List<T> freeInstances = new List<T>();

        public T Get()
        {
            if (freeInstances.Count > 0)
            {
                // Taking from the end makes removal cheap and reuses objects last-in, first-out.
                T result = freeInstances[freeInstances.Count - 1];
                freeInstances.RemoveAt(freeInstances.Count - 1);
                return result;
            }
            else
                return new T();
        }

        public void Destroy(T obj)
        {
            if (obj != null)
            {
                // Destroy runs before storing, so Get hands out instances whose Destroy has
                // already run.
                obj.Destroy();
                freeInstances.Add(obj);
            }
        }

        public int Available
        {
            get { return freeInstances.Count; }
        }

        public int Capacity
        {
            // This is the list's allocated slots, not the number of pooled objects.
            get { return freeInstances.Capacity; }
        }

    }
}
