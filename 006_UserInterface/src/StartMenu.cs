/*
 * Start menu with new, load, continue and delete game buttons held in a ScrollGroup, plus an
 * optional promo countdown in the right-hand holder. Show subscribes to MainBridge status changes,
 * which either store a promo mode or push it into an existing countdown. On a normal arrival, a
 * half-second one-shot timer re-shows the menu and then either starts a one-second countdown or,
 * after a short delay, sets the countdown mode and clears the stored promo state. Returning from a
 * sub-menu skips that timer path, and returning from LoadMenu decides which buttons show based on
 * whether a previous game exists.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Control.Display;
using Ixtarex.Casper.UI;
using Ixtarex.Casper.Utils;
using Ixtarex.Engine;
using Ixtarex.Engine.Audio;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Utils;
using Jeeves.ClientLib;
using System;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared;
using Play;
using System.Linq;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Core;
using Game;

namespace UserInterface
{
    namespace Menus
    {
        namespace Options
        {
            public partial class StartMenu : MenuPlus
            {
                public MovieClip topLeftHolder;

                public MovieClip leftCenterHolder;

                public MovieClip leftBackgroundHolder;

                public MovieClip rightCenterHolder;

                private readonly StartMenuButton continueBtn;

                private readonly StartMenuButton newGameBtn;

                private readonly StartMenuButton loadGameBtn;

                private readonly StartMenuButton deleteGameBtn;

                private readonly MovieClip _slantsLeftBackground;

                private readonly RisingStarIntro _risingStarIntro;

                private readonly BallisticBushRoyalIntro _ballisticBashRoyalIntro;

                /// <summary>
                /// Countdown display in the right holder; it is created in the delayed promo
                /// callback and disposed once it finishes hiding.
                /// </summary>
                TimeLeftString timeLeft;

                /// <summary>
                /// Promo mode recorded while no countdown exists; it is read when the countdown is
                /// built and when the menu is re-shown.
                /// </summary>
                PromoMode m_promoMode;

                /// <summary>
                /// Remaining royal time; it drops by one second per countdown tick and is reset to
                /// zero after the delayed promo callback.
                /// </summary>
                TimeSpan m_royalTimeLeft;

                /// <summary>
                /// Repeating one-second countdown timer; the delayed promo callback stops and
                /// clears it.
                /// </summary>
                Ixtarex.Engine.UI.Flash.Display.Timer m_royalTimer;

                /// <summary>
                /// A message shown instead of the promo when it is set; it is cleared after the
                /// delayed callback.
                /// </summary>
                string m_startEndMessage;

                /// <summary>
                /// 开始菜单
                /// </summary>
                public StartMenu() : base(runAssets, MenuId.MENU_START)
                {
                    //set up graphics
                    _slantsLeftBackground = topLeftHolder.go("slants");
                    _risingStarIntro = topLeftHolder.go("rs");
                    _ballisticBashRoyalIntro = rightCenterHolder.go("bbr");

                    // Holders and intro clips are registered through the menu's two-number indexer
                    // before the buttons are built.
                    this[4f, -1f] = _slantsLeftBackground;
                    this[4f, -2f] = topLeftHolder;
                    this[0f, -1f] = _risingStarIntro;
                    this[0f, -2f] = _ballisticBashRoyalIntro;
                    this[2f, -2f] = rightCenterHolder;
                    //add buttons
                    var group = new ScrollGroup(-5f, true, "start_menu");
                    leftCenterHolder.buttons = group;

                    // new game button
                    newGameBtn = new StartMenuButton(PopUpText.GetLoc("new_game"), leftCenterHolder, 0f, "new_game");
                    // load game button
                    loadGameBtn = new StartMenuButton(PopUpText.GetLoc("load_game"), leftCenterHolder, 1f, "load_game");
                    // continue game button 
                    continueBtn = new StartMenuButton(PopUpText.GetLoc("continue"), leftCenterHolder, 1f, "continue");
                    // delete game button
                    deleteGameBtn = new StartMenuButton(PopUpText.GetLoc("delete_game"), leftCenterHolder, 1f, "delete_game", false);
                    // Buttons go into the group in the order new, load, continue, delete.
                    group.Add(newGameBtn);
                    group.Add(loadGameBtn);
                    group.Add(continueBtn);
                    group.Add(deleteGameBtn);

                    SetPromo();
                }

                public override void Dispose()
                {
                    // MainBridge keeps a reference to this menu through these handlers until they
                    // are removed, so Dispose detaches them before anything else.
                    MainBridge.EventStatusChanged -= MainBridge_EventStatusChanged;
                    MainBridge.RoyalEventStatusChanged -= MainBridge_RoyalEventStatusChanged;
                    _risingStarIntro.Dispose();
                    _ballisticBashRoyalIntro.Dispose();
                    continueBtn.Dispose();
                    newGameBtn.Dispose();
                    loadGameBtn.Dispose();
                    deleteGameBtn.Dispose();
                    base.Dispose();
                }

                public override void SetLanguage()
                {
                }

                protected override void Resize(float width, float height, float widthDifference, float heightDifference)
                {

                    float firstLicenseScaleY;
                    float secondLicenseScaleY;

                    base.Resize(width, height, widthDifference, heightDifference);

                    if (_slantsLeftBackground != null)
                    {
                        // The scale is the shorter screen side divided by 640: a 1136 by 640
                        // screen gives 1.0, and 2048 by 1536 gives 2.4.
                        firstLicenseScaleY = ((width < height) ? width : height) / 640f;
                        FitMCIntoScreen(_slantsLeftBackground, firstLicenseScaleY, height / 2f);
                    }

                    if (leftBackgroundHolder != null)
                    {
                        // The left background uses the same shorter-side rule.
                        secondLicenseScaleY = ((width > height) ? height : width) / 640f;
                        FitMCIntoScreen(leftBackgroundHolder, secondLicenseScaleY, height / 2f);
                    }

                    // The promo holder is anchored 20 units in from the viewport's right edge and
                    // 20 down from its top.
                    rightCenterHolder.x = base.Viewport.x + base.Viewport.width - 20.0f;
                    rightCenterHolder.y = base.Viewport.y + 20.0f;

                }

                protected internal override void Show(System.Type previousMenu = null)
                {
                    // The MainBridge handlers are attached on every call to Show, once each.
                    MainBridge.EventStatusChanged -= MainBridge_EventStatusChanged;
                    MainBridge.RoyalEventStatusChanged -= MainBridge_RoyalEventStatusChanged;
                    MainBridge.EventStatusChanged += MainBridge_EventStatusChanged;
                    MainBridge.RoyalEventStatusChanged += MainBridge_RoyalEventStatusChanged;

                    // Coming back from one of these sub-menus, including the overlays opened by
                    // NewGame and LoadGame, skips the timer path. The previous type is dropped,
                    // promo visibility follows the stored mode, and the menu is shown with no
                    // previous menu.
                    if (previousMenu == typeof(LoadMenu) ||
                       previousMenu == typeof(SelectBattingPreset) ||
                       previousMenu == typeof(SelectFieldingPreset) ||
                       previousMenu == typeof(DifficultySelection) ||
                       previousMenu == typeof(CurrencySpendMenu))
                    {
                        previousMenu = null;

                        rightCenterHolder.Visible = (m_promoMode != PromoMode.None);

                        base.Show();
                    }
                    else
                    {
                         // Any other arrival starts the half-second timer, which later re-shows
                         // the menu and sets up the promo countdown.
                         RequestRoyalTime();

                        base.Show(previousMenu);
                    }
                }

                private void SetPromo()
                {
                    m_promoMode = PromoMode.None;

                    if (this.m_promoMode == PromoMode.BBR_INIT)
                    {
                        this.ShowBBRoyalInitPromo();
                    }
                }

                private void ShowBBRoyalInitPromo()
                {
                    rightCenterHolder.Visible = false;
                    _ballisticBashRoyalIntro.Show();
                }

                private void RequestRoyalTime()
                {

                    // One-shot 500 ms timer; Timer_Tick disables and unhooks it on its first tick.
                    Ixtarex.Engine.UI.Flash.Display.Timer timer = new Ixtarex.Engine.UI.Flash.Display.Timer(500.0);
                    timer.Tick += Timer_Tick;
                    timer.Enabled = true;

                }
                private void Timer_Tick(object sender, EventArgs e)
                {

                    Ixtarex.Engine.UI.Flash.Display.Timer timer = (Ixtarex.Engine.UI.Flash.Display.Timer)sender;
                    timer.Enabled = false;
                    timer.Tick -= Timer_Tick;
                    timer = null;

                    // Shows the menu again with its own type as the previous menu.
                    base.Show(type);

                    // If 25 or more days remain, or the seconds component is below 10, the delayed
                    // one-off path is taken; any other value starts the per-second countdown.
                    if (this.m_royalTimeLeft.Days >= 25.0 || this.m_royalTimeLeft.Seconds < 10L)
                    {
                        float delay = 3.0f;

                        // The 3-second delay is cut to the seconds component when that is smaller,
                        // so 2 seconds left gives a 2-second delay.
                        if (this.m_royalTimeLeft.Seconds < delay)
                        {
                            delay = (float)this.m_royalTimeLeft.Seconds;
                        }

                        Utilities.CallWithDelay(delay, delegate (object obj)
                        {
                            // Any running countdown timer is unhooked and stopped before the promo
                            // state is rebuilt.
                            if (this.m_royalTimer != null)
                            {
                                this.m_royalTimer.Tick -= new EventListener(this.TimeLeft_UpdateTimer);
                                this.m_royalTimer.Stop();
                                this.m_royalTimer = null;
                            }

                            PromoMode promoMode;

                            // A pending start or end message takes priority: it is shown and the
                            // promo is suppressed.
                            if (this.m_startEndMessage != null)
                            {
                                Utilities.Notepad(this.m_startEndMessage);
                                promoMode = PromoMode.None;
                            }
                            else
                            {
                                promoMode = this.m_promoMode;
                            }

                            // A new countdown display replaces the holder only when there is a
                            // real promo mode.
                            if (promoMode != PromoMode.None)
                            {
                                rightCenterHolder.Visible = false;
                                timeLeft = new TimeLeftString(rightCenterHolder.go("time_left"), false, MenuId.MENU_TIME_LEFT);
                            }

                            this.timeLeft?.SetMode(promoMode, this.m_royalTimeLeft);

                            // The stored promo state is used up here, so a later arrival starts
                            // again from none.
                            this.m_startEndMessage = null;
                            this.m_royalTimeLeft = default;
                            this.m_promoMode = PromoMode.None;

                            if (timeLeft != null)
                            {
                                // The countdown disposes itself and clears the field only after
                                // its hide has finished, so the hide animation is not cut short.
                                timeLeft.HideComplete = delegate (UserInterface.Core.IMenu newMenu)
                                {
                                    if (timeLeft != null)
                                    {
                                        timeLeft.Dispose();
                                        timeLeft = null;
                                    }
                                };
                                timeLeft.Hide();
                            }

                            if (this.m_promoMode == PromoMode.BBR_INIT)
                            {
                                this.SetPaused(true);
                                ShowBBRoyalInitPromo();
                            }
                        });
                    }
                    else
                    {
                        (this.m_royalTimer = new Ixtarex.Engine.UI.Flash.Display.Timer(1000.0)).Tick += new EventListener(this.TimeLeft_UpdateTimer);
                        // The repeating timer created just above is hooked to
                        // TimeLeft_UpdateTimer, and each tick displays and then lowers the
                        // remaining time.
                        this.m_royalTimer.Start();
                    }
                }

                void TimeLeft_UpdateTimer(object sender, EventArgs e)
                {
                    // Displays before subtracting, so 00:01:00 is shown and 00:00:59 is stored for
                    // the next tick.
                    this.timeLeft.UpdateString(this.m_royalTimeLeft);
                    this.m_royalTimeLeft = this.m_royalTimeLeft.Subtract(TimeSpan.FromSeconds(1.0));
                }

                protected override void ShowComplete(System.Type previousMenu)
                {
                    base.ShowComplete(previousMenu);

                    // Returning from LoadMenu recomputes the buttons. Continue and delete are
                    // shown, and continue is selected, only when IndexOfPreviousGame is not -1;
                    // load is deselected.
                    if (previousMenu == typeof(LoadMenu))
                    {
                        continueBtn.Visible = (PlayerData.PlayerData.IndexOfPreviousGame != -1);
                        continueBtn.SetSelected(continueBtn.Visible, false, false);

                        deleteGameBtn.Visible = (PlayerData.PlayerData.IndexOfPreviousGame != -1);
                        deleteGameBtn.SetSelected(deleteGameBtn.Visible, false, false);

                        loadGameBtn.SetSelected(false, false, false);

                        // Load is shown only together with continue; new is always shown.
                        if (continueBtn.Visible)
                        {
                            loadGameBtn.Visible = true;
                            newGameBtn.Visible = true;
                        }
                        else
                        {
                            loadGameBtn.Visible = false;
                            newGameBtn.Visible = true;
                        }
                    }

                    // A half-second one-shot timer delays the royal intro. The intro plays only
                    // when the mode is BBR_INIT and the arrival was from nothing, from this menu
                    // or from the loading screen.
                    Ixtarex.Engine.UI.Flash.Display.Timer timer = new Ixtarex.Engine.UI.Flash.Display.Timer(500.0);
                    timer.Tick += delegate (object sender, EventArgs e2)
                    {
                        timer.Enabled = false;
                        timer = null;

                        if (m_promoMode == PromoMode.BBR_INIT && (previousMenu == null || previousMenu == this.type || previousMenu == typeof(LoadingMenu)))
                        {
                            ShowBBRoyalInitPromo();
                        }
                    };
                    timer.Enabled = true;
                }

                protected internal override void Hide(System.Type nextMenu = null)
                {
                    // Leaving for the mode menu clears the selection on continue, new and load, so
                    // none of them is highlighted on return.
                    if (nextMenu == typeof(ModeMenu))
                    {
                        continueBtn.SetSelected(false, false, false);
                        newGameBtn.SetSelected(false, false, false);
                        loadGameBtn.SetSelected(false, false, false);
                    }

                    base.Hide(nextMenu);

                    // The promo holder is hidden after the base hide on every exit.
                    this.rightCenterHolder.Visible = false;
                }

                protected override void AddListeners()
                {
                    continueBtn.AddEventListener(ButtonBase.EventType.CLICK, ContinueGame);
                    newGameBtn.AddEventListener(ButtonBase.EventType.CLICK, NewGame);
                    loadGameBtn.AddEventListener(ButtonBase.EventType.CLICK, LoadGame);
                    deleteGameBtn.AddEventListener(ButtonBase.EventType.CLICK, DeleteGame);
                }

                protected override void RemoveListeners()
                {
                    continueBtn.RemoveEventListener(ButtonBase.EventType.CLICK, ContinueGame);
                    newGameBtn.RemoveEventListener(ButtonBase.EventType.CLICK, NewGame);
                    loadGameBtn.RemoveEventListener(ButtonBase.EventType.CLICK, LoadGame);
                    deleteGameBtn.RemoveEventListener(ButtonBase.EventType.CLICK, DeleteGame);
                }

                void MainBridge_EventStatusChanged()
                {
                    // Century and play-off statuses map to their own promo modes, and every other
                    // status maps to none. If a countdown is on screen, the mode and the nav
                    // menu's TimeLeft are applied at once; otherwise the mode is stored for the
                    // next promo setup.
                    if (MainBridge.CurrentEventStatus == MainBridge.PromoStatus.CENTURY)
                    {
                        if (this.timeLeft != null)
                        {
                            this.timeLeft.SetMode(PromoMode.CENTURY, base.GetAsINavMenu().TimeLeft);
                        }
                        else
                        {
                            this.m_promoMode = PromoMode.CENTURY;
                        }
                    }
                    else
                    {
                        if (MainBridge.CurrentEventStatus == MainBridge.PromoStatus.PLAY_OFF)
                        {
                            if (this.timeLeft != null)
                            {
                                this.timeLeft.SetMode(PromoMode.PLAY_OFF, base.GetAsINavMenu().TimeLeft);
                            }
                            else
                            {
                                this.m_promoMode = PromoMode.PLAY_OFF;
                            }
                        }
                        else
                        {
                            if (this.timeLeft != null)
                            {
                                this.timeLeft.SetMode(PromoMode.None, default);
                            }
                            else
                            {
                                this.m_promoMode = PromoMode.None;
                            }
                        }
                    }
                }

                void MainBridge_RoyalEventStatusChanged()
                {
                    // Refreshes the shared TimeLeft from the royal event before reusing the same
                    // status mapping, so SetMode receives the new time.
                    base.GetAsINavMenu().TimeLeft = MainBridge.RoyalEvent.TimeLeft();
                    this.MainBridge_EventStatusChanged();
                }


                protected override void SetUpButtonsActions()
                {

                }


                #region Selection callbacks

                private void NewGame(object obj)
                {
                    // CurrencySpendMenu and LoadMenu are in Show's return list, so closing either
                    // overlay takes the short Show path.
                    AddOverlay(new CurrencySpendMenu(), obj);
                }

                private void LoadGame(object obj)
                {
                    AddOverlay(new LoadMenu(), obj);
                }

                private void ContinueGame(object obj)
                {
                    // Goes straight into the play menu through a loading screen, keeping this
                    // menu's previous menu as the one behind it.
                    Utilities.GameMenu.ExtractWrapper(new LoadingMenu(GetAsINavMenu().PreviousMenu, typeof(PlayMenu), PlayMenu.PlayMenuType.TYPE_Continue));
                }

                private void DeleteGame(object obj)
                {
                    AddOverlay(new DeleteProfileMenu(), obj);
                }

                void ShowTips(object obj)
                {
                    // Opens the help menu with 0 as its parameter.
                    MenuManager.Instance.LoadMenuWithParameter(new HelpMenu(), PreviousMenu, MenuManager.Instance.GetCurrentType(), 0);
                }

                private void StartMenu_TouchTap(object sender, TouchEventArgs touchEvent)
                {
                    // A tap outside the new, load and continue buttons is routed to GoBack; the
                    // delete button's bounds are not checked.
                    if ((((!newGameBtn.Bounds.Contains(touchEvent.stageX, touchEvent.stageY))
                            && (!loadGameBtn.Bounds.Contains(touchEvent.stageX, touchEvent.stageY)))
                            && (!continueBtn.Bounds.Contains(touchEvent.stageX, touchEvent.stageY))))
                    {
                        GoBack(null);
                    }
                }

                private void GoBack(object obj)
                {
                }

                #endregion
            }

        }

    }
}
