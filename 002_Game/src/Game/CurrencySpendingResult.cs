/*
 * Holds the outcome of a spend: how much of one currency came from free lots and how much from
 * paid lots, plus in-app purchase markers.
 */
namespace Game
{
    public class CurrencySpendingResult
    {
        public CurrencySpendingResult()
        {
        }

        public CurrencySpendingResult(string currency, bool fromIAP = false)
        {
            CurrencyType = currency;
            FromIAP = fromIAP;
        }

        public string CurrencyType { get; set; }

        public int QuantityFree { get; set; }
        public int QuantityPaid { get; set; }

        public bool HasPaidCurrency => QuantityPaid > 0;
        /// <summary>
        /// IsFree is the exact complement of HasPaidCurrency.
        /// </summary>
        public bool IsFree => QuantityPaid <= 0;

        public bool IsEmpty => QuantityPaid <= 0 && QuantityFree <= 0;

        public bool FromIAP { get; set; }
        public string IapItemId { get; set; }
    }
}
