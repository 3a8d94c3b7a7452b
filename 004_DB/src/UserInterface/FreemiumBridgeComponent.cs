using Ixtarex.Engine;

namespace UserInterface;

/// <summary>
/// Component responsible for displaying the Freemium Bar at the top of certain screens
/// </summary>
[KeepInHeadlessMode(isKeep: false)]
public partial class FreemiumBridgeComponent : Component
{
    /// <summary>
    /// The delegate requires set1 but ShowFreemiumBar defaults it to null; the method always passes
    /// all five sets, so null slots reach every handler.
    /// </summary>
    public delegate void ShowFreemiumBarDelegate(string owner, CurrencySet set1, CurrencySet set2 = null,
        CurrencySet set3 = null, CurrencySet set4 = null, CurrencySet set5 = null);

    public delegate void FreemiumBarOwnerDelegate(string newOwner);

    /// <summary>
    /// forceIt defaults to false in HideFreemiumBar, and owner is passed through unchanged; true
    /// hides the bar whatever owner now holds it.
    /// </summary>
    public delegate void HideFreemiumBarDelegate(string owner, bool forceIt);

    /// <summary>
    /// Each event's add and remove combine handlers into these fields, so several UI listeners can
    /// attach and run in subscription order.
    /// </summary>
    private ShowFreemiumBarDelegate ShowFreemiumBarCallback;
    private FreemiumBarOwnerDelegate FreemiumBarOwnerCallback;
    private HideFreemiumBarDelegate HideFreemiumBarCallback;

    public event ShowFreemiumBarDelegate OnBarShown
    {
        add => ShowFreemiumBarCallback += value;
        remove => ShowFreemiumBarCallback -= value;
    }

    public event FreemiumBarOwnerDelegate OnOwnerChange
    {
        add => FreemiumBarOwnerCallback += value;
        remove => FreemiumBarOwnerCallback -= value;
    }

    public event HideFreemiumBarDelegate OnBarHidden
    {
        add => HideFreemiumBarCallback += value;
        remove => HideFreemiumBarCallback -= value;
    }

    /// <summary>
    /// Show the Freemium bar with optional currencies. If there are no currencies, the Freemium bar will only show a back button.
    /// </summary>
    /// <param name="owner">Specify who owns the freemium bar. If the old owner is the present one, the bar will be shown. Otherwise, ChangeFreemiumBarOwner will be called. Useful when passing from one screen to another. For example, instead of hiding the gold currency when showing the player profile and showing it again on the shop screen, you can keep it displayed by setting the player profile as the owner</param>
    /// <param name="set1">Specify the currencies to show, with the possibility to include the 'Plus' button to each one</param>
    /// <param name="set2">Specify the currencies to show, with the possibility to include the 'Plus' button to each one</param>
    /// <param name="set3">Specify the currencies to show, with the possibility to include the 'Plus' button to each one</param>
    /// <param name="set4">Specify the currencies to show, with the possibility to include the 'Plus' button to each one</param>
    /// <param name="set5">Specify the currencies to show, with the possibility to include the 'Plus' button to each one</param>
    public void ShowFreemiumBar(string owner, CurrencySet set1 = null, CurrencySet set2 = null, CurrencySet set3 = null,
        CurrencySet set4 = null, CurrencySet set5 = null) => ShowFreemiumBarCallback(owner, set1, set2, set3, set4, set5);


    /// <summary>
    /// Invokes the handler directly, so an OnOwnerChange subscriber must be attached before calling
    /// or the call throws; showing and hiding the bar follow the same rule.
    /// </summary>
    public void ChangeFreemiumBarOwner(string newOwner) => FreemiumBarOwnerCallback(newOwner);

    /// <summary>
    /// Hide the Freemium bar. Hiding it involves going through its 'Hide' animation and hiding it entirely
    /// </summary>
    /// <param name="forceIt">Your UI can either 1. dictate that the bar should be hidden globally, regardless of the new owner, by passing true or 2. don't hide the freemium bar if a new owner has claimed ownership</param>
    public void HideFreemiumBar(string owner, bool forceIt = false) => HideFreemiumBarCallback(owner, forceIt);
}
