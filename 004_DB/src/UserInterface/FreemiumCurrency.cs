namespace UserInterface
{
	/// <summary>
	/// NONE is zero, so an unset currency field reads as NONE.
	/// </summary>
	public enum FreemiumCurrency
	{
		NONE             = 0,
		SoftCurrency,
		HardCurrency,
		LevelUpCoin,
		PromotionMedal,
		TicketShard,

		// The same currencies under the names the freemium bar gives them.
		SC               = SoftCurrency,
		HC               = HardCurrency,
		LEVEL_UP_COIN    = LevelUpCoin,
		PROMOTION_TOKEN  = PromotionMedal,
		TICKET_SHARD     = TicketShard
	}
}
