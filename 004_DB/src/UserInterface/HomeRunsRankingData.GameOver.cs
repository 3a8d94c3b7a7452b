namespace UserInterface
{
	/// <summary>The home-run game over's ranking panel reads one rank and whether to animate its change.</summary>
	public partial struct HomeRunsRankingData
	{
		public long rank;
		public bool showRankChange;
	}
}
