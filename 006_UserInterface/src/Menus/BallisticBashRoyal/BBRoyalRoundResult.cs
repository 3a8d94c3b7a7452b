/*
 * Shows a round-result menu with a next button and a bush-menu button, both built in the
 * constructor and captioned in SetLanguage. AddListeners and RemoveListeners subscribe and
 * unsubscribe the button taps and route both layout and tab changes to OnTabUpdate. Leaving the
 * screen goes through LoadNextMenu, which fades, drops the layout listener, navigates, pops the
 * background and fades again after a short timer. GoNextRound reads an active flag from
 * roundResult to decide whether to pass a countdown to the HUD. CompareData raises the stored best
 * scores and sets the matching star flags.
 */
using System;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System.Runtime.CompilerServices;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Events;
using Strings;
using UserInterface.Menus.Main;
using UserInterface.Utilities;

namespace UserInterface.Menus.BallisticBashRoyal
{
    public partial class BBRoyalRoundResult : MenuPlus, IFastAccess
    {
    #region Fields
        public MovieClip bg;
        public RoundResult roundResult;
        public MovieClip buttonsContainer;

        private readonly TabButton _bushMenuBtn;
        private readonly TabButton _nextBtn;

        /// <summary>
        /// Star flags. CompareData sets the two best-score flags, and SetFastValue can set all
        /// three from outside.
        /// </summary>
        public bool totalScoreStar;
        public bool bestScoreRoundStar;
        public bool bestSingleScoreStar;
    #endregion

    #region Public methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BBRoyalRoundResult()
    {
        // Both buttons are created here because readonly fields can only be assigned in a
        // constructor. SetLanguage and the listener methods assume they already exist.
        _bushMenuBtn = (TabButton) TabButton.FastCreate(this, "UserInterface.Menus.BallisticBashRoyal.BBRoyalRoundResult", "_bushMenuBtn", 0);
        _nextBtn = (TabButton) TabButton.FastCreate(this, "UserInterface.Menus.BallisticBashRoyal.BBRoyalRoundResult", "_nextBtn", 0);
    }
    #endregion

    #region Protected and Private methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void SetLanguage()
    {
        _bushMenuBtn.buttonTitle.text = Singleton<TextManager>.Instance.GetTextByID("5372");
        _nextBtn.buttonTitle.text = Singleton<TextManager>.Instance.GetTextByID("25");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Resize(float width, float height, float widthDifference, float heightDifference)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void Show(Type previousMenu = default(Type))
    {
        // Calls the tab handler directly so the layout is updated on show without waiting for a
        // layout or tab event.
        OnTabUpdate(Content.parent, new EventArgs());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CompareData(ref RoundResultData data)
    {
        // Strict less-than means a tie neither sets a star nor overwrites a best. Example: with a
        // best of 120, a round of 150 sets the star and stores 150, while a round of 120 leaves
        // both unchanged. Passing by ref lets the updated bests reach the caller's data.
        bestScoreRoundStar = data.BestScoreRound < data.ScoreInRound;
        bestSingleScoreStar = data.BestSingleHitScore < data.SingleHitScore;

        if (bestScoreRoundStar)
        {
            data.BestScoreRound = data.ScoreInRound;
        }

        if (bestSingleScoreStar)
        {
            data.BestSingleHitScore = data.SingleHitScore;
        }
    }
    #endregion

    #region Event Handlers
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void AddListeners()
    {
        // RemoveListeners mirrors these lines exactly. Adding twice without removing would
        // subscribe twice, so each tap would run its handler twice.
        _nextBtn.TouchTap += GoNextRound;
        _bushMenuBtn.TouchTap += GoBushMenu;

        EventDispatcher.AddEventListener(LayoutManager.LayoutChangedEvent, OnTabUpdate);
        EventDispatcher.AddEventListener(MenuTabNavigator.TabChangedEvent, OnTabUpdate);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void RemoveListeners()
    {
        _nextBtn.TouchTap -= GoNextRound;
        _bushMenuBtn.TouchTap -= GoBushMenu;

        EventDispatcher.RemoveEventListener(LayoutManager.LayoutChangedEvent, OnTabUpdate);
        EventDispatcher.RemoveEventListener(MenuTabNavigator.TabChangedEvent, OnTabUpdate);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void ShowComplete(Type previousMenu)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void Hide(Type nextMenu = default(Type))
    {
        roundResult.Hide();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void SetUpButtonsActions()
    {
        // The close action fades, returns the parent container to tab 0 and shows the foreground.
        // The as cast passes null if the parent is not a MenuTabContainer.
        AddCloseButtonListener(delegate
        {
            SetScreenFadeIn(100, true);

            MenuTabNavigator.SetTab(Content.parent as MenuTabContainer, 0);
            Singleton<GameMenu>.Instance.MenuForeground.Controller.Show();

            EventDispatcher.RemoveEventListener(LayoutManager.LayoutChangedEvent, OnTabUpdate);

            // A second fade runs after the timer started with 0.15, mirroring the tail of
            // LoadNextMenu.
            new Timer(delegate
            {
                SetScreenFadeIn(100, true);
            }, null).Start(0.15f);

        });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GoNextRound(object obj)
    {

        // The fast value is unboxed to bool, so anything other than a boxed bool throws here.
        bool isActive = (bool) roundResult.GetFastValue(191252888);

        if (isActive)
        {
            LoadNextMenu(typeof(BBRoyalHUD), new BBRcountdown(BBRcountdown.COUNTDOWN_DELAY, 1,
                                                              delegate (object act)
                                                              {
                                                                  // Only a false result sends a dark-screen message
                                                                  // with 0.3 and shows roundResult again; a true
                                                                  // result does nothing here.
                                                                  if (!(bool) act)
                                                                  {
                                                                      CoreFacade.Instance.UISystem.SendMessage(
                                                                          MessageBuilder.CoreStartDarkScreen(0.3f));
                                                                      roundResult.Show(true);
                                                                  }
                                                              }));

        }
        else
        {
            // When the flag is off, the HUD opens with no countdown parameter.
            LoadNextMenu(typeof(BBRoyalHUD), null);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GoBushMenu(object obj)
    {
        // The target level depends on CameFromRoute. GoToBush is dispatched with 0 only after
        // navigation has been requested.
        LoadNextMenu(Singleton<BBRoyalManager>.Instance.CameFromRoute
                         ? Singleton<MenuCore>.Instance.RouteEnterLevel
                         : Singleton<MenuCore>.Instance.EnterLevel, null);
        EventDispatcher.DispatchEvent(new DataEvent<int>(BBRoyalController.GoToBush, 0));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LoadNextMenu(Type type, object param)
    {
        // The layout listener is removed before navigating, so OnTabUpdate stops firing for this
        // screen once it is left. The fade is set both before and after the timer.
        SetScreenFadeIn(100, true);

        EventDispatcher.RemoveEventListener(LayoutManager.LayoutChangedEvent, OnTabUpdate);

        NavigationController.SetMenuWithParams(type, param);
        Singleton<GameMenu>.Instance.MenuBackground.Controller.Pop(false);

        new Timer(delegate
        {
            SetScreenFadeIn(100, true);
        }, null).Start(0.15f);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void MainMenu_TouchTap(object sender, TouchEventArgs touchEvent)
    {
        SetScreenFadeIn(100, true);

        EventDispatcher.DispatchEvent(MenuManager.ShowMenuEvent, typeof(MainMenu));
        Singleton<GameMenu>.Instance.MenuBackground.Controller.Show();

        EventDispatcher.RemoveEventListener(LayoutManager.LayoutChangedEvent, OnTabUpdate);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
        // Each case unboxes to bool and throws on any other value type; unknown tokens are
        // ignored.
        switch(token)
        {
            case 95917721:
            {
                totalScoreStar = (bool) value;
                break;
            }
            case 191172184:
            {
                bestScoreRoundStar = (bool) value;
                break;
            }
            case -95431373:
            {
                bestSingleScoreStar = (bool) value;
                break;
            }
        }
    }

    private static System.Collections.Generic.Dictionary<FastTokenKey, int> __FastAccessMap;
    #endregion
}
}
