namespace UserInterface.Menus.BallisticBashRoyal
{
    /// <summary>The round's own scores beside the player's bests, as the round result screen compares them.</summary>
    public partial struct RoundResultData
    {
        /// <summary>The score of this round, and its best single hit.</summary>
        public int ScoreInRound;
        public int SingleHitScore;

        public int BestScoreRound
        {
            get { return bestRoundScore; }
            set { bestRoundScore = value; }
        }

        public int BestSingleHitScore
        {
            get { return bestSingleScore; }
            set { bestSingleScore = value; }
        }
    }
}
