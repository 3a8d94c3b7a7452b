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
		TicketShard
	}
}
