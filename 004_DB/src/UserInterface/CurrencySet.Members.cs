namespace UserInterface;

/// <summary>
/// The set as the freemium bar reads it: its currency, its 'Plus' button, whether the slot shows and
/// the amount it shows.
/// </summary>
public partial class CurrencySet
{
    public FreemiumCurrency currency => currencyType;

    public bool showButton => includeButton;

    /// <summary>A set of no currency leaves its slot hidden.</summary>
    public bool show => currencyType != FreemiumCurrency.NONE;

    public int value;
}
