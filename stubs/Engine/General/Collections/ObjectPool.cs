// Stand-in: the engine's object pool: objects are taken from the free ones, or created when none is free, and
// freed back for reuse; it counts its takes and creations.
using System;
using System.Collections.Generic;

namespace Ixtarex.Util
{
    public class ObjectPool<T> : IDisposable where T : class
    {
        public class PoolUsageInfo
        {
            public int TotalTakeCount { get; internal set; }
            public int TotalCreateCount { get; internal set; }
            public int TotalFreeCount { get; internal set; }

            /// <summary>The share of takes answered with a freed object.</summary>
            public float RecyclingEfficiency
            {
                get { return TotalTakeCount == 0 ? 0f : (float)(TotalTakeCount - TotalCreateCount) / TotalTakeCount; }
            }

            /// <summary>The share of the objects created that are in use.</summary>
            public float MemoryEfficiency
            {
                get { return TotalCreateCount == 0 ? 0f : (float)(TotalTakeCount - TotalFreeCount) / TotalCreateCount; }
            }
        }

        private readonly Func<T> create;
        private readonly Action<T> dispose;
        private readonly Stack<T> free = new Stack<T>();

        public ObjectPool(Func<T> create, Action<T> dispose)
        {
            this.create = create;
            this.dispose = dispose;
        }

        /// <summary>Whether freed objects beyond MaxSize, and those left at Dispose, are disposed.</summary>
        public bool AutoDispose { get; set; } = true;
        public int MinSize { get; set; }
        /// <summary>The most free objects kept; -1 keeps all.</summary>
        public int MaxSize { get; set; } = -1;
        public PoolUsageInfo UsageInfo { get; } = new PoolUsageInfo();

        public T TakeObject()
        {
            UsageInfo.TotalTakeCount++;
            if (free.Count > 0)
                return free.Pop();
            UsageInfo.TotalCreateCount++;
            return create();
        }

        public void FreeObject(T item)
        {
            UsageInfo.TotalFreeCount++;
            if (MaxSize >= 0 && free.Count >= MaxSize)
            {
                Release(item);
                return;
            }
            free.Push(item);
        }

        private void Release(T item)
        {
            if (!AutoDispose)
                return;
            dispose?.Invoke(item);
            (item as IDisposable)?.Dispose();
        }

        public void Dispose()
        {
            while (free.Count > 0)
                Release(free.Pop());
        }
    }
}
