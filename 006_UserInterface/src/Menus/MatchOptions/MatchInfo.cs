/*
 * A BaseSection that holds innings and location buttons, labels, dividers and a continue button,
 * tracks the current innings and location choices, and publishes the innings count, the
 * home-or-away location and fatigue through properties whose setters are private. A location
 * change is exposed as an event of its own delegate type, which takes a HomeOrAway. SetUp receives
 * a player profile and a MainBridgeComponent, and selection is split into typed overloads and
 * object-taking overloads.
 */
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using System.Collections.Generic;
using UserInterface.Menus.Options;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.MatchOptions
{
  public class MatchInfo : BaseSection, IFastAccess
  {
    public void ChangePlayLocation(HomeOrAway location)
    {
    }

    /// <summary>
    /// A field-like event, so it is null until a handler subscribes.
    /// </summary>
    public event ChangePlayLocationDelegate OnLocationChanged;

    /// <summary>
    /// These auto-properties have hidden backing fields of their own, separate from the private
    /// numInnings, location and fatigue fields below, so assigning one does not update the other.
    /// </summary>
    public int NumInnings { get; private set; }

    public HomeOrAway Location { get; private set; }

    public bool Fatigue { get; private set; }

    public InningsSelectButton btnInnings1;
    public InningsSelectButton btnInnings2;
    public InningsSelectButton btnInnings3;
    public InningsSelectButton btnInnings6;
    public InningsSelectButton btnInnings9;
    public LocationButton btnHome;
    public LocationButton btnAway;
    public Textfield txtInnings;
    public Textfield txtLocation;
    public MovieClip dividerInnings;
    public MovieClip dividerLocation;
    public ConfirmButton btnContinue;
    private List<InningsSelectButton> innings;
    private List<LocationButton> locations;
    private InningsSelectButton currentInnings;
    private LocationButton currentLocation;
    private MainBridgeComponent mainBridge;
    private List<int> inningsTotals;
    private int numInnings;
    private HomeOrAway location;
    private bool fatigue;
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    public delegate void ChangePlayLocationDelegate(HomeOrAway location);

    public MatchInfo()
    {
    }

    /// <summary>
    /// The mainBridge parameter hides the field of the same name, so inside this method the field
    /// must be reached as this.mainBridge.
    /// </summary>
    public void SetUp(BBRPlayerProfileData playerProfile, MainBridgeComponent mainBridge)
    {
    }

    public void SetLanguage()
    {
    }

    public void SetUpButtonsActions()
    {
    }

    /// <summary>
    /// Overload choice follows the static type of the argument: an InningsSelectButton argument
    /// binds here, while an argument typed as object binds to the object overload below; the same
    /// rule applies to SelectLocation.
    /// </summary>
    private void SelectInnings(InningsSelectButton btn)
    {
    }

    private void SelectLocation(LocationButton btn)
    {
    }

    private void SelectInnings(object obj)
    {
    }

    private void SelectLocation(object obj)
    {
    }

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
    }
  }
}
