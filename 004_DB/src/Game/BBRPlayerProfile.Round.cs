namespace Game
{
    // The royal round the player is in, which the substitute menu (006) reads.
    public partial class BBRPlayerProfileData
    {
        /// <summary>The round the player is in (0: the first, or no round).</summary>
        public uint CurrentRoundIndex;

        public uint GetCurrentRoundIndex()
        {
            return CurrentRoundIndex;
        }
    }
}
