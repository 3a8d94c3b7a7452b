namespace Game
{
	/// <summary>The player's balance of each currency that the freemium bar shows.</summary>
	public partial class BBRPlayerProfileData
	{
		public int softCurrency;
		public int hardCurrency;
		public int levelUpCoins;
		public int promotionTokens;
		public int ticketShards;
	}
}
