namespace Game
{
    /// <summary>
    /// A small random generator whose sequence depends only on its state, so every player that starts from the same
    /// state draws the same numbers (xorshift).
    /// </summary>
    public class OnlineFastRandom
    {
        public OnlineFastRandom() : this(new OFRState())
        {
        }

        public OnlineFastRandom(OFRState state)
        {
            State = state;
        }

        public OFRState State { get; }

        /// <summary>A number from min to max, both included.</summary>
        public int NextInclusive(int min, int max)
        {
            return max <= min ? min : min + (int)(Next() % (uint)(max - min + 1));
        }

        /// <summary>A number from min to max - 1.</summary>
        public int NextExclusive(int min, int max)
        {
            return max <= min ? min : min + (int)(Next() % (uint)(max - min));
        }

        private uint Next()
        {
            uint x = State.value;
            x ^= x << 13;
            x ^= x >> 17;
            x ^= x << 5;
            State.value = x;
            return x;
        }
    }
}
