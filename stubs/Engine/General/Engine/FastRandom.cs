// Stand-in: the engine's fast random number generator (a xorshift generator with its own seed).
using System;

namespace Ixtarex.Engine
{
    public class FastRandom
    {
        private uint state;

        public FastRandom() : this(Environment.TickCount) { }

        public FastRandom(int seed)
        {
            state = (uint)seed;
            if (state == 0)
                state = 0x9E3779B9;
        }

        public uint NextUInt()
        {
            state ^= state << 13;
            state ^= state >> 17;
            state ^= state << 5;
            return state;
        }

        /// <summary>A non-negative integer.</summary>
        public int Next()
        {
            return (int)(NextUInt() >> 1);
        }

        /// <summary>An integer from 0 (included) to max (excluded).</summary>
        public int Next(int max)
        {
            return Next(0, max);
        }

        /// <summary>An integer from min (included) to max (excluded).</summary>
        public int Next(int min, int max)
        {
            return max <= min ? min : min + (int)(NextUInt() % (uint)(max - min));
        }

        /// <summary>A float from 0 (included) to 1 (excluded).</summary>
        public float NextFloat()
        {
            return (NextUInt() >> 8) / 16777216f;
        }

        /// <summary>A float from min to max.</summary>
        public float RandFloat(float min, float max)
        {
            return min + NextFloat() * (max - min);
        }
    }
}
