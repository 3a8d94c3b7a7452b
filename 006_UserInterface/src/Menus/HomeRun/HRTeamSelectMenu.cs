/*
 * Lets the player pick a home-run team from six team buttons, then hands the choice to the tips
 * menu. Show rebuilds the button list and hides everything, and ShowComplete fills the profile
 * card and staggers the buttons in. SelectElement marks one team active and reorders the display
 * stack, and a touch-up on the menu clears the choice. Accept stores the chosen team in
 * GlobalData.humanTeam before navigating. With no choice, it goes to the generic tips menu behind
 * a loader. The startShowing flag is raised while showing and before leaving.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Aspects;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Customization;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.PlayerInfo;
using UserInterface.Menus.Shared.UserProfile;
using UserInterface.Menus.Main;
using UserInterface.Utilities;

#endregion

namespace UserInterface.Menus.HomeRun
{

    public partial class HRTeamSelectMenu : MenuPlus, IFastAccess
    {
        public MovieClip topLeftHolder;
        public MovieClip leftCenterHolder;
        public MovieClip bottomRightHolder;
        public MovieClip leftBackgroundHolder;
        public MovieClip loader;
        public UserProfileCardSmall userProfileCard;

        /// <summary>
        /// The chosen team button; null means nothing is selected, and Accept then takes the loader
        /// path.
        /// </summary>
        private TeamButtonTab lastSelection;
        /// <summary>
        /// Set to the same button as lastSelection whenever a team is chosen; both are raised to
        /// the top of the stack.
        /// </summary>
        private TeamButtonTab selectionOnEntry;
        /// <summary>
        /// Rebuilt in Show in button order 1 to 6; this order drives the x positions and the reveal
        /// delays.
        /// </summary>
        private List<TeamButtonTab> buttonList;
        private readonly BackButton _btnBack;
        private readonly MenuTitle _menuTitle;
        private readonly InfoText _infoText;
        private readonly MenuSubtitle _menuSubtitle;
        private readonly TeamButtonTab _btnTeam1;
        private readonly TeamButtonTab _btnTeam2;
        private readonly TeamButtonTab _btnTeam3;
        private readonly TeamButtonTab _btnTeam4;
        private readonly TeamButtonTab _btnTeam5;
        private readonly TeamButtonTab _btnTeam6;
        private readonly NavButton _btnAccept;
        private readonly MovieClip _buttonsBackground;
        private readonly MovieClip _slantsLeftBackground;

        public HRTeamSelectMenu() : base(GameMenu.HRTeamSelectMenu)
        {
            this._btnBack = (BackButton)this.GetAndSetupDisplayObject<BackButton>("btn_back");
            this._btnAccept = (NavButton)this.GetAndSetupDisplayObject<NavButton>("btn_accept");
            this._menuTitle = (MenuTitle)this.GetAndSetupDisplayObject<MenuTitle>("menu_title");
            this._infoText = (InfoText)this.GetAndSetupDisplayObject<InfoText>("info_text");
            this._menuSubtitle = (MenuSubtitle)this.GetAndSetupDisplayObject<MenuSubtitle>("menu_subtitle");
            this._btnTeam1 = (TeamButtonTab)this.GetAndSetupDisplayObject<TeamButtonTab>("btn_team1");
            this._btnTeam2 = (TeamButtonTab)this.GetAndSetupDisplayObject<TeamButtonTab>("btn_team2");
            this._btnTeam3 = (TeamButtonTab)this.GetAndSetupDisplayObject<TeamButtonTab>("btn_team3");
            this._btnTeam4 = (TeamButtonTab)this.GetAndSetupDisplayObject<TeamButtonTab>("btn_team4");
            this._btnTeam5 = (TeamButtonTab)this.GetAndSetupDisplayObject<TeamButtonTab>("btn_team5");
            this._btnTeam6 = (TeamButtonTab)this.GetAndSetupDisplayObject<TeamButtonTab>("btn_team6");
            this._buttonsBackground = this.GetAndSetupDisplayObject("buttons_bg");
            this._slantsLeftBackground = this.GetAndSetupDisplayObject("slants_left_bg");
            // The holders sit inside the slanted background, not directly on the menu.
            this.topLeftHolder = this._slantsLeftBackground.GetObject<MovieClip>("left_top_holder");
            this.leftCenterHolder = this._slantsLeftBackground.GetObject<MovieClip>("left_center_holder");
            this.bottomRightHolder = this._slantsLeftBackground.GetObject<MovieClip>("right_bottom_holder");
            this.leftBackgroundHolder = this._slantsLeftBackground.GetObject<MovieClip>("left_background_holder");
            this.userProfileCard = (UserProfileCardSmall)this.GetAndSetupDisplayObject<UserProfileCardSmall>("user_profile_card");
            this.loader = this.GetAndSetupDisplayObject("loader");
        }

        public override void Dispose()
        {
        }

        public override void SetLanguage()
        {
            // SetUp runs on every language change, so button indices and names are reassigned then
            // too.
            this.SetUp();
            this.UpdateLayout();
            this._btnBack.SetText(this.GetLocalizedText("loc_button_back"));
            this._infoText.SetText("loc_hr_team_select_title", "loc_hr_team_select_desc");
            this._menuTitle.SetText("loc_hr_menu_team_select", null);
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            // The loader is centred horizontally and spans the full width.
            this.loader.x = width / 2f;
            this.loader.width = width;

            // Holders are rescaled only when the height changed. Each gets half the height and
            // 1.63 times that as width; height 1080 gives 540 by 880.2.
            if (Math.Abs(heightDifference) > 0)
            {
                this.topLeftHolder.height = height / 2f;
                this.topLeftHolder.width = this.topLeftHolder.height * 1.63f;
                this.leftCenterHolder.height = height / 2f;
                this.leftCenterHolder.width = this.leftCenterHolder.height * 1.63f;
                this.bottomRightHolder.height = height / 2f;
                this.bottomRightHolder.width = this.topLeftHolder.height * 1.63f;
                // The background holder keeps its own height and only its width is rescaled.
                this.leftBackgroundHolder.width = this.leftBackgroundHolder.height * 1.63f;
                this.userProfileCard.x = width / 2f;

            }
        }

        protected internal override void Show(Type previousMenu = null)
        {
            base.Show(previousMenu);
            this.SetLanguage();
            this.buttonList = new List<TeamButtonTab>(new TeamButtonTab[]
            {
                this._btnTeam1,
                this._btnTeam2,
                this._btnTeam3,
                this._btnTeam4,
                this._btnTeam5,
                this._btnTeam6
            });
            foreach (var button in this.buttonList)
            {
                button.Hide();
                // Index 0 starts disabled; the others are enabled but stay hidden until
                // ShowComplete.
                button.Disabled = button.index == 0;
            }

            this.userProfileCard.Show();
            this._buttonsBackground.HideNoAnimation();
            this._btnBack.Hide();
            this._menuTitle.HideNoAnimation();
            this._infoText.HideNoAnimation();
            this._slantsLeftBackground.HideNoAnimation();
            this._btnAccept.Disable();
            this._menuSubtitle.Hide();
            this.loader.HideNoAnimation();
            // After RefreshMenu, the player's 3D model is reset to the default equipment.
            this.RefreshMenu();
            this.Update3dModel();
        }

        protected override void ShowComplete(Type previousMenu)
        {
            this.startShowing = true;
            base.ShowComplete(previousMenu);
            // Needs a selected career profile; its data fills the card before XP and level are
            // shown.
            this.SetUserProfileData(this.Save.careerProfiles.SelectedProfile.userData);
            this.userProfileCard.ShowXpAndLevel();
            this._buttonsBackground.Show();
            this._btnBack.Show();
            this._menuTitle.Show();
            this._infoText.Show();
            this._menuSubtitle.Show();
            // The slanted background appears after the short transition time instead of at once.
            this._slantsLeftBackground.ShowDelayed(UserInterface.Core.Navigation.MenuTransitionAnimation.ANIM_TIME_SHORT);
            this._btnAccept.Enable();

            int index = 0;
            this.buttonList.ForEach(delegate (TeamButtonTab button)
            {
                // Spreads the buttons at offsets from -2.5 to +2.5 button widths around the stage
                // midpoint. With stage width 1920 and button width 200, index 0 sits at 460 and
                // index 5 at 1460. Each button appears 0.08 s after the one before.
                button.x = (double)this.GetStageWidth() / 2 + (double)button.width * (index - 2.5);
                button.ShowDelayed(index * 0.08f);
                index++;
            });
            this.startShowing = false;

        }
        protected internal override void Hide(Type nextMenu = null)
        {
            base.Hide(nextMenu);
        }

        protected override void HideComplete(Type nextMenu)
        {
            base.HideComplete(nextMenu);
        }

        protected override void AddListeners()
        {
            base.AddListeners();
            this._btnAccept.Click += this.ShowTips;
            this.TouchTap += this.TrainingMenu_TouchTap;
        }

        protected override void RemoveListeners()
        {
            this.TouchTap -= this.TrainingMenu_TouchTap;
            this._btnAccept.Click -= this.ShowTips;
            base.RemoveListeners();
        }

        protected override void SetUpButtonsActions()
        {
            this._btnBack.OnPress(delegate (object obj)
            {
                this.GoBack(obj);
            });
        }

        private void ShowTips(object obj)
        {
            if(this.lastSelection != null)
            {
                this.HideMenu();
                // Stores the chosen button's index and team id, with bullpen and lineup fixed at
                // 1, before moving to the home-run tips.
                this.GlobalData.humanTeam.index = this.lastSelection.index;
                this.GlobalData.humanTeam.teamId = this.lastSelection.CompleteTeamIndex;
                this.GlobalData.humanTeam.bullpenIndex = 1;
                this.GlobalData.humanTeam.lineupIndex = 1;
                MenuManager.ChangeMenuTo(GameMenu.HRTipsMenu);
                // CommitSelection runs after the menu change has been requested.
                this.CommitSelection();
                return;
            }
            // With no selection, the loader covers a move to the generic tips menu, and the
            // home-run navigation menu is set as the transition type.
            this.loader.Show();
            this.startShowing = true;
            MenuManager.TransitionType = GameMenu.HRNavigationMenu;
            MenuManager.MenuFadeType = FadeType.Loader;
            MenuManager.ChangeMenuTo(GameMenu.Tips);
        }
     
        private void LoadPreviousMenu(object param)
        {
            // Returns without loading when there is no previous menu or the previous one is this
            // menu, so it never reloads itself.
            if(MenuManager.PreviousMenu is null)
            {
                return;
            }
            if (MenuManager.PreviousMenu.Identification == GameMenu.HRTeamSelectMenu)
            {
                return;
            }
            MenuManager.LoadMenu(MenuManager.PreviousMenu.Identification);
        }

        private void SetUp()
        {
            LevelData allLevels = this.GetAllLevels();
            int unusedPoints = allLevels.UnusedPoints;
            // Sets up one button plus one per unused point, capped at six. 2 unused points set
            // buttons 0 to 2, 10 set all six, and a negative count sets none.
            for (int index = 0; index < Math.Min(1 + unusedPoints, 6); index++)
            {
                TeamButtonTab buttonById = this.GetTeamButton(index);
                buttonById.index = index;
                buttonById.CompleteTeamIndex = index;
                // The name is rebuilt from the index; index 2 becomes "btn_team2".
                buttonById.name = "btn_team" + buttonById.index;
                buttonById.Disabled = index == 0;
            }
            this.userProfileCard.unfocus();
        }

        private void Update3dModel()
        {
            CareerProfile.UserData user = this.Save.careerProfiles.SelectedProfile.userData;
            // All three equipment indices are reset to 0 before the prints are applied again.
            user.selectedIndexBatAvatar = 0;
            user.selectedBat.index = 0;
            user.selectedMouthPrint.index = 0;

            user.AddRemoveBallPrint();
            user.AddRemoveMouthPrint();

            // The avatar is pushed only when the main menu is loaded.
            if (MenuManager.ContainsMenu(typeof(MainMenu)))
            {
                this.GetMenu<MainMenu>().SetAvatar(user);
            }
        }

        private void SetUserProfileData(UserProfileCardData data)
        {
            this.userProfileCard.gameLocalId = data.GameLocalId;
            this.userProfileCard.playerName = data.Name;
            this.userProfileCard.levelNumber = data.Level;
            this.userProfileCard.xpCurrent = data.XPCurrent;
            this.userProfileCard.xpTotal = data.XPTotal;
        }

        private void SetAvatar(object obj)
        {
            TeamButtonTab teamButtonTab = obj as TeamButtonTab;
            if(teamButtonTab != null)
            {
                // Only TeamButtonTab arguments are handled; anything else is ignored.
                this.SetAvatar(teamButtonTab.index, teamButtonTab.Position.x, teamButtonTab.Position.y);
            }
        }
        private void ChangeSpecificButton(object obj)
        {
            TeamButtonTab teamButtonTab = obj as TeamButtonTab;
            if (teamButtonTab != null)
            {
                this.ChangeTeamButton(teamButtonTab.index);
            }
        }

        private void GoBack(object obj)
        {
            this.loader.Show();
            this.startShowing = true;
            MenuManager.BackMenu();
        }

        private void SelectElement(TeamButtonTab btn)
        {
            // The selected button is toggled here, once.
            this.lastSelection = btn;
            this.lastSelection.Toggle();
            this._buttonsBackground.Show();
            this.selectionOnEntry = this.lastSelection;
            this._btnAccept.Enable();
            this.SetAvatar(btn);
            this.ForEachTeamButton(delegate (TeamButtonTab button)
            {
                // The old flags are kept so a button is reset only when its disabled or active
                // state changed and Is2DReset returns true.
                bool isDisabled = button.Disabled;
                bool active = button.active;
                button.Disabled = false;
                // Only buttons with the selected team id stay active.
                if (button.CompleteTeamIndex != btn.CompleteTeamIndex)
                {
                    button.active = false;
                }
                else
                {
                    button.active = true;
                }
                // Another button with the same team id copies the selection's filters and is
                // disabled.
                if (btn.CompleteTeamIndex == button.CompleteTeamIndex && btn.name != button.name)
                {
                    button.filters = btn.filters.Clone();
                    button.Disabled = true;
                }
                if ((isDisabled != button.Disabled || active != button.active) && button.Is2DReset())
                {
                    button.Reset();
                }
                return false;
            });
            MovieClip parent = this.lastSelection.parent;
            List<TeamButtonTab> elementsSorted = this.buttonList.OrderBy(delegate (TeamButtonTab element)
            {
                // Sort key: active and enabled first (0), inactive next (1), active but disabled
                // last (2). OrderBy keeps list order within each key.
                if (!element.active)
                {
                    return 1;
                }
                if (!element.Disabled)
                {
                    return 0;
                }
                return 2;
            }).ToList<TeamButtonTab>();
            new MovieClip[]
            {
                this._buttonsBackground
            }.ToList<MovieClip>().ForEach(delegate (MovieClip clip)
            {
                // The button background is pushed to the bottom of the parent.
                parent.setChildIndex(clip, 0);
            });
            elementsSorted.ForEach(delegate (TeamButtonTab element)
            {
                // Raising each button to the top in sorted order leaves the last ones highest, so
                // key-2 buttons end above the inactive ones.
                parent.setChildIndex(element, parent.numChildren - 1);
            });
            new TeamButtonTab[]
            {
                this.selectionOnEntry,
                this.lastSelection
            }.ToList<TeamButtonTab>().ForEach(delegate (TeamButtonTab element)
            {
                // Both entries point to the selected button here, so it is raised last and drawn
                // above every other button.
                parent.setChildIndex(element, parent.numChildren - 1);
            });
            int index = 0;
            this.buttonList.ForEach(delegate (TeamButtonTab button)
            {
                // Same placement as ShowComplete, applied again after the reordering with the
                // staggered reveal.
                button.x = (float)this.GetStageWidth() / 2 + (double)button.width * (index - 2.5);
                button.ShowDelayed(index * 0.08f);
                index++;
            });
        }
        private void SelectElement(object obj)
        {
            this.SelectElement(obj as TeamButtonTab);
            this.userProfileCard.unfocus();
        }

        private void LeaveMenu(object obj)
        {
            this.HideMenu();
        }

        private void TrainingMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            // Taps do nothing while no team is selected.
            if (this.lastSelection == null)
            {
                return;
            }
            // Only a touch-up clears the choice. The buttons move back without the staggered
            // reveal, and Accept is disabled.
            if (touchEvent.TouchPoint.TouchUp)
            {
                this.lastSelection = null;
                this.selectionOnEntry = null;
                this.userProfileCard.Show();
                this.topLeftHolder.HideNoAnimation();
                this.leftCenterHolder.HideNoAnimation();
                this.bottomRightHolder.HideNoAnimation();
                this.leftBackgroundHolder.HideNoAnimation();
                int index = 0;
                this.buttonList.ForEach(delegate (TeamButtonTab button)
                {
                    button.x = (float)this.GetStageWidth() / 2 + (double)button.width * (index - 2.5);
                    index++;
                });
                this._btnAccept.Disable();
                this._buttonsBackground.Hide();
            }
        }
    }
}
