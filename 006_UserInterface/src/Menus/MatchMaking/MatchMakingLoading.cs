/*
 * Declares a MenuPlus screen that exposes its display parts as public fields (a loading clip,
 * three tab buttons, and tip and search message handlers with their position markers), and keeps
 * connection flags, a list of player names and a current field string as private state. Its
 * members fall into four groups: MenuPlus lifecycle overrides, handlers that take a JSON string,
 * handlers with the game-event triple of event, sender and arguments, and callbacks taking one
 * object. The IFastAccess setter is implemented explicitly, beside a static token map shared by
 * all instances.
 */
using DB;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Game;
using Ixtarex.Util;
using System;
using System.Collections.Generic;
using UserInterface.Core;
using UserInterface.Core.Navigation;
using static UserInterface.Core.Utils;
using UserInterface.Menus.Shared.Interactive;
namespace UserInterface.Menus.MatchMaking
{
  public class MatchMakingLoading : MenuPlus, IFastAccess
  {
    public MovieClip loading;
    public TabButton cancelButton;
    public TabButton continueButton;
    public TabButton aiButton;
    public TipMessageHandler tipMessageHandler;
    public TipMessage tipMessagePosition;
    public SearchMessageHandler searchMessageHandler;
    public SearchMessage searchMessagePosition;
    /// <summary>
    /// The value ends in a slash, so a file name can be appended directly to form a path under this
    /// folder.
    /// </summary>
    private const string BACKGROUND_FOLDER = "Assets/UI/Loading/";
    /// <summary>
    /// The field has the same name as its type, which C# allows; inside the class, the name LinkID
    /// binds to the field or to the type depending on how it is used.
    /// </summary>
    private LinkID LinkID;
    private bool m_startConnectionFromMenu = false;
    private bool m_alreadyConnected = false;
    private bool flipped;
    private bool enableCancelInteration;
    private Image _content;
    private Image _logo;
    /// <summary>
    /// An unsigned compile-time constant; when it is mixed with int values in arithmetic or
    /// comparisons, both operands are promoted to long.
    /// </summary>
    private const uint REQUIRED_ROYALS_PLAYERS = 3u;
    /// <summary>
    /// Starts true, unlike the two other connection flags above, which start false.
    /// </summary>
    private bool m_connected = true;
    /// <summary>
    /// Created empty when the instance is built, so it is non-null with a count of zero before any
    /// name is added.
    /// </summary>
    private List<string> m_playersList = new List<string>();
    private bool cancelButtonPressed;
    /// <summary>
    /// Starts null rather than empty, so any read before the first assignment has to handle null.
    /// </summary>
    private string CurrentFieldString = null;
    /// <summary>
    /// Being static, one map serves every MatchMakingLoading instance and is separate from the
    /// same-named maps in the other classes.
    /// </summary>
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    public MatchMakingLoading()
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

    protected override void OnRemovedFromStage(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The Type parameters of Show and Hide default to null, so callers may omit the menu they come
    /// from or go to.
    /// </summary>
    protected internal override void Show(Type previousMenu = null)
    {
    }

    protected override void ShowComplete(Type previousMenu)
    {
    }

    protected internal override void Hide(Type nextMenu = null)
    {
    }

    protected override void AddListeners()
    {
    }

    private void MainBridge_RoyalEventStatusChanged()
    {
    }

    protected override void RemoveListeners()
    {
    }

    private void GoToAP(object obj)
    {
    }

    /// <summary>
    /// OnMatch and the two player handlers below receive their result as a JSON string rather than
    /// as a typed object.
    /// </summary>
    private void OnMatch(string resultJson)
    {
    }

    private void OnPlayerDisconnected(string resultJson)
    {
    }

    private void OnPlayerConnected(string resultJson)
    {
    }

    private void UpdatePlayerCounter()
    {
    }

    private void UpdateLobbyLabel()
    {
    }

    /// <summary>
    /// This handler and OnConnectionStatusChanged share the event, sender and arguments signature,
    /// so a single delegate type of that shape can hold either one.
    /// </summary>
    protected void OnReadyWithBots(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
    {
    }

    protected void OnConnectionStatusChanged(
      GameEvent triggeredEvent,
      SharedObjectId sender,
      GameEventArgs args)
    {
    }

    private void ShowContinueVsAI()
    {
    }

    /// <summary>
    /// ContinueSearching, ContinueVsAI, GoToAP, Init and the StartConnection methods all take one
    /// object and return void, so each converts to Action&lt;object&gt;.
    /// </summary>
    private void ContinueSearching(object obj)
    {
    }

    private void UpdatePlayersFound(int found, int max)
    {
    }

    private void ContinueVsAI(object obj)
    {
    }

    private void ShowMatchMakingMessage(MatchmakingType type)
    {
    }

    /// <summary>
    /// Because obj defaults to null, this method can be called with no arguments and can also be
    /// used as a single-object callback.
    /// </summary>
    private void QuitMatchMaking(object obj = null)
    {
    }

    /// <summary>
    /// Matches the sender-plus-TouchEventArgs handler shape, unlike the object-only callbacks.
    /// </summary>
    private void MatchMaking_TouchTap(object sender, TouchEventArgs touchEvent)
    {
    }

    private void Init(object param)
    {
    }

    private void StartConnectionPVP(object param)
    {
    }

    private void StartConnection(object param)
    {
    }

    private void OnMatchConnected(string responseJson)
    {
    }

    private void OnInviteInitialized(string responseJson)
    {
    }

    private void HandleCallback(object x)
    {
    }

    /// <summary>
    /// Explicit interface implementation, so this setter cannot be called through a
    /// MatchMakingLoading reference without a cast to IFastAccess.
    /// </summary>
    void IFastAccess.SetFastValue(int token, int level, object value)
    {
    }
  }
}
