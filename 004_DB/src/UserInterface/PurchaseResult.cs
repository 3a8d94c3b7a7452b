/*
 * The outcome of a purchase: success (the default value), invalid or failed.
 */
namespace UserInterface
{
	public enum PurchaseResult
	{
		PurchaseSuccess = 0,
		PurchaseInvalid,
		PurchaseFailed
	}
}
