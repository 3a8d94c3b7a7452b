/*
 * Currency kinds, and whether a currency amount was free or paid.
 */
namespace Game
{
    public enum CurrencyType
    {
        SoftCurrency,
        HardCurrency,
        OtherCurrency
    }

    public enum CurrencyPaymentType
    {
        FREE,
        PAID
    }
}
