/*
 * Internal contract for anything tied to a single currency type.
 */
namespace Game
{
    internal interface ITrackableCurrency
    {
       CurrencyType CurrencyId { get; }
    }
}
