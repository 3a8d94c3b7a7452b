/*
 * Carries a matchmaking message config, a matchmaking type and parameters, each set through
 * write-only properties, and orders instances by timeStamp, ascending.
 */
namespace UserInterface
{
    using DB;
    using System;
    using System.Runtime.CompilerServices;

    public partial class SearchMessageData : IComparable
    {
        private MatchmakingMessage config;
        private MatchmakingType type;
        private object[] parameters;
        internal readonly long timeStamp;
        public MatchmakingMessage Config { [MethodImpl(MethodImplOptions.NoInlining)] set { this.config = value; } }
        public MatchmakingType Type { [MethodImpl(MethodImplOptions.NoInlining)] set { this.type = value; } }
        public object[] Params { [MethodImpl(MethodImplOptions.NoInlining)] set { this.parameters = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SearchMessageData()
        {
        }

        /// <summary>Older first.</summary>
        public int CompareTo(object obj)
        {
            // Smaller timeStamp first: 100 against 250 gives a negative result; a null or
            // non-SearchMessageData argument returns -1, so this instance comes first.
            return obj is SearchMessageData other ? timeStamp.CompareTo(other.timeStamp) : -1;
        }
    }
}
