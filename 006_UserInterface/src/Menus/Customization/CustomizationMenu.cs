/*
 * Drives the club customization screen, where three tabs (batters, pitchers, customize) choose a
 * MenuSection. The left list shows either the club's athletes or a set of uniforms, while a 3D
 * touch panel shows the chosen athlete or uniform. ChangeOption marks the pressed tab and calls
 * LoadNextMenu, which stores the section in currentState, renames the menu after it and swaps
 * lists, timeline frame, 3D contents and title position. Show and ShowComplete share
 * isBackFromCustomizationAthlete, so a return from CustomizeAthleteMenu restores focus and skips
 * the full setup.
 */
using DB;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Util;
using SharedComponents.UserInterface.Control;
using System;
using System.Collections.Generic;
using UserInterface.Core;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.Rooms;
using Ixtarex.Casper.Interaction;

namespace UserInterface.Menus.Customization
{
    public partial class CustomizationMenu : MenuPlus
    {
        public BackButton btnBack;
        public BatterFiltersOption btnBatters;
        public PitcherFiltersOption btnPitchers;

        public Textfield title;
        public MovieClip customizeTitle;

        public Athlete3DRotatorTouchPanel touchPanel;
        public MovieClip loader;

        public ClubManagementButton btnCustomize;

        public MovieClip athletesListMask;

        public MovieClip slantsLeftBackground;
        public MovieClip slantsRightBackgroundAthlete;
        public MovieClip slantsRightBackgroundUniform;

        /// <summary>
        /// Timeline frame labels used by the section loads and by the transitions to and from the
        /// uniform view.
        /// </summary>
        private const string BATTING_ORDER_FRAME = @"battingOrder";
        private const string STARTING_PITCHER_FRAME = @"startingPitcher";
        private const string UNIFORM_FRAME = @"uniform";
        private const string CUSTOMIZE_TO_UNIFORM_START_FRAME = @"customize_to_uniform_start";
        private const string UNIFORM_TO_CUSTOMIZE_START_FRAME = @"uniform_to_customize_start";

        /// <summary>
        /// Left edges for the title layout: LoadNextMenu places each title at this value plus 525
        /// minus its measured width.
        /// </summary>
        private const int ATHLETES_LIST_X_POSITION = 514;
        private const int UNIFORM_LIST_X_POSITION = 726;

        /// <summary>
        /// Holds the batters, pitchers and customize tabs. Their Name values are compared with
        /// currentState.ToString() to find the tab of a section.
        /// </summary>
        private List<GenericTab> tabButtons;
        /// <summary>
        /// Section last loaded by LoadNextMenu; Show, the joystick handlers and Reset also read it.
        /// </summary>
        private MenuSection currentState;

        /// <summary>
        /// Set by Show on a return from CustomizeAthleteMenu and cleared by the next ShowComplete,
        /// which then skips its setup.
        /// </summary>
        private bool isBackFromCustomizationAthlete = false;

        /// <summary>
        /// Widths measured in SetLanguage and used to right-align the titles; they stay 0 until
        /// SetLanguage runs.
        /// </summary>
        private float titleWidth;
        private float customizeTitleWidth;

        public CustomizationMenu()
        {
            this.Name = MenuId.CUSTOMIZATION.ToString();

            btnBack.Init(GoBack, UserInterfaceManager.Instance.AudioManager.PlayBackCustomizationSound);
            btnBack.Text.TextfieldParam.AddOption(TextfieldOption.RIGHT);

            // Every tab reports its press to ChangeOption.
            tabButtons = new List<GenericTab>() { btnBatters, btnPitchers, btnCustomize };
            tabButtons.ForEach(tabButton => tabButton.Init(ChangeOption));

            tabButtons.ForEach(tabButton => tabButton.text.align = TextTOption.LEFT);
            tabButtons.ForEach(tabButton => tabButton.text_shadow.align = TextTOption.LEFT);
            tabButtons.ForEach(tabButton => tabButton.text_blur.align = TextTOption.LEFT);

            // Loads the batter section during construction, before SetLanguage has measured the
            // titles, so the first title placement uses widths of 0.
            ChangeOption(MenuSection.CUSTOM_ATHLETE);

            title.TextfieldParam.RemoveOption(TextfieldOption.AUTO_SIZE);
            customizeTitle.gotoAndStop(LocId.UI_CUSTOM_CUSTOM.ToString());
        }

        public override void Dispose()
        {
            // Returns the batter and pitcher tabs' bottom images to the SHOW frame before the base
            // class disposes the menu.
            btnBatters.Text_BottomImage.gotoAndStop(SHOW);

            btnPitchers.Text_BottomImage.gotoAndStop(SHOW);

            base.Dispose();
        }

        public override void SetLanguage()
        {
            base.SetLanguage();

            // AUTO_SIZE is removed again after the text changes, and the width is read only after
            // that.
            title.text = LabelsManager.GetText(LocId.UI_CUSTOM_TITLE_CUSTOMIZATION_OPTION);
            title.TextfieldParam.RemoveOption(TextfieldOption.AUTO_SIZE);
            titleWidth = title.width;

            customizeTitle.gotoAndStop(LocId.UI_CUSTOM_CUSTOM.ToString());
            // customizeTitle is a clip, so its width comes from Measure() on the frame of the
            // current language label.
            customizeTitleWidth = customizeTitle.Measure().width;
        }

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            // Both lists drop their observers and rows each time the menu enters the stage, so no
            // rows from an earlier visit remain.
            accesoriesList.CleanupObservers();
            uniformList.CleanupObservers();
            accesoriesList.Clear();
            uniformList.Clear();

            uniformList.EnableScroll = true;
            uniformList.SelectionChanged += this.UniformsList_SelectionChanged;
            loader.gotoAndStop(LoadingType.MENU.ToString());
            // isShowComplete goes back to false, so ChangeOption will not return early for the
            // current section until the next ShowComplete.
            Setup3D();
            isShowComplete = false;
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            // The backgrounds and the loading panel shift by half the height difference in
            // opposite directions, at half the new height.
            var halfHeight = height / 2.0f;

            athletesBackground.move(-heightDifference / 2.0f, halfHeight);
            buttonsBackground.move(-heightDifference / 2.0f, halfHeight);
            loadingPanel.move(heightDifference / 2.0f, halfHeight);

            // Slants and loader move up by 101.574 per unit of heightDifference, so a difference
            // of 2 moves them 203.148.
            var backSlantLYpos = 101.574f * heightDifference;
            var backSlantRYpos = 101.574f * heightDifference;

            slantsLeftBackground.move(0.0f, -backSlantLYpos);
            slantsRightBackgroundAthlete.move(0.0f, -backSlantRYpos);
            slantsRightBackgroundUniform.move(0.0f, -backSlantRYpos);

            loader.move(0.0f, -backSlantRYpos);
            // The athletes list mask and the uniform list get the same offset, so the list stays
            // aligned with its mask.
            athletesListMask.move((height / -2.0f) + (143.75f * heightDifference), (height / 2.0f) - (261.0f * heightDifference));
            uniformList.MovieClip.move((height / -2.0f) + (143.75f * heightDifference), (height / 2.0f) - (261.0f * heightDifference));
        }

        protected internal override void Show(Type previousMenu = null)
        {
            base.Show(previousMenu);

            // In a uniform section whose first row has no controller yet, Show stops after the
            // base call and no tab receives focus.
            if ((currentState == MenuSection.UNIFORM_CLUB_SHOP || currentState == MenuSection.UNIFORM) &&
                uniformList.Count > 0 &&
                uniformList.RowAt(0).controller == null)
            {
                return;
            }

            // A return from CustomizeAthleteMenu restores focus to the tab of currentState. Find
            // must return a tab whose Name matches that section, or focus() is called on null.
            if (previousMenu == typeof(CustomizeAthleteMenu))
            {
                btnPitchers.focus();

                tabButtons.Find(tabButton => tabButton.Name == currentState.ToString()).focus();

                // Re-applies the current selected index to the athlete list.
                athletesList.InitSelectedIndex(athletesList.SelectedIndex);

                UnSelectAllButtons();

                touchPanel.ShowTouchMoveToRotate(false);

                // This slant offset is computed from the game's WidthDifference, not from the
                // heightDifference that Resize uses.
                var backSlantLYpos = 101.574f * Ixtarex.Casper.Game.WidthDifference;

                // Jumps to the start frame of the uniform-to-customize transition; ShowComplete
                // then returns early because of the flag set below.
                GoToAndStop(UNIFORM_TO_CUSTOMIZE_START_FRAME);

                slantsLeftBackground.move(0.0f, -backSlantLYpos);

                isBackFromCustomizationAthlete = true;
            }
            else
            {
                btnBatters.focus();
            }
        }

        protected override void ShowComplete(Type previousMenu)
        {
            base.ShowComplete(previousMenu);

            isShowComplete = true;

            // After a return from CustomizeAthleteMenu, the listener, action and section setup
            // below is skipped and only the flag is cleared.
            if (isBackFromCustomizationAthlete)
            {
                isBackFromCustomizationAthlete = false;

                this.isShowComplete = true;

                return;
            }

            // Both filter tabs switch to the small font option before the listeners and actions
            // are set up.
            btnPitchers.Text.TextfieldParam.AddOption(TextfieldOption.SMALL_FONT_SIZE);
            btnBatters.Text.TextfieldParam.AddOption(TextfieldOption.SMALL_FONT_SIZE);

            AddListeners();
            SetUpButtonsActions();
            enableFunctionality(true);

            // The bool _ patterns match true and false alike, so the when guards alone pick the
            // branch. The second guard uses ?., so a missing previous menu falls through to the
            // default branch.
            switch (UserInterfaceManager.Instance.Menus[PreviousMenuId] != null)
            {
                case bool _ when PreviousMenuId == MenuId.CUSTOMIZE_ATHLETE:
                    GoToAndPlay(UNIFORM_TO_CUSTOMIZE_START_FRAME);
                    break;
                // Coming from the uniform club shop with a pitcher selected plays the
                // customize-to-uniform transition.
                case bool _ when UserInterfaceManager.Instance.Menus[PreviousMenuId]?.Name == MenuId.UNIFORM_CLUB_SHOP.ToString() && ServiceLocator.Instance.Resolve<AthleteManager>().GetSelectedAthlete().IsPitcher:
                    GoToAndPlay(CUSTOMIZE_TO_UNIFORM_START_FRAME);
                    break;
                default:
                    // Only the batter section is reloaded here; in any other section the default
                    // branch does nothing.
                    bool isBatterSectionOpened = currentState == MenuSection.CUSTOM_ATHLETE;
                    if (isBatterSectionOpened)
                    {
                        // Clears selection and bottom highlight on all tabs, then marks the
                        // batters tab bold, selected and highlighted.
                        this.tabButtons.ForEach(tabButton => { tabButton.IsSelected = false; tabButton.unFocus_BottomImage(); });
                        btnBatters.Text.TextfieldParam.AddOption(TextfieldOption.BOLD);
                        btnBatters.IsSelected = true;
                        btnBatters.focus_BottomImage();
                        this.LoadNextMenu(MenuSection.CUSTOM_ATHLETE);
                    }
                    break;
            }
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            base.Hide(nextMenu);
        }

        //
        // Listeners
        //
        protected override void AddListeners()
        {
            // Show (through MenuPlus) and ShowComplete both run this, so each handler is held once.
            athletesList.SelectionChanged -= this.AthletesList_SelectionChanged;
            athletesList.SelectionChanged += this.AthletesList_SelectionChanged;
            touchPanel.TouchTap -= CustomizationMenu_TouchTap;
            touchPanel.TouchTap += CustomizationMenu_TouchTap;

            // Rebalance mode picks a different entry camera animation, and one of the two plays
            // each time listeners are added.
            if (ServiceLocator.Instance.Resolve<AthleteManager>().IsRebalance)
            {
                PlayCameraAnimation("athlete_enter_rebalance");
            }
            else
            {
                PlayCameraAnimation("athlete_enter");
            }
        }

        protected override void RemoveListeners()
        {
            // Mirrors AddListeners for the two handlers; the camera animation has no counterpart
            // here.
            athletesList.SelectionChanged -= this.AthletesList_SelectionChanged;
            touchPanel.TouchTap -= CustomizationMenu_TouchTap;
        }

        /// <summary>
        /// On pointer end, the back button plays the customization back sound and then calls
        /// GoBack. Joystick right, down and up go to the three ChangeToScrollingList handlers.
        /// </summary>
        protected override void SetUpButtonsActions()
        {
            // Back button
            Action_PlaySFX aPlaySFX = new Action_PlaySFX(UserInterfaceManager.Instance.AudioManager.PlayBackCustomizationSound);
            Action_Call aBtnBack = new Action_Call(this.GoBack, null);
            this.btnBack.SetAction(Button.PointerEvents.POINTER_END, new ButtonAction(aPlaySFX, aBtnBack));

            // Joystick
            Action aMoveJoystickRight = new Action_Call(this.ChangeToScrollingListRight, null);
            this.AddJoystickButtonAction(JoystickButton.BUTTON_RIGHT, aMoveJoystickRight);

            Action aMoveJoystickDown = new Action_Call(this.ChangeToScrollingListDown, null);
            this.AddJoystickButtonAction(JoystickButton.BUTTON_DOWN, aMoveJoystickDown);

            Action aMoveJoystickUp = new Action_Call(this.ChangeToScrollingListUp, null);
            this.AddJoystickButtonAction(JoystickButton.BUTTON_UP, aMoveJoystickUp);

        }

        //
        // Callbacks
        //
        private void ChangeToScrollingListUp(object obj)
        {
            // In a uniform section with no uniforms, the up button does nothing.
            if ((currentState == MenuSection.UNIFORM_CLUB_SHOP || currentState == MenuSection.UNIFORM) && uniformList.Count == 0)
            {
                return;
            }

            UnSelectAllButtons();

            // Focus returns to the tab of the current section.
            var currentTabButton = tabButtons.Find(tabButton => tabButton.Name == currentState.ToString());
            currentTabButton.focus();
        }

        private void ChangeToScrollingListRight(object obj)
        {
            // NextFocusable is the last athlete button passed to
            // AthletesList_UpdateControllerList; when none is set, right does nothing.
            if (NextFocusable != null)
            {
                NextFocusable.focus();
            }
        }

        /// <summary>
        /// In a uniform state the uniform list moves. Otherwise the athlete selection moves down and
        /// wraps around. With 10 athletes, index 9 goes to 0. If the selected id is not found,
        /// IndexOf gives -1 and the selection goes to 0. An empty filtered list leaves it as it is.
        /// </summary>
        private void ChangeToScrollingListDown(object obj)
        {
            if (currentState == MenuSection.UNIFORM_CLUB_SHOP || currentState == MenuSection.UNIFORM)
            {
                uniformList.MoveSelection(FlashConstants.UP);
                return;
            }

            var athleteList = ServiceLocator.Instance.Resolve<AthleteManager>().GetAllAthletesFiltered();
            if (athleteList.Count == 0)
            {
                return;
            }

            int currentSelection = athleteList.IndexOf(athleteList.Find(athlete => athlete.Id == athletesList.SelectedItem.Id));

            int newSelectedIndex = (currentSelection + 1) % athleteList.Count;

            athletesList.InitSelectedIndex(newSelectedIndex);
        }

        private void Init(object param)
        {
            hideLoading();
        }

        private void AthletesList_UpdateControllerList(IInteractiveControl interactiveControl)
        {
            // Only athlete buttons are handled; other controls leave the focus links unchanged.
            if (interactiveControl is AthletesButton athleteButton)
            {
                if (NextFocusableSibling == null)
                {
                    // Name is the menu's own name, which LoadNextMenu sets to the section. In the
                    // batter section the sibling is the pitcher tab, in the pitcher section it is
                    // the batter tab, and elsewhere Find returns null.
                    NextFocusableSibling = tabButtons.Find(tabButton => ((Name == MenuSection.CUSTOM_ATHLETE.ToString() && tabButton.Name == MenuSection.CUSTOM_PITCHER.ToString())
                                                        || (Name == MenuSection.CUSTOM_PITCHER.ToString() && tabButton.Name == MenuSection.CUSTOM_ATHLETE.ToString())));
                }

                NextFocusable = athleteButton;
            }
        }

        private void AthletesList_SelectionChanged(int index)
        {
            // Every selection change updates the shown athlete and plays the buzzer.
            showAthlete3DModel(athletesList.SelectedItem.Id);
            AudioManager.PlayAudio(AudioID.CustomizationBuzzerSelect);
        }

        private void showAthlete3DModel(Athlete.ID athleteId)
        {
            var selectedAthleteIndex = athletesList.SelectedIndex;
            var athleteButton = athletesList.RowAt(selectedAthleteIndex);

            // A row without a button or data leaves the selected athlete unchanged.
            if (athleteButton != null && athleteButton.data != null)
            {
                // The athlete is set in AthleteManager before Reset refreshes the focus links.
                ServiceLocator.Instance.Resolve<AthleteManager>().SetAthlete(athleteId);

                this.Reset();
            }
        }

        private void Reset()
        {
            // Only athlete sections recompute NextFocusableSibling; uniform sections keep
            // btnCustomize as LoadNextMenu set it.
            if (currentState == MenuSection.CUSTOM_ATHLETE || currentState == MenuSection.CUSTOM_PITCHER)
            {
                NextFocusableSibling = tabButtons.Find(tabButton => (Name == MenuSection.CUSTOM_ATHLETE.ToString() && tabButton.Name == MenuSection.CUSTOM_PITCHER.ToString())
                                                                 || (Name == MenuSection.CUSTOM_PITCHER.ToString() && tabButton.Name == MenuSection.CUSTOM_ATHLETE.ToString()));
            }

            UnSelectAllButtons();
        }

        /// <summary>
        /// The param is cast straight to MenuSection, so callers pass a boxed section value.
        /// </summary>
        private void ChangeOption(object param)
        {
            var optionSelected = (MenuSection)param;

            // Choosing the section already loaded returns early once the show has completed;
            // before that, the same section is loaded again.
            if (currentState == optionSelected &&
                (currentState != MenuSection.UNIFORM_CLUB_SHOP || currentState != MenuSection.UNIFORM) &&
                (currentState != MenuSection.CUSTOM_ATHLETE || currentState != MenuSection.CUSTOM_PITCHER) &&
                this.isShowComplete)
            {
                return;
            }

            // Shows the MENU loading frame and spinner while the section loads; the athlete path
            // hides the spinner again through Init.
            GoToAndStop(LoadingType.MENU.ToString());

            showLoading();
            tabButtons.ForEach(tabButton => tabButton.IsSelected = false);

            // The tab is found by Name. A section without a matching tab still loads, with no tab
            // selected.
            var buttonSelected = tabButtons.Find(tabButton => tabButton.Name == optionSelected.ToString());
            if (buttonSelected != null)
            {
                buttonSelected.IsSelected = true;
                buttonSelected.focus();
            }

            LoadNextMenu(optionSelected);
        }

        private void ShowUniform3DModels(bool show)
        {
            // The selected uniform row holds a list of uniform entries. true picks the AWAY entry
            // and false the HOME entry, and the row is expected to contain an entry of the
            // requested type.
            var uniformSelected = (List<IClubsUniform>)uniformList.SelectedItem.data;
            ClubUniformCardData uniformData;
            if (show)
            {
                uniformData = (ClubUniformCardData)uniformSelected.Find(uniform => uniform != null && ((ClubUniformCardData)uniform.data).uniformType == ClubEquipment.UniformType.AWAY).data;
                touchPanel.Display3DModels(uniformData);
            }
            else
            {
                uniformData = (ClubUniformCardData)uniformSelected.Find(uniform => uniform != null && ((ClubUniformCardData)uniform.data).uniformType == ClubEquipment.UniformType.HOME).data;
                touchPanel.Display3DModels(uniformData);
            }
        }

        private void enableFunctionality(bool customizeAthletes)
        {
            // Shows the accessories list when true and hides it when false.
            if (customizeAthletes)
            {
                showList(accesoriesList);
            }
            else
            {
                hideList(accesoriesList);
            }
        }

        private void CustomizationMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            // A tap on the 3D panel moves focus to the customize tab.
            btnCustomize.focus();
        }

        private void LoadNextMenu(object param)
        {
            currentState = (MenuSection)param;
            // The menu takes the section's name, which the sibling lookups in
            // AthletesList_UpdateControllerList and Reset compare against.
            this.Name = currentState.ToString();
            var value = (int)currentState;

            if (currentState == MenuSection.UNIFORM_CLUB_SHOP || currentState == MenuSection.UNIFORM)
            {
                enableFunctionality(false);

                hideList(athletesList);
                showList(uniformList);

                NextFocusableSibling = btnCustomize;

                // The club shop section lists ClubUniforms over 7 rows and shows an empty HOME
                // uniform placeholder. UNIFORM lists ClubTwoUniforms and shows an AWAY placeholder
                // instead.
                if (currentState == MenuSection.UNIFORM_CLUB_SHOP)
                {
                    uniformList.Init((uint)7, ServiceLocator.Instance.Resolve<ClubManager>().ClubUniforms, btn => ((ClubUniformCardData)btn.data).onPress());

                    GoToAndStop(STARTING_PITCHER_FRAME);

                    touchPanel.AthleteType = TrainingMenuPanel.Unknown;
                    touchPanel.ShowAthleteStatsChart(false);
                    touchPanel.Display3DModels(new ClubUniformCardData(null, ClubEquipment.UniformType.HOME, "", () => { }, false));
                    touchPanel.ShowTouchMoveToRotate(true);

                    // Removing the handler before adding it keeps a single subscription, however
                    // often the section is loaded.
                    uniformList.SelectionChanged -= this.UniformsList_SelectionChanged;
                    uniformList.SelectionChanged += this.UniformsList_SelectionChanged;

                    // Right-aligns the titles at 726 + 525 = 1251, so a title 200 wide starts at
                    // 1051. customizeTitle's x is floored to a whole pixel.
                    title.MovieClip.x = UNIFORM_LIST_X_POSITION + (525 - titleWidth);
                    customizeTitle.x = (float)Math.Floor(UNIFORM_LIST_X_POSITION + (525 - customizeTitleWidth));
                }
                else if (currentState == MenuSection.UNIFORM)
                {
                    uniformList.Init((uint)7, ServiceLocator.Instance.Resolve<ClubManager>().ClubTwoUniforms, btn => ((ClubUniformCardData)btn.data).onPress());

                    GoToAndStop(UNIFORM_FRAME);

                    touchPanel.AthleteType = TrainingMenuPanel.Unknown;
                    touchPanel.ShowAthleteStatsChart(false);
                    touchPanel.Display3DModels(new ClubUniformCardData(null, ClubEquipment.UniformType.AWAY, "", () => { }, false));
                    touchPanel.ShowTouchMoveToRotate(true);

                    uniformList.SelectionChanged -= this.UniformsList_SelectionChanged;
                    uniformList.SelectionChanged += this.UniformsList_SelectionChanged;

                    title.MovieClip.x = UNIFORM_LIST_X_POSITION + (525 - titleWidth);
                    customizeTitle.x = (float)Math.Floor(UNIFORM_LIST_X_POSITION + (525 - customizeTitleWidth));
                }

                // Focus goes to the uniform list after either uniform section loads.
                uniformList.focus();
            }
            else
            {
                // Athlete sections show the accessories list, reapply button actions and rebuild
                // the athlete list with 7 rows, passing true for CUSTOM_ATHLETE.
                enableFunctionality(true);

                SetUpButtonsActions();

                hideList(uniformList);
                showList(athletesList);

                athletesList.Init((uint)7, ServiceLocator.Instance.Resolve<AthleteManager>(), currentState == MenuSection.CUSTOM_ATHLETE);
                athletesList.SelectionChanged -= this.AthletesList_SelectionChanged;
                athletesList.SelectionChanged += this.AthletesList_SelectionChanged;
                // The update callback lets each athlete button set NextFocusable and the tab
                // sibling.
                athletesList.SetUpdateControllerListCallback(AthletesList_UpdateControllerList);
                athletesList.SetNewMemoryCount();

                // Titles right-align at 514 + 525 = 1039 here, 212 pixels left of the uniform
                // layout.
                title.MovieClip.x = ATHLETES_LIST_X_POSITION + (525 - titleWidth);
                customizeTitle.x = (float)Math.Floor(ATHLETES_LIST_X_POSITION + (525 - customizeTitleWidth));

                // The stats chart is shown in pitcher mode only for CUSTOM_PITCHER.
                touchPanel.ShowAthleteStatsChart(true, currentState == MenuSection.CUSTOM_PITCHER);
                touchPanel.ShowTouchMoveToRotate(false);

                // LoadingCompleteOnce is reset, and Init then hides the spinner shown by
                // ChangeOption; Init does not read its argument.
                LoadingCompleteOnce = false;
                Init(value);
            }

            this.Refresh();
        }

        //
        // Forward - Backwards
        //
        private void MoveToBack(object obj)
        {
            // Hides both lists, plays the generic back sound and switches to the training menu.
            this.hideList(uniformList);
            this.hideList(accesoriesList);

            UserInterfaceManager.Instance.gameSoundsController.PlayUi(AudioID.Generic_Home_Back_v2);
            UserInterfaceManager.Instance.ShowMenu(MenuId.TRAINING);
        }

        private void GoBack(object obj)
        {
            // The back button's action leads here, to the club menu.
            UserInterfaceManager.Instance.ShowMenu(MenuId.CLUB);
        }
    }
}
