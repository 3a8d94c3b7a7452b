namespace Game
{
    /// <summary>The state of an OnlineFastRandom, copied to the players that must draw the same numbers.</summary>
    public class OFRState
    {
        /// <summary>Never 0, which xorshift would keep.</summary>
        public uint value = 2463534242u;

        public OFRState()
        {
        }

        public OFRState(OFRState other)
        {
            value = other.value;
        }
    }
}
