/*
 * Help menu with five tabs (batting, pitching, career, tips and home run) that swaps the matching
 * help sections in and out. Show checks whether the player is defending to pick batting or
 * pitching as the opening tab, localizes the tab labels, builds the tab list in HelpSections order
 * and lays out the screen. Choosing a tab runs ChangeOption, which closes every other tab and
 * opens the chosen one. When the menu is left for the tutorial screen, the tab list is kept; on
 * return, the tip id cached in TempDataCache becomes a first-load parameter that ShowComplete
 * turns back into a tab selection.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.UI;
using Ixtarex.Casper.Utils;
using Ixtarex.Engine;
using Ixtarex.Engine.LocSys;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using UserInterface.Core.Navigation;
using UserInterface.DataCache;
using static UserInterface.Utils.Constants;
using UserInterface.Menus.Shared;
using Play;
using System.Linq;
using System;
using static SharedComponents.UserInterface.Control.TabMenuController;
using UserInterface.Settings;

namespace UserInterface
{
    namespace Menus
    {
        namespace Options
        {
            /// <summary>
            /// 帮助菜单
            /// </summary>
            public partial class HelpMenu : MenuPlus
            {
                /// <summary>
                /// 菜单状态
                /// </summary>
                private enum HelpSections
                {
                    /// <summary>
                    /// These values are used both as offsets into the localization table and as
                    /// indexes into tabButtons, so their order must match the order in which Show
                    /// adds the tabs.
                    /// </summary>
                    Batting,
                    Pitching,
                    Career,
                    Tips,
                    HomeRun,
                }

                public MovieClip topLeftHolder;
                public MovieClip centerTopHolder;
                public MovieClip leftBackgroundHolder;
                public MovieClip backgroundHolder;
                /// <summary>
                /// The tab currently open; set by Show and by every branch of ChangeOption.
                /// </summary>
                private HelpSections currentState;
                /// <summary>
                /// Built in Show in HelpSections order and cleared on hide unless the next menu is
                /// TutorialMenu. ChangeOption and ShowComplete both index it, so Show must have run
                /// before either is used.
                /// </summary>
                private List<GenericTab> tabButtons;
                private readonly MovieClip _buttonsBackground;
                private readonly BackButton _btnBack;
                private readonly MenuTitle _menuTitle;
                private readonly MenuSubtitle _menuSubtitle;
                private readonly OptionTab _btnBatting;
                private readonly OptionTab _btnPitching;
                private readonly OptionTab _btnCareer;
                private readonly OptionTab _btnTips;
                private readonly OptionTab _btnHomeRun;
                private readonly BattingHelp _battingHelp;
                private readonly PitchingHelp _pitchingHelp;
                private readonly CareerHelp _careerHelp;
                private readonly TipsHelp _tipsHelp;
                private readonly HomeRunHelp _homeRunHelp;
                private readonly MovieClip _background;

                /// <summary>
                /// True when the player is not defending; it picks both the opening tab and the
                /// menu title.
                /// </summary>
                private bool isAttacking;

                public HelpMenu() : base(runAssets, MenuId.MENU_HELP)
                {

                }
                private void AdaptToDynamicIsland()
                {
                }

                /// <summary>
                /// Disposes the back button and the five tab buttons before the base menu.
                /// </summary>
                public override void Dispose()
                {
                    _btnBack.Dispose();
                    _btnBatting.Dispose();
                    _btnPitching.Dispose();
                    _btnCareer.Dispose();
                    _btnTips.Dispose();
                    _btnHomeRun.Dispose();
                    base.Dispose();
                }

                public override void SetLanguage()
                {
                    // Each label id is a fixed table entry plus the section's enum value, which is
                    // 0 for batting.
                    if (_btnBatting != null)
                    {
                        // The batting tab's label always uses the batting section offset.
                        _btnBatting.SetSubtitle(Language.GetString(TextLocIdTable[0x82af96e] + (int)HelpSections.Batting));
                        _btnBatting.SetTitle(Language.GetString(TextLocIdTable[0x4ebd9c2] + (int)HelpSections.Batting));
                        _btnBatting.ResizeBackground();
                    }

                    // isAttacking must already be set when this runs; Show sets it just before
                    // calling SetLanguage.
                    if (isAttacking)
                    {
                        _menuTitle.SetText(LocId.BATTING);
                    }
                    else
                    {
                        _menuTitle.SetText(LocId.PITCHING);
                    }
                }
                protected override void Resize(float width, float height, float widthDifference, float heightDifference)
                {

                    bool isNarrow = false;
                    float viewportWidth;
                    float halfWidth;

                    // The base resize runs first so that Viewport reflects the new size before the
                    // holders are placed.
                    base.Resize(width, height, widthDifference, heightDifference);

                    if (this.topLeftHolder != null)
                    {
                        this.topLeftHolder.x = base.Viewport.x;
                        this.topLeftHolder.y = base.Viewport.y;
                        // A width of 768 or less counts as narrow. Narrowness is only worked out
                        // when topLeftHolder exists; otherwise the wide layout is used.
                        isNarrow = (this.Viewport.width <= 768f);
                    }

                    if (this.centerTopHolder != null)
                    {
                        this.centerTopHolder.x = 142.649994f;
                        viewportWidth = this.Viewport.width;
                        // The top strip stretches with the viewport relative to a 768-wide design,
                        // so a 1024-wide viewport gives a scale of about 1.333.
                        this.centerTopHolder.scaleX = viewportWidth / 768f;
                        this.centerTopHolder.y = base.Viewport.y;
                    }

                    if (isNarrow)
                    {
                        // The narrow layout centres the title and the batting tab and shows the
                        // left background. With width 768, half is 384 and the background sits at
                        // 241.353.
                        halfWidth = this.Viewport.width / 2.0f;

                        this.backgroundHolder.x = halfWidth - 142.647f;

                        this.leftBackgroundHolder.Visible = true;
                        this.leftBackgroundHolder.x = 0f;
                        this.leftBackgroundHolder.y = Viewport.y;

                        if (this._menuTitle != null && this._btnBatting != null)
                        {
                            this._menuTitle.x = halfWidth;
                            this._btnBatting.x = halfWidth;
                        }
                    }
                    else
                    {
                        this.leftBackgroundHolder.Visible = false;

                        if (this._menuTitle != null && this._btnBatting != null)
                        {
                            this._btnBatting.x = 122.10f;
                            // The wide layout pins the batting tab at 122.10 and centres the title
                            // between 222.80 and the right edge; a 1024-wide viewport puts it at
                            // 623.4.
                            this._menuTitle.x = (float)((222.80f + base.Viewport.width) / 2.0);
                        }
                    }

                }

                protected override void OnAddedToStage(object sender, System.EventArgs e)
                {
                    base.OnAddedToStage(sender, e);
                }

                protected internal override void Show(System.Type previousMenu = null)
                {

                    AdaptToDynamicIsland();

                    // Read before anything else so it reflects the popup closed just before this
                    // Show; true means the tutorial screen has just been dismissed.
                    var returningFromTip = MenuManager.Instance.GetLastPopupRemoved() == MenuId.MENU_TUTORIAL;
                    isAttacking = !PlayerData.PlayerData.IsDefending;
                    SetLanguage();

                    // The tips and home run labels use the same table entries, offset by their
                    // enum values 3 and 4.
                    _btnTips.SetSubtitle(Language.GetString(TextLocIdTable[0x82af96e] + (int)HelpSections.Tips));
                    _btnTips.SetTitle(Language.GetString(TextLocIdTable[0x4ebd9c2] + (int)HelpSections.Tips));
                    _btnTips.ResizeBackground();

                    _btnHomeRun.SetSubtitle(Language.GetString(TextLocIdTable[0x82af96e] + (int)HelpSections.HomeRun));
                    _btnHomeRun.SetTitle(Language.GetString(TextLocIdTable[0x4ebd9c2] + (int)HelpSections.HomeRun));
                    _btnHomeRun.ResizeBackground();

                    // The opening tab follows the side being played: attacking shows batting help
                    // and defending shows pitching help.
                    if (isAttacking)
                    {
                        _pitchingHelp.Visible = false;
                        _battingHelp.Visible = true;
                        currentState = HelpSections.Batting;
                    }
                    else
                    {
                        _pitchingHelp.Visible = true;
                        _battingHelp.Visible = false;
                        currentState = HelpSections.Pitching;
                    }

                    // The list order must match HelpSections so that an enum value or a first-load
                    // parameter indexes the right tab.
                    tabButtons = new List<GenericTab>();
                    tabButtons.Add(_btnBatting);
                    tabButtons.Add(_btnPitching);
                    tabButtons.Add(_btnCareer);
                    tabButtons.Add(_btnTips);
                    tabButtons.Add(_btnHomeRun);

                    SetButtonState();
                    // Lays out against the current viewport once the tabs and sections are set.
                    Resize(viewport);

                    // The TUTORIAL_INIT listener is attached and the cached tip restored only when
                    // arriving from nothing or from this same menu type; any other arrival removes
                    // the listener.
                    if (previousMenu == type || previousMenu == null)
                    {
                        _battingHelp.AddEventListener(Battle.TUTORIAL_INIT, Init);

                        if (returningFromTip)
                        {
                            // tip_id is written by TipsHelp.TipSelected before the tutorial opens;
                            // TipButton.tipMapping turns it into the tab index that ShowComplete
                            // will open.
                            var tipId = (int)TempDataCache.Instance["tip_id"];

                            MenuManager.Instance.SetFirstLoadParameter(TipButton.tipMapping[tipId]);
                        }
                    }
                    else
                    {
                        _battingHelp.RemoveEventListener(Battle.TUTORIAL_INIT, Init);
                    }
                    base.Show(previousMenu);
                }

                protected override void ShowComplete(System.Type previousMenu)
                {
                    base.ShowComplete(previousMenu);

                    if (previousMenu == type)
                    {
                        // Reads back the parameter stored in Show. Only values above 0 switch
                        // tabs, so 0 and the -1 reset both keep the opening tab, and the reset
                        // stops a later return from reopening the same tab.
                        var tabIndex = (int)MenuManager.Instance.GetFirstLoadParameter();
                        if (tabIndex > 0)
                        {
                            ChangeOption(tabButtons[tabIndex]);
                        }
                        MenuManager.Instance.SetFirstLoadParameter(-1);

                    }
                }

                protected internal override void Hide(System.Type nextMenu = null)
                {
                    // Going to TutorialMenu keeps tabButtons, so ShowComplete can still index it
                    // when the tutorial returns here.
                    if (nextMenu != typeof(TutorialMenu))
                    {
                        AdaptToDynamicIsland();

                        tabButtons = null;
                    }
                    base.Hide(nextMenu);
                }

                protected override void HideComplete(System.Type nextMenu)
                {
                    if (nextMenu != typeof(TutorialMenu))
                    {
                        tabButtons = null;
                    }
                    base.HideComplete(nextMenu);
                }

                protected override void AddListeners()
                {
                    // The back button receives the menu's controller so that controller input can
                    // press it.
                    _btnBack.SetController(Controller);
                    _btnBack.AddEventListener(ButtonBase.EventType.CLICK, LoadPreviousMenu);
                    _btnBatting.AddEventListener(ButtonBase.EventType.CLICK, ChangeOption);
                    _btnPitching.AddEventListener(ButtonBase.EventType.CLICK, ChangeOption);
                    _btnCareer.AddEventListener(ButtonBase.EventType.CLICK, ChangeOption);
                    _btnTips.AddEventListener(ButtonBase.EventType.CLICK, ChangeOption);
                    _btnHomeRun.AddEventListener(ButtonBase.EventType.CLICK, ChangeOption);
                }

                protected override void RemoveListeners()
                {
                    _btnBack.RemoveEventListener(ButtonBase.EventType.CLICK, LoadPreviousMenu);
                    _btnBatting.RemoveEventListener(ButtonBase.EventType.CLICK, ChangeOption);
                    _btnPitching.RemoveEventListener(ButtonBase.EventType.CLICK, ChangeOption);
                    _btnCareer.RemoveEventListener(ButtonBase.EventType.CLICK, ChangeOption);
                    _btnTips.RemoveEventListener(ButtonBase.EventType.CLICK, ChangeOption);
                    _btnHomeRun.RemoveEventListener(ButtonBase.EventType.CLICK, ChangeOption);
                }

                protected override void SetUpButtonsActions()
                {
                    // Maps the controller's back-row action to the same back navigation as the
                    // on-screen button.
                    ButtonActions.Add(LastRow_btn_back, LoadPreviousMenu);
                }

                void Init(object param)
                {
                }

                private void TipPressed(object obj)
                {
                }

                private void LoadPreviousMenu(object param)
                {
                    // Returns to whichever menu the manager holds as the previous one.
                    MenuManager.Instance.Back();
                }

                private void MainMenu_TouchTap(object sender, Ixtarex.Engine.UI.Flash.Display.TouchEventArgs touchEvent)
                {
                    // Taps are ignored while any popup is open.
                    if (MenuManager.Instance.GetPopup() != null)
                    {
                        return;
                    }
                    // A tap that hits none of the five tabs is treated as a request to go back.
                    if (!_btnBatting.Bounds.Contains(touchEvent.stageX, touchEvent.stageY))
                    {
                        if (!_btnPitching.Bounds.Contains(touchEvent.stageX, touchEvent.stageY))
                        {
                            if (!_btnCareer.Bounds.Contains(touchEvent.stageX, touchEvent.stageY))
                            {
                                if (!_btnTips.Bounds.Contains(touchEvent.stageX, touchEvent.stageY))
                                {
                                    if (!_btnHomeRun.Bounds.Contains(touchEvent.stageX, touchEvent.stageY))
                                    {
                                        LoadPreviousMenu(null);
                                    }
                                }
                            }
                        }
                    }
                }

                void ChangeOption(object obj)
                {
                    // The sender is expected to be one of the five GenericTab buttons, and
                    // tabButtons must already have been built by Show.
                    var tabButton = (GenericTab)obj;

                    // Each branch records the new section, closes the other four tabs and sets the
                    // visibility of the batting and pitching sections; career, tips and home run
                    // hide both of those.
                    if (tabButton == _btnBatting)
                    {
                        currentState = HelpSections.Batting;
                        _btnPitching.IsSelected = false;
                        _btnPitching.SetState("close");

                        _btnCareer.IsSelected = false;
                        _btnCareer.SetState("close");

                        _btnTips.IsSelected = false;
                        _btnTips.SetState("close");

                        _btnHomeRun.IsSelected = false;
                        _btnHomeRun.SetState("close");

                        _pitchingHelp.Visible = false;
                        _battingHelp.Visible = true;
                    }
                    else if (tabButton == _btnPitching)
                    {
                        currentState = HelpSections.Pitching;
                        _btnBatting.IsSelected = false;
                        _btnBatting.SetState("close");

                        _btnCareer.IsSelected = false;
                        _btnCareer.SetState("close");

                        _btnTips.IsSelected = false;
                        _btnTips.SetState("close");

                        _btnHomeRun.IsSelected = false;
                        _btnHomeRun.SetState("close");

                        _pitchingHelp.Visible = true;
                        _battingHelp.Visible = false;
                    }
                    else if (tabButton == _btnCareer)
                    {
                        currentState = HelpSections.Career;
                        _btnPitching.IsSelected = false;
                        _btnPitching.SetState("close");

                        _btnBatting.IsSelected = false;
                        _btnBatting.SetState("close");

                        _btnTips.IsSelected = false;
                        _btnTips.SetState("close");

                        _btnHomeRun.IsSelected = false;
                        _btnHomeRun.SetState("close");

                        _pitchingHelp.Visible = false;
                        _battingHelp.Visible = false;

                        // Career text is re-localized on each selection so that its page counter
                        // matches its current page.
                        _careerHelp.SetLanguage();
                    }
                    else if (tabButton == _btnTips)
                    {
                        currentState = HelpSections.Tips;
                        _btnPitching.IsSelected = false;
                        _btnPitching.SetState("close");

                        _btnBatting.IsSelected = false;
                        _btnBatting.SetState("close");

                        _btnCareer.IsSelected = false;
                        _btnCareer.SetState("close");

                        _btnHomeRun.IsSelected = false;
                        _btnHomeRun.SetState("close");

                        _pitchingHelp.Visible = false;
                        _battingHelp.Visible = false;
                    }
                    if (tabButton == _btnHomeRun)
                    {
                        currentState = HelpSections.HomeRun;
                        _btnPitching.IsSelected = false;
                        _btnPitching.SetState("close");

                        _btnBatting.IsSelected = false;
                        _btnBatting.SetState("close");

                        _btnCareer.IsSelected = false;
                        _btnCareer.SetState("close");

                        _btnTips.IsSelected = false;
                        _btnTips.SetState("close");

                        _pitchingHelp.Visible = false;
                        _battingHelp.Visible = false;
                    }

                    // After the branch runs, every other tab is switched off, and then the chosen
                    // tab is opened, re-localized and switched on, in that order.
                    foreach (var tab in tabButtons)
                    {
                        if (tab != tabButton)
                        {
                            tab.SetOffState();
                        }
                    }

                    tabButton.SetState("open");
                    tabButton.SetLanguage();
                    tabButton.SetOnState();
                }
            }
        }
    }
}
