// Stand-in: the engine's range of two values, Min to Max.
using System;

namespace Ixtarex.Engine
{
    public partial struct Range<T> where T : IComparable<T>
    {
        public T Min;
        public T Max;

        public Range(T min, T max)
        {
            Min = min;
            Max = max;
        }

        /// <summary>Swaps the ends where Min is above Max.</summary>
        public void ForceRange()
        {
            if (Min.CompareTo(Max) > 0)
            {
                var t = Min;
                Min = Max;
                Max = t;
            }
        }

        public override string ToString() { return "[" + Min + ", " + Max + "]"; }
    }
}
