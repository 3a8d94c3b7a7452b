namespace UserInterface;

/// <summary>
/// The CurrencySet class specifies where a currency shows up in the top freemium bar and if it should have a 'Plus' button next to it.
/// </summary>
public partial class CurrencySet
{
    public FreemiumCurrency currencyType;

    public bool includeButton;

    /// <summary>
    /// Both fields are public and writable, so a set can be changed after construction.
    /// </summary>
    public CurrencySet(FreemiumCurrency currencyType, bool includeButton)
    {
        this.currencyType = currencyType;
        this.includeButton = includeButton;
    }
}
