/*
 * Purchasable items: three HC sizes, a special bundle and four kinds of pack.
 */
namespace UserInterface
{
	public enum PurchaseType
	{
		SmallHC = 0,
		MediumHC,
		LargeHC,
		SpecialBundle,
		StandardPack,
		PremiumPack,
		ShardPack,
		PromotionPack
	}
}
