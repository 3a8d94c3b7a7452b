/*
 * A MenuPlus screen whose layout holders, profile card and loader are public. Its back button,
 * match, practice and stadium sections, title, backgrounds and access-point button are readonly
 * fields that can be set only at construction. It also tracks the previous menu Type, a link and
 * two connection flags that start false. Its members are lifecycle overrides, selection and
 * stadium-change handlers, single-object callbacks, a connection start that takes a ProgressTimer,
 * and the explicit IFastAccess setter.
 */
using DB;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;
using System;
using System.Collections.Generic;
using UserInterface.Core;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Main;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.UserProfile;
namespace UserInterface.Menus.MatchOptions
{
  public class MatchOptionsMenu : MenuPlus, IFastAccess
  {
    public MovieClip topLeftHolder;
    public MovieClip leftCenterHolder;
    public MovieClip leftBackgroundHolder;
    public UserProfileCardSmall userProfileCard;
    public MovieClip loader;
    private LinkID LinkID;
    private bool m_startConnectionFromMenu = false;
    private bool m_alreadyConnected = false;
    /// <summary>
    /// Shares its name with the previousMenu parameters of Show and ShowComplete, which hide it;
    /// inside those methods the field must be written as this.previousMenu.
    /// </summary>
    private Type previousMenu;
    /// <summary>
    /// These readonly references can be assigned only in their declaration or in the constructor,
    /// so they cannot be swapped out later.
    /// </summary>
    private readonly BackButton _btnBack;
    private readonly MatchInfo _matchInfo;
    private readonly PractiseInfo _practiseInfo;
    private readonly StadiumInfo _stadiumInfo;
    private readonly MenuTitle _menuTitle;
    private readonly MovieClip _buttonsBackground;
    private readonly MovieClip _slantsLeftBackground;
    private readonly AccessPointButton _btnAccessPoint;
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    public MatchOptionsMenu()
    {
    }

    public override void Dispose()
    {
    }

    public override void SetLanguage()
    {
    }

    protected override void Resize(
      float width,
      float height,
      float widthDifference,
      float heightDifference)
    {
    }

    protected override void OnAddedToStage(object sender, EventArgs e)
    {
    }

    protected internal override void Show(Type previousMenu = null)
    {
    }

    protected override void ShowComplete(Type previousMenu)
    {
    }

    protected internal override void Hide(Type nextMenu = null)
    {
    }

    protected override void HideComplete(Type nextMenu)
    {
    }

    protected override void AddListeners()
    {
    }

    protected override void RemoveListeners()
    {
    }

    protected override void SetUpButtonsActions()
    {
    }

    /// <summary>
    /// obj defaults to null, so the toggle can be called with no arguments as well as passed as a
    /// single-object callback.
    /// </summary>
    private void ToggleAccessPoint(object obj = null)
    {
    }

    private void OnSelectionChanged(IInteractiveControl what)
    {
    }

    private void StadiumChanged(int stadiumIndex)
    {
    }

    private void ShowTips(object obj)
    {
    }

    private void SetUserProfileData(UserProfileCardData data)
    {
    }

    private void SetAvatar(object obj)
    {
    }

    private void Init(object param)
    {
    }

    private void MatchInfo_OnLocationChanged(HomeOrAway location)
    {
    }

    private void ShowStadiumInfo(object param)
    {
    }

    private void StadiumInfoReady()
    {
    }

    private void ShowPractiseInfo(object param)
    {
    }

    private void PraticeInfoReady()
    {
    }

    private void CheckBack(object param)
    {
    }

    private void LoadPreviousMenu(object param)
    {
    }

    private void MatchInfoMenu_TouchTap(object sender, TouchEventArgs touchEvent)
    {
    }

    private void ChangeSpecificButton(object obj)
    {
    }

    private void SendSelectionEvents()
    {
    }

    private void StartConnection(object param)
    {
    }

    /// <summary>
    /// Takes a ProgressTimer as well as an object, so unlike the neighbouring handlers it does not
    /// convert to a single-object callback type.
    /// </summary>
    private void DelayStartConnection(ProgressTimer timer, object param)
    {
    }

    /// <summary>
    /// The user id arrives typed as object, so its use requires a cast to the actual id type.
    /// </summary>
    private void HandleUserId(object userId)
    {
    }

    private void HandleCallback(object obj)
    {
    }

    /// <summary>
    /// Explicit interface implementation, reachable only through an IFastAccess reference.
    /// </summary>
    void IFastAccess.SetFastValue(int token, int level, object value)
    {
    }
  }
}
