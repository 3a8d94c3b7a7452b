using Ixtarex.Aspects;
using DB;
using Game;
using Ixtarex.Casper;
using Ixtarex.Casper.Framework.Asset;
using Ixtarex.Casper.Framework.Asset.Sound;
using Ixtarex.Casper.PlatformSpecific;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Jeeves.ClientLib;
using SharedComponents.UserInterface.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Hallway;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Backgrounds;
using UserInterface.Menus.Shared.Goals;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.UserProfile;
using Game.GameEvents;
using UserInterface.Menus.UserProfile;
using UserInterface.Menus.Main.Audio;
using Store = UserInterface.Menus.Main.Login.Store;

namespace UserInterface.Menus.Main
{
    public partial class MainMenu : MenuPlus
    {
        public LeftMenu leftMenu;

        public LeftMenuBackground leftMenuBackground;

        public CareerOptions careerOptions;

        public TipsButtonContainer tipsButtonContainer;

        public GoalsContainer goalsContainer;

        public UserProfileCardSmall userProfileCard;

        /// <summary>
        /// The loader clip - button disabler
        /// </summary>
        public MovieClip loader;

        public MovieClip tipsInfoContainer;

        internal static SubMenuData CAREER_SUBMENU_DATA;

        internal static SubMenuData ARCADE_SUBMENU_DATA;

        internal static SubMenuData PLAY_SUBMENU_DATA;

        internal static SubMenuData OPTIONS_SUBMENU_DATA;

        internal static SubMenuData CUSTOMIZE_SUBMENU_DATA;

        private void AdaptToDynamicIsland()
        {
            bool hasDynamicCutout = CasperEngine.GetPlatformServices().HasDynamicCutout();
            if (!hasDynamicCutout)
                return;
            leftMenu.AdaptLeftMenuToDynamicIsland();
        }

        private readonly List<MenuMainButton> mainButtonsList;

        private MenuMainButton lastButtonSelected;

        /// <summary>
        /// Maps MainMenuSections to SubMenuData instances.
        /// </summary>
        private readonly Dictionary<MainMenuSections, SubMenuData> menuSections;

        [DefaultFastValue((int)MainMenuSections.Career + 1)]
        private MainMenuSections defaultSection;

        private MainMenuSections currentSection;

        #region Buttons

        #region Main sections

        private readonly MovieClip _buttonsBackground;

        /// <summary>
        /// The play button
        /// </summary>
        private readonly MenuMainButton _btnMainPlay;

        /// <summary>
        /// The leaderboards button
        /// </summary>
        private readonly MenuMainButton _btnLeaderboards;

        /// <summary>
        /// The user profile button
        /// </summary>
        private readonly MenuMainButton _btnUserProfile;

        /// <summary>
        /// The options button
        /// </summary>
        private readonly MenuMainButton _btnOptions;

        /// <summary>
        /// The my team button
        /// </summary>
        private readonly MenuMainButton _btnClubManagement;

        #endregion Main sections

        private readonly InfoButton _athleteBtnInfo;

        private readonly MenuTitle _athleteName;

        #region Club section

        /// <summary>
        /// The home button
        /// </summary>
        private readonly MenuHomeButton _btnHome;

        private readonly MenuQuitButton btnQuit;

        private readonly BackButton _btnBack;

        #endregion Club section

        #region SubMenu section

        private readonly SubMenu _subMenu;

        #endregion SubMenu section

        #endregion Buttons

        private readonly SlantsBackground _slantsBackground;

        private readonly AccessPointButton _btnAccessPoint;
        public MovieClip accessPoint;
        private const string PLAY_BUTTON_ICON_FRAME = "play";
        private const string TEAM_MANAGEMENT_BUTTON_ICON_FRAME = "teamManagement";
        private const string LEADERBOARDS_BUTTON_ICON_FRAME = "leaderboards";
        private const string PROFILE_BUTTON_ICON_FRAME = "profile";
        private const string ACHIEVEMENTS_BUTTON_ICON_FRAME = "achievements";
        private const string SETTINGS_BUTTON_ICON_FRAME = "settings";

        private const string SUBMENU_3_BUTTONS_FRAME = "3buttonsTo3buttons_end";
        private const string SUBMENU_4_BUTTONS_FRAME = "4buttonsTo4buttons_end";
        private const string SUBMENU_TEAM_BUTTONS_FRAME = "3buttonsTo0buttons_end";

        private const int ASK_ABOUT_DC_DELAY = 1000;
        private const int GIFT_POPUP = 3000;
        #region AI Stuff

        private int trainingPointsTally;

        private bool hasBackgroundMusicStarted;

        private Random random;

        private bool isCareerMode;

        private static bool hasWelcomeVoicePlayed;

        private bool alertTriggered;

        private bool alertsSuppressed;

        private bool canShowRateUs;

        private bool canShowGiftPopup;

        private static bool skipDcPrompt;

        private bool canShowDCPrompt;

        #endregion AI Stuff

        public GoalsProgression _eventContainer;

        private static bool noNetworkWasShown;

        private bool showTipSInfoContainer;

        public MainMenu()
        {
            mainButtonsList = new List<MenuMainButton>();
            random = new Random();

            menuSections = new Dictionary<MainMenuSections, SubMenuData>();

            #region Buttons

            #region Main sections

            _buttonsBackground = movieClip.getChildByName<MovieClip>("buttonsBackground");

            _btnMainPlay = movieClip.getChildByName<MenuMainButton>(InstanceNames.PlayTabButton);
            mainButtonsList.Add(_btnMainPlay);

            _btnClubManagement = movieClip.getChildByName<MenuMainButton>(InstanceNames.MyTeamTabButton);
            mainButtonsList.Add(_btnClubManagement);

            _btnLeaderboards = movieClip.getChildByName<MenuMainButton>(InstanceNames.LeaderboardsTabButton);
            mainButtonsList.Add(_btnLeaderboards);

            _btnUserProfile = movieClip.getChildByName<MenuMainButton>(InstanceNames.UserProfileTabButton);
            mainButtonsList.Add(_btnUserProfile);

            _btnOptions = movieClip.getChildByName<MenuMainButton>(InstanceNames.OptionsTabButton);
            mainButtonsList.Add(_btnOptions);

            #endregion Main sections

            #region Athlete section

            _athleteBtnInfo = movieClip.getChildByName<InfoButton>(InstanceNames.AthleteInfoButton);

            _athleteName = movieClip.getChildByName<MenuTitle>(InstanceNames.AthleteName);
            if (_athleteName != null)
            {
                _athleteName.TitleText.text = string.Empty;
            }

            #endregion Athlete section

            #region Club section

            _btnHome = movieClip.getChildByName<MenuHomeButton>(InstanceNames.HomeTabButton);

            btnQuit = movieClip.getChildByName<MenuQuitButton>(InstanceNames.QuitTabButton);

            _btnBack = movieClip.getChildByName<BackButton>(InstanceNames.MenuBackButton);
            #endregion Club section

            #region SubMenu section

            _subMenu = movieClip.getChildByName<SubMenu>(InstanceNames.SubMenu);
            _subMenu._meters.Enabled = false;
            _subMenu._meters.Visible = false; // It should only appear in the day menu.
            #endregion SubMenu section

            #endregion Buttons

            _slantsBackground = movieClip.getChildByName<SlantsBackground>(InstanceNames.Slants);

            _btnAccessPoint = movieClip.getChildByName<AccessPointButton>(InstanceNames.AccessPoint);
            accessPoint = movieClip.getChildByName<MovieClip>(InstanceNames.AccessPointPanel);
        }

        #region Overriden Methods

        public override void Dispose()
        {
            base.Dispose();

            #region Buttons

            #region Main sections
            foreach (MenuMainButton button in mainButtonsList)
            {
                button.Dispose();
            }
            mainButtonsList.Clear();
            #endregion Main sections

            #region Athlete section

            if (_athleteBtnInfo != null)
            {
                _athleteBtnInfo.Dispose();
            }

            #endregion Athlete section

            #region Club section

            if (_btnHome != null)
            {
                _btnHome.Dispose();
            }

            if (btnQuit != null)
            {
                btnQuit.Dispose();
            }

            if (_btnBack != null)
            {
                _btnBack.Dispose();
            }
            #endregion Club section

            #region SubMenu section

            if (_subMenu != null)
            {
                _subMenu.Dispose();
            }
            #endregion SubMenu section
            #endregion Buttons
            if (_slantsBackground != null)
            {
                _slantsBackground.Dispose();
            }
            if (loader != null)
            {
                loader.Dispose();
            }
            if (_btnAccessPoint != null)
            {
                _btnAccessPoint.Dispose();
            }
        }

        public override void SetLanguage()
        {
            base.SetLanguage();

            #region Main sections
            foreach (MenuMainButton button in mainButtonsList)
            {
                button.SetLanguage(existingKeys);
            }
            SetUpButtonsIcons();
            #endregion Main sections
            #region Club section

            if (_athleteBtnInfo != null)
            {
                _athleteBtnInfo.SetLanguage(existingKeys);
            }

            if (_athleteName != null)
            {
                _athleteName.SetLanguage();
            }
			#endregion Club section
			#region SubMenu section

			if (_subMenu != null)
			{
                _subMenu.SetLanguage();
			}
			#endregion SubMenu section
			_athleteBtnInfo.SetLanguage(existingKeys);
            if (_athleteName != null)
            {
                _athleteName.SetLanguage();
            }
        }

		#endregion Overriden Methods

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);

            alertTriggered=false;
            isCareerMode = false;
            hasBackgroundMusicStarted = false;
            leftMenu.Hide(true, false, GetInitParameters.UIObjectsOnly);
            if (!hasWelcomeVoicePlayed)
            {
                PlayWelcomeVoice();
            }

            userProfileCard._userProfileButton.OnRelease -= CheckStartCareer;
            userProfileCard._userProfileButton.OnRelease += CheckStartCareer;

            loader = movieClip.getChildByName<MovieClip>(InstanceNames.Loader);
            if (loader != null)
            {
                loader.Play();
            }
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            leftMenuBackground.width = width;
            leftMenu._backButton.y = height + (widthDifference * 25) / 100;
        }

        private void SetupEventsData()
        {
            MainMenuData.GetInstance().SetupEventsData();
            for (int goalNo = 0; goalNo < MathUtil.Min(_eventContainer.goalsList.Count, MainMenuData.GetInstance().eventMenuGoals.Count); goalNo++)
            {
               _eventContainer.goalsList[goalNo].SetData(MainMenuData.GetInstance().eventMenuGoals[goalNo]);
            }
        }

        #region Show/Hide

        /// <summary>
        /// Shows this instance.
        /// </summary>
        /// <param name="previousMenu">The menu from which this screem was invoked</param>
        protected internal override void Show(Type previousMenu = null)
        {
            base.Show(previousMenu);

            if (previousMenu != null)
            {
                movieClip._visible = false;
                movieClip.Delay(ShowContent, MenuConstants.APPEAR_TIME + 0.1f, previousMenu);

                _background.Show();
            }
            else
            {
                ShowContent(previousMenu);
            }
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            base.Hide(nextMenu);

            ShowMainTips(false);

            _background.Hide();

            ShowMainButtons(false);

            movieClip.Delay((obj) => HideComplete(nextMenu), MenuConstants.APPEAR_TIME);

            _btnAccessPoint.Hide();
        }

        protected override void HideComplete(Type nextMenu)
        {
            _background.HideComplete();
            base.HideComplete(nextMenu);
        }
        #endregion Show/Hide

        #region AddListeners/RemoveListeners/SetButtonsActions
        protected override void AddListeners()
        {
            base.AddListeners();

            foreach (MenuMainButton button in mainButtonsList)
            {
                button.OnTabSelected += OnTabSelected;
                button.OnTabSelectionChanged += OnSelectionChanged;
            }

            MainBridge.RoyalEventStatusChanged += MainBridge_RoyalEventStatusChanged;
            AlertBridge.OnDailyLoginStatusChanged += AlertBridge_OnDailyLoginStatusChanged;
            World.AppFocusGained += World_AppFocusGained;
            MainBridge.GoalsChanged += MainBridge_GoalsChanged;
            MainBridge.EventStatusChanged += MainBridge_EventStatusChanged;

            AlertBridge.AnimatedAlertAllowed += AlertBridge_AnimatedAlertAllowed;
            AlertBridge.AnimatedAlertSuppressed += AlertBridge_AnimatedAlertSuppressed;          
            AlertBridge.OnAuthenticationUpdated += AlertBridge_OnAuthenticationUpdated;
        }

        private void MainBridge_RoyalEventStatusChanged()
        {
            bool available = CareerDataManager.CachedRoyalSystem == null ? false : CareerDataManager.CachedRoyalSystem.RoyalModeActive;
            if (_eventContainer == null) return;
            _eventContainer.royalAlert.state = available ? "up" : "hide";
            _eventContainer.entryIcon.visible = available;
            _eventContainer.activeIcon.visible = !available;

            if (currentSection == MainMenuSections.Career)
            {
                if (available)
                {
                    animator._animations[AnimationNames.RoyalCompleteExit] = null;
                    animator._animations[AnimationNames.RoyalCompleteEnter] = null;
                    _eventContainer.PlayEnter();
                }
                else
                {
                    // only show complete animation the first time we navigate
                    bool royalModeJustEnded = CareerDataManager.CachedRoyalSystem != null && CareerDataManager.CachedRoyalSystem.RoyalModeAlertSetting == false;
                    if (royalModeJustEnded)
                    {
                        _eventContainer.royalLevelCompleted.state = "up";
                        _eventContainer.activeIcon.visible = false;
                        _eventContainer.PlayEnter();
                        _eventContainer.onFinished = ShowRoyalResults;
                    }
                }
            }
            else
            {
                _eventContainer.activeIcon.visible = false;
                if (available)
                {
                    _eventContainer.animatedIcon.PlayEnter();
                }
                else
                {
                    _eventContainer.animatedIcon.PlayIdle();
                }
            }
         
        }

        private void AlertBridge_OnDailyLoginStatusChanged()
        {
            canShowGiftPopup = true;
            _eventContainer.canShowDailyGift = true;
            MainBridge.DispatchGoalsChanged(); // handles whether we show the gift button or not
        }

        private void World_AppFocusGained()
        {
            alertsSuppressed = false;
            if (alertTriggered)
            {
                _eventContainer.AnimateAlerts();
            }
        }

        private void MainBridge_GoalsChanged()
        {
            // re-display gifts if not opened, refresh in case purchased
            _eventContainer.ShowEvents(true);          
        }

        private void MainBridge_EventStatusChanged()
        {
            _animations["eventProgressionEnter"] = null;
            _eventContainer.ShowEvents(false);
        }

        private void AlertBridge_AnimatedAlertAllowed()
        {
            alertsSuppressed = false;
        }

        private void AlertBridge_AnimatedAlertSuppressed()
        {
            alertsSuppressed = true;
        }

        private void AlertBridge_OnAuthenticationUpdated()
        {
            _slantsBackground.botGraphic.doubloonsMenu.onClickCount.text = GameCenterBridge.Instance.Coins.ToString();
            _slantsBackground.botGraphic.doubloonsMenu2.onClickCount.text = GameCenterBridge.Instance.HRCredits.ToString();
        }

        protected override void RemoveListeners()
        {
            foreach (MenuMainButton button in mainButtonsList)
            {
                button.OnTabSelected -= OnTabSelected;
                button.OnTabSelectionChanged -= OnSelectionChanged;
            }

            MainBridge.RoyalEventStatusChanged -= MainBridge_RoyalEventStatusChanged;
            AlertBridge.OnDailyLoginStatusChanged -= AlertBridge_OnDailyLoginStatusChanged;
            World.AppFocusGained -= World_AppFocusGained;
            MainBridge.GoalsChanged -= MainBridge_GoalsChanged;
            MainBridge.EventStatusChanged -= MainBridge_EventStatusChanged;
            AlertBridge.AnimatedAlertAllowed -= AlertBridge_AnimatedAlertAllowed;
            AlertBridge.AnimatedAlertSuppressed -= AlertBridge_AnimatedAlertSuppressed;
            AlertBridge.OnAuthenticationUpdated -= AlertBridge_OnAuthenticationUpdated;

            base.RemoveListeners();
        }

        protected override void SetUpButtonsActions()
        {
            base.SetUpButtonsActions();

            #region Main sections

            _btnMainPlay.Callback = StartBackgroundMusic;
            _btnMainPlay.CallbackParam = MainMenuSections.Play;

            _btnClubManagement.Callback = StartBackgroundMusic;

            _btnLeaderboards.Callback = StartBackgroundMusic;

            _btnUserProfile.Callback = StartBackgroundMusic;

            _btnOptions.Callback = StartBackgroundMusic;
            #endregion Main sections
            #region Athlete section
            if (_athleteBtnInfo != null)
            {
                _athleteBtnInfo._button.Callback = showContentObject;
                _athleteBtnInfo._button.AudioId = AudioSFX.Navigation;
            }
            #endregion Athlete section
            #region Club section

            _btnHome.Callback = AnimateTopMenuExit;
            _btnHome.CallbackParam = typeof(HallwayMenuPlus);

            btnQuit.Callback = QuitApp;
            #endregion Club section
        }

        private void ShowGiftPopup()
        {
            MainBridge.LaunchPopup(new NullModel.Popup.CPopupInitParams()
            {
                popupType = NullModel.Popup.Popups.DAILY_GIFT_AWARD,
                destroyCurrent = true,
                popupAction = null
            });
        }

        private void ShowGoalsMenu(object obj)
        {
            if (canShowGiftPopup)
            {
                MainBridge.RegisterLoginGift();
                MainBridge.DispatchGoalsChanged();
                movieClip.Delay((x) => ShowGiftPopup(), GIFT_POPUP * CasperTime.FRAME_TIME); // needed to allow animation to play 
            }
            else
            {
                ShowContent(typeof(HallwayMenuPlus));
            }
        }

        private void QuitGame(object obj)
        {
            CasperEngine.GetPlatformServices().StopGameCenter(OnGameCenterDidFinished);
        }
        private void CloseApp()
        {
            CoreEngine.QuitGame();
        }
        #endregion AddListeners/RemoveListeners/SetButtonsActions
        private void Refuse()
        {
            World.CoreEngine.ActiveMenu = this;
        }

        #region Frame Actions
        private void ShowRoyalResults()
        {
            GameCenterBridge.Instance.StopGame();
            _eventContainer.onFinished = null;
            Singleton<CareerManager>.Instance.CareerModeState = CareerModes.ChallengeRoyal;
            RoyalGameData royalData = new RoyalGameData();
            royalData.ResultsState = RoyalResultsState.Final;
            CasperEngineConfigurator.StartRoyalMode(royalData);
        }

        private void ShowBallisticBashChooseMode()
        {
            World.CoreEngine.ChangeMenu(new ChooseMenu(true), new BallisticBashChooseMenu());
        }

        private void ToggleAccessPoint(object obj=null)
        {
            accessPoint.Visible = !accessPoint.Visible;
            userProfileCard.Visible = accessPoint.Visible;

            if (accessPoint.Visible)
            {
                accessPoint.nextFrame();
                _btnAccessPoint.IsOpened = false;
            }
            else
            {
                accessPoint.prevFrame();
                _btnAccessPoint.IsOpened = true;
            }
        }

        #endregion Frame Actions

        #region Callbacks
        // Plays selection animation for new selected tab, then hides all tabs except current one
        private void OnSelectionChanged(IInteractiveControl what)
        {
            ForumBanner forumBanner = _athleteBtnInfo.GetCurrentBanner() ;
            if (forumBanner != null)
            {
                forumBanner.Hide();
            }
            if (what != _btnMainPlay)
            {
                if (accessPoint != null && accessPoint.Visible)
                {
                    accessPoint.nextFrame();

                    _btnAccessPoint.IsOpened = false;
                }

                UIInputManager.AcceptInput = false;

                for (var i = 0; i < mainButtonsList.Count; ++i)
                {
                    if (lastButtonSelected == mainButtonsList[i])
                    {
                        mainButtonsList[i].PlayVisibility(false, 0.5f, false);
                    }
                    else
                    {
                        mainButtonsList[i].PlayVisibility(false, 0.5f, (i == mainButtonsList.Count - 1));
                    }
                }
            }
        }

        #region Top Menu Navigation
        private void CheckStartCareer(object obj=null)
        {
            mainButtonsList[0].State = "down";
            userProfileCard.tap.State = "down";

            UIInputManager.AcceptInput = false;

            for (int i = 0; i < mainButtonsList.Count; ++i)
            {
                if (mainButtonsList[i].selected == true)
                {
                    mainButtonsList[i].PlayVisibility(false, 1, false);
                }
                else
                {
                    mainButtonsList[i].PlayVisibility(false, 1, (i == mainButtonsList.Count - 1));
                }
            }

            ShowSubmenuStart(defaultSection);

            // We need to restore container'y because the animation has interpolated values for y
            tipsButtonContainer.y = tipsButtonContainer.currentY;
            goalsContainer.y = goalsContainer.currentY;
			isCareerMode = true;
        }

        private void StartHomeRun(object obj = null)
        {
            CoreEngine.SetNatsEnabled(true);
            CoreEngine.DisableAdsFunctionality(false);
#if UNITY_IOS
			CoreEngine.GetPlatformServices().VibratePattern(10, 10);
#endif
            GameCenterBridge.Instance.StopGame();
            ShowRisingStarTips(null);
		}
		#endregion Top Menu Navigation

		#region Club Menu Navigation

		private void AnimateTopMenuExit(object type)
        {
            animator.currentAnimation = AnimationNames.MainMenuExit;

            movieClip.Delay(AnimateSubMenuExit, animations[AnimationNames.MainMenuExit].Duration, type);
        }

        private void AnimateSubMenuExit(Type type, object param = null)
        {
            if (type != typeof(HallwayMenuPlus))
            {
                _btnHome.Hide();
            }

            if (type != typeof(QuitMenu))
            {
                btnQuit.Hide();
            }

            _subMenu.PlayExit();

            animator.currentAnimation = AnimationNames.MainMenuSubexit;

            movieClip.Delay(LoadNextMenu, animations[AnimationNames.MainMenuSubexit].Duration, type, param);
        }

        private void LoadNextMenu(Type type, object param)
        {
			World.CoreEngine.PreviousMenu = this.GetType();
			if (param == null)
				World.CoreEngine.ActiveMenu = (Ixtarex.Engine.UI.Flash.Display.MovieClip)Activator.CreateInstance(type);
			else
				World.CoreEngine.ActiveMenu = (Ixtarex.Engine.UI.Flash.Display.MovieClip)Activator.CreateInstance(type, param);
			World.CoreEngine.LoadMenu();
        }
        #endregion Club Menu Navigation

        private void MainMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            touchEvent.Dispose();
        }

        private void StartBackgroundMusic()
        {
            // Note: StartBackgroundMusic is called by pressing any of the buttons.
            // Ideally, music should start on execution of this menu, if it hasn't already.
            // Do note that times when it would fail:
            // -XML config: CasperSettings.GetAutoPlayMusicAtLanding(), set to false.
            // -Volume is 0.
            if (!hasBackgroundMusicStarted)
            {
                hasBackgroundMusicStarted = true;
                // number beats, because we need a value between 0 and 1 and we don't want to be the same as the slow volume background,  # current  # nr beats # slow volume at the end
                CoreEngine.GetPlatformServices().SetBackgroundMusicVolume(((float)VolumeConfiguration.CurrentMaxBackgroundMusicVolume)/ (VolumeConfiguration.NrBeatsStayOnMaxLevel + 8));
            }
        }

        private void OnGameCenterDidFinished(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            CoreEngine.QuitGame();
        }
        #endregion Callbacks

        #region NullModel Bridge
        #region Club section
        private void UpdateTeam(DB.Club.ID clubId, bool update3dModel)
        {
            if (update3dModel)
            {
                // We don't need to update user profile data 
                // when all we have to do is load the Torso and
                // assign the pieces (like when navigating between
                // teams)
                Update3dModel(clubId, false);
            }
            else
            {

                // Load updated team pieces data.
                animator.SetFrame(0);

                // Get NullModel data to set _userProfileCardData.
                UserProfileCard.DataRetrieved += SetUserProfileData;
                UserProfileCard.DataRetrieved += SetAvatar;
                UserProfileCard.RetrieveUserProfileCardData();
            }
        }

        private void LoadCustomizeMenu(DB.Club.ID clubId)
        {
            CloseSettingsCustomizeTeam.ActionAfterCustomizationClosed += ShowCustomizeMenu;

            CloseSettingsCustomizeTeam.ClubId = clubId;
            CloseSettingsCustomizeTeam.Tabs =
                new List<string>(new[] { UI3DTeamCustomizationConstants.CUSTOMIZE_TAB_PATH.CUSTOM, UI3DTeamCustomizationConstants.CUSTOMIZE_TAB_PATH.CHANGE_TEAM });

            World.CoreEngine.ActiveMenu = CloseSettingsCustomizeTeam.Instance;
            World.CoreEngine.PreviousMenu = typeof(MainMenu);
        }

        private void ShowTraining(object obj)
        {
            CoreEngine.SetNatsEnabled(true);
            CoreEngine.DisableAdsFunctionality(false);
            CasperEngine.AudioManager.StopBackgroundMusic();

            CasperEngine.CasperSharedCore.GetService<SimulationManager>().Dirty = true;
            CasperEngineConfigurator.StartCasperInOtherMenu(DataLocations.RAGDOLL_PENALTIES_GAME_ID, "MENU_MAIN_BUTTON_PRACTICE_TITLE", "MENU_MAIN_BUTTON_PRACTICE_DESCRIPTION", typeof(TrainingPenaltiesMenu));
        }

        private void ShowReport(object obj)
        {
            World.CoreEngine.PreviousMenu = typeof(MainMenu);
            Singleton<CareerManager>.Instance.CareerModeState = CareerModes.TrainingReport;
        }

        private void ShowLineUp(object obj)
        {
            World.CoreEngine.PreviousMenu = typeof(MainMenu);
            World.CoreEngine.ActiveMenu = new TeamMenu(_subMenu.CurrentClickedButton.ID ?? ClubInfo.GetInstance().MyTeam[0].Id);
        }

        private void ShowRisingStarTips(object obj)
        {
            World.CoreEngine.PreviousMenu = _subMenu.CurrentNavigationType ?? typeof(MainMenu);
            World.CoreEngine.ActiveMenu = new PrologueTips();
        }

        private void ShowTips(object obj)
        {
            World.CoreEngine.PreviousMenu = typeof(MainMenu);
            World.CoreEngine.ActiveMenu = new CareerDayTips(false);
        }

        private void ShowCustomizeMenu(object obj)
        {
            CloseSettingsCustomizeTeam.Instance.ResetTabs();
            var selectedClub = obj ?? ClubInfo.GetInstance().MyTeam[0].Id;
            UpdateTeam((DB.Club.ID)selectedClub, true);

            World.CoreEngine.ActiveMenu = new HallwayMenuPlus((DB.Club.ID)selectedClub);
        }
        #endregion Club section
        #endregion NullModel Bridge

        private void QuitApp(object obj)
        {

			QuitMenu q = new QuitMenu(Language.Get("UI_POPUP_CM_EXIT_BODY"), CloseApp);
			q.AddButton(new ButtonModel(Language.Get("UI_BTN_ACTION_EXIT_YES"), CloseApp));
			q.AddButton(new ButtonModel(Language.Get("UI_BTN_ACTION_EXIT_NO"), Refuse));
			World.CoreEngine.ActiveMenu = q;
			World.CoreEngine.PreviousMenu = typeof(QuitMenu);
        }

        private void PressBack(object obj)
        {
            Type[] navigationList = (Type[])obj;
            NavigationManager.Instance.PreviousNavigationType = navigationList[0];
            ShowSubmenu(navigationList[1]);
        }

        private void PressBackFromTeam()
        {
            ClubInfo.GetInstance().CurrentSelectedTeam = ClubInfo.GetInstance().MyTeam[0];
            NavigationManager.Instance.PreviousNavigationType = typeof(RosterOptionsMenu);
            World.CoreEngine.ActiveMenu = new RosterOptionsMenu();
        }

        private void Init(object param)
        {
            animator._animations[isCareerMode ? AnimationNames.MainButtonsEnterCareer : AnimationNames.MainButtonsEnter].callback = ShowMainButtons;
            animator.currentAnimation = isCareerMode ? AnimationNames.MainButtonsEnterCareer : AnimationNames.MainButtonsEnter;
            movieClip.Delay(ShowSubmenu, animator._animations[isCareerMode ? AnimationNames.MainButtonsEnterCareer : AnimationNames.MainButtonsEnter].Duration);
            movieClip.Delay(ShowMainTips, animator._animations[isCareerMode ? AnimationNames.MainButtonsEnterCareer : AnimationNames.MainButtonsEnter].Duration);
        }

        /// <summary>
        /// Shows the submenu start.
        /// </summary>
        /// <param name="obj"></param>
        private void ShowSubmenuStart(object obj)
        {
            tipsInfoContainer._visible = false;
            defaultSection = (MainMenuSections)obj;

            userProfileCard.Visible = !isCareerMode;
            accessPoint.Visible = true;
            loader.Show();
            loader.Play();
            this.Delay(()=>loader.Hide(), 2.0F);
            if (_athleteName != null)
            {
                _athleteName.Visible = false;
            }

            UpdateTrainingPoints();

            if (!isCareerMode)
            {
                _athleteBtnInfo.Reset();
                _athleteBtnInfo.Hide();
                _athleteBtnInfo.Disable();
                userProfileCard.instance_speed.text = string.Empty;
                userProfileCard.instanse_pac.text = string.Empty;
                userProfileCard.instanse_pow.text = string.Empty;
                userProfileCard.instanse_mag.text = string.Empty;
            }

            _athleteBtnInfo.SetLanguage(existingKeys);
            if (_athleteName != null)
            {
                _athleteName.SetLanguage();
            }

            movieClip.Delay(ShowSubmenu, animations[AnimationNames.MainButtonsEnter].HalfDuration, obj);

            _eventContainer.stateImage.visible = false;
            SetupEventsData();

            leftMenu._backButton._button.RemoveCallback();
			leftMenu._backButton.AudioId = Audio.AudioSFX.Back;

            if (isCareerMode)
			{
				leftMenu._backButton._button.Callback = ToggleAccessPoint;
                leftMenu._backButton._button.AudioId = Audio.AudioSFX.None;

                if (Prefs.GetBoolRaw("CUSTOM_SCREEN_VISIBLE", false))
				{
					Prefs.SetBoolRaw("CUSTOM_SCREEN_VISIBLE", false);
				}
			}
			else
			{
				leftMenu._backButton._button.Callback = ShowMainTips;
				leftMenu._backButton.CallbackParam = true;
			}
   
            _btnAccessPoint.Show();
			leftMenu.Show();
        }

        /// <summary>
        /// Shows the submenu.
        /// </summary>
        /// <param name="obj"></param>
        private void ShowSubmenu(object obj)
        {
            ShowMainButtons(false);

            MainMenuSections? section = obj as MainMenuSections?;
            if (section.HasValue)
            {
                currentSection = section.Value;
                SetButtonStates(currentSection);
            }
            else if (lastButtonSelected != null)
            {
                currentSection = (MainMenuSections)lastButtonSelected.Frame().Index;
                SetButtonStates(currentSection);
            }

            MenuMainButton btn = (MenuMainButton)mainButtonsList[(int)currentSection];
            btn.Show();

            _athleteBtnInfo.Enable();

            SetUpSubMenu(menuSections[currentSection]);

            if (currentSection == MainMenuSections.Career)
            {
                userProfileCard.Show();
            }
        }

        private void ShowMainTips(bool active)
        {
            tipsButtonContainer._button.wantsTouches = active;
            tipsButtonContainer.PlayVisibility(active, 1, true);

            goalsContainer._button.wantsTouches = active;
            goalsContainer.PlayVisibility(active, 1, true);

            Prefs.SetBoolRaw(InstanceNames.ToggleDifficulty, false);
        }

        #region Button Management
        private void SetUpSubMenu(SubMenuData data)
        {
            _subMenu.ResetAll();

            _subMenu._meters.Enabled = false;
            _subMenu._meters._accuracyBar._bar._currentBar._visible = false;
            _subMenu._meters._meleeBar._bar._currentBar._visible = false;
            _subMenu._meters._powerBar._bar._currentBar._visible = false;
            _subMenu._meters._speedBar._bar._currentBar._visible = false;
            _subMenu._meters._staminaBar._bar._currentBar._visible = false;
            _subMenu._meters._trainingBar._bar._currentBar._visible = false;

            #region Language
            _subMenu.btnPlayer1.SetLanguage();
            _subMenu.btnPlayer2.SetLanguage();
            _subMenu.btnPlayer3.SetLanguage();
            _subMenu.btnPlayer4.SetLanguage();
            #endregion Language

            _athleteBtnInfo.onClickCallback = data.onInfoPress;
            animator.SetFrame(data.animationIndex + (isCareerMode ? 5 : 0));

            if (data.buttonsFrameLabel == SUBMENU_4_BUTTONS_FRAME)
            {
                _subMenu.PlayAnimation(SUBMENU_4_BUTTONS_FRAME);
            }
            else if (data.buttonsFrameLabel == SUBMENU_TEAM_BUTTONS_FRAME)
            {
                _subMenu.PlayAnimation(SUBMENU_TEAM_BUTTONS_FRAME);
            }
            else
            {
                _subMenu.PlayAnimation(SUBMENU_3_BUTTONS_FRAME);
            }

            for (int i = 0; i < data.buttons.Length; i++)
            {
                _subMenu.btns[i].Text = data.buttons[i].label;
                _subMenu.btns[i].Label = data.buttons[i].label;
                _subMenu.btns[i].onClickCallback = data.buttons[i].callback;
                if (data.buttons[i].callback == null)
                {
                    _subMenu.btns[i].Disable();
                }
                else
                {
                    _subMenu.btns[i].Enable();
                }
            }

            _subMenu.PlayEntranceAnimation();

            if (CareerModeInfo.GetInstance().trainingPoints > 0)
            {
                _subMenu._meters._visible = false;
            }

            _subMenu.PlayEnter();
        }

        /// <summary>
        /// Sets the state of the buttons.
        /// </summary>
        /// <param name="section">The section.</param>
        private void SetButtonStates(MainMenuSections section)
        {
            for (var i = 0; i < mainButtonsList.Count; ++i)
            {
                mainButtonsList[i].selected = false;

                if (i == (int)section)
                {
                    mainButtonsList[i].selected = true;

                    lastButtonSelected = mainButtonsList[i];
                }
                else
                {
                    mainButtonsList[i].State = "showIdle";
                }
            }
        }

        /// <summary>
        /// Changes the sub menu.
        /// </summary>
        /// <param name="data">The data.</param>
        private void ChangeSubMenu(SubMenuData data)
        {
            _subMenu.ResetAll();

            _subMenu.btnPlayer1.SetLanguage();
            _subMenu.btnPlayer2.SetLanguage();
            _subMenu.btnPlayer3.SetLanguage();
            _subMenu.btnPlayer4.SetLanguage();

            _athleteBtnInfo.onClickCallback = data.onInfoPress;

            _athleteBtnInfo.SetLanguage(existingKeys);

            if (_athleteName != null)
            {
                _athleteName.SetLanguage();
            }

            if (data.buttonsFrameLabel == SUBMENU_4_BUTTONS_FRAME)
            {
                _subMenu.PlayAnimation(SUBMENU_4_BUTTONS_FRAME);
            }
            else
            {
                _subMenu.PlayAnimation(SUBMENU_3_BUTTONS_FRAME);
            }

            for (int i = 0; i < data.buttons.Length; i++)
            {
                _subMenu.btns[i].Text = data.buttons[i].label;
                _subMenu.btns[i].Label = data.buttons[i].label;
                _subMenu.btns[i].onClickCallback = data.buttons[i].callback;
                _subMenu.btns[i].RemoveMarker();

                if (data.buttons[i].callback == null)
                {
                    _subMenu.btns[i].Disable();
                }
                else
                {
                    _subMenu.btns[i].Enable();
                }
            }

            CheckButtonsForNewMarkers(data);


            if (CareerModeInfo.GetInstance().trainingPoints > 0)
            {
                _subMenu._meters._visible = false;
            }
        }

        private void UpdateTrainingPoints()
        {
            onMessageResponse += (success) =>
            {
                if (success)
                {
                    ClubInfo.GetInstance().FinalizeLocalCoinTransaction(true);
                    SetTrainingPointsCount(ClubInfo.GetInstance().tempTrainingPointsCount);
                }
            };

            SendCoinValueChanged_OnCoinValueChange(ClubInfo.GetInstance().tempTrainingPointsCount);
        }

        private void ShowMainButtons(bool active)
        {
            mainButtonsList.ForEach(button => button.PlayVisibility(active));
        }

        // Marker isn't updated immediately, we need to check
        // if we're really close to Post tactic time
        private void CheckButtonsForNewMarkers(SubMenuData data)
        {
            var buttonsList = _subMenu.btns.ToList();
            buttonsList.Reverse();

            foreach (var btn in buttonsList)
            {
                if (btn.onClickCallback == ShowLeaderboard &&
                    leaderboardRefreshThreshold - 60 < 0)
                {
                    btn.ShowMarker();
                }
            }
        }

        #region Buttons Actions

        private void ShowLeaderboard(object obj)
        {
            World.CoreEngine.PreviousMenu = typeof(MainMenu);
            CoinValueChanged_OnTopLeagueDominance(true);
        }

        private void ShowUserProfileMenu(object obj)
        {
            AvatarChanged += DownloadAvatar;

            World.CoreEngine.PreviousMenu = typeof(MainMenu);

            UserProfileMenu.GetInstance().Data = userProfileCard.Data;

            World.CoreEngine.ActiveMenu = UserProfileMenu.GetInstance();
        }

        private void ShowSavesMenu(object obj)
        {
            AvatarChanged += DownloadAvatar;

            World.CoreEngine.PreviousMenu = typeof(MainMenu);

			World.CoreEngine.ActiveMenu = new SaveDataMenu();
        }
        #endregion Button Actions
        #endregion Button Management

        #region Start

        private void ShowContent(Type previousMenu = null)
        {
            ShowMainTips(false);

            movieClip._visible = true;

            isCareerMode = false;
            movieClip._visible = true;
            _background.Show();

            VoiceoversAvailability.BeginUpdateAvailableList();
            if (AppVersion.NeedsUpdate)
            {
                MessageBoxGenerator.GetInstance().buildPopup((PopupType.UpdateLatestOptional, () => { World.CoreEngine.CallbackOnUpgradeNewer(); }, null, AppVersion.GetLatest().Url), true);
            }
            else 
            {
				if (CareerModeInfo.GetInstance().GetUserType() > 0)
				{
                    this.onDataDownloaded = null;
                }
				else
				{
                    if (!MessageBoxGenerator.GetInstance().isAnyVisible())
                    {
                        this.onDataDownloaded = () => {
                            ShowRateUsPopup();
                            QueryCurrentLeagueTime();
                        };
                    }
				}
			}

            // LAN should not be asking data collection question
            if (!CasperEngine.GetPlatformServices().IsLANGame() && CareerModeInfo.GetInstance().GetUserType() == 0)
            {
                World.CoreEngine.Delay((delegate { AskAboutDataCollection(); }), ASK_ABOUT_DC_DELAY);
            }

        }

        private void ShowRateUsPopup()
        {
            this.Delay((x) =>
                       {
                           if (canShowRateUs)
                           {
                               MainBridge.LaunchPopup(new NullModel.Popup.CPopupInitParams()
                               {
                                   popupType = NullModel.Popup.Popups.RATE_US,
                                   destroyCurrent = true
                               });

                               canShowRateUs = false;
                           }
                       }, 2000);

        }

        #endregion Start

        private void Update3dModel(DB.Club.ID clubId, bool changeSection)
        {
            if (changeSection)
            {
                // Tell the UI we're changing the selected team.
                World.isUpdatingTeam = true;

                // Tell CloseSettingsCustomizeTeam to go back to this menu.
                World.CoreEngine.PreviousMenu = typeof(MainMenu);
                World.CoreEngine.ChangeMenu(new ledMenuController(clubId), null, true, true);
            }
            else
            {
                // Tell the UI we're only changing pieces in the current team.
                World.isUpdatingTeam = false;

                // Update CloseSettingsCustomizeTeam with MainMenu's custom animations.
                CloseSettingsCustomizeTeam.Instance.UpdateTeam(clubId);
            }
        }

        private void SetTrainingPointsCount(int obj)
        {
            trainingPointsTally = obj;

            if (_subMenu._meters._visible != (CareerModeInfo.GetInstance().trainingPoints != 0))
            {
                _subMenu._meters._visible = CareerModeInfo.GetInstance().trainingPoints != 0;

                if (_subMenu._meters._visible)
                {
                    _subMenu._meters.setVisibleWithoutAnimation(true);
                    _subMenu._meters.PlayAnimation(SpecificFrameLabels.STEP_MAINTATUS_TRANS_PARTIAL);
                }

                else
                {
                    _subMenu._meters.PlayAnimation(SpecificFrameLabels.STEP_MAINTATUS_UITrainingPointsLeft);
                    _subMenu._meters.playAnimationInverse();
                    _subMenu._meters.Disable();
                }
            }
            else
            {
                _subMenu._meters.setVisibleWithoutAnimation(CareerModeInfo.GetInstance().trainingPoints != 0);
            }

            if (_subMenu._meters._visible)
            {
                UIManager.OnUpdate(_subMenu._meters._meters.movieClip);

                if (trainingPointsTally < 5)
                {
                    _subMenu._meters.PlayAnimation(SpecificFrameLabels.STEP_MAINTATUS_UITrainingPointsLeft);

                    _subMenu._meters._meters.HideFrame(0);
                    _subMenu._meters._meters.goToAndStop(_subMenu._meters.GetFrameNumber() - 1);

                    _subMenu._meters._meters.HideFrame(_subMenu._meters._meters.GetFrameNumber() - (5 - trainingPointsTally) - 1);
                    _subMenu._meters._meters.HideFrame(_subMenu._meters._meters.GetFrameNumber() - 2);
                    _subMenu._meters._meters.ShowFrame(_subMenu._meters._meters.currentFrame);
                }
                else
                {
                    while (trainingPointsTally > 0)
                    {
                        _subMenu._meters.setVisibleWithoutAnimation(trainingPointsTally % 5 == 0);

                        if (_subMenu._meters._visible)
                        {
                            _subMenu._meters.PlayAnimation(SpecificFrameLabels.STEP_MAINTATUS_UITrainingPointsLeft);

                            for (int i = 1; i < 6; i++)
                            {
                                _subMenu._meters._meters.ShowFrame(_subMenu._meters._meters.GetFrameNumber() - i - 1);
                            }

                            _subMenu._meters._meters.ShowFrame(_subMenu._meters._meters.currentFrame);
                        }

                        trainingPointsTally -= 5;
                    }
                }
            }
        }

        private void SetUserProfileData(UserProfileCardData data)
        {
            userProfileCard.Data = data;
            UserProfileCard.DataRetrieved -= SetUserProfileData;
        }

        /// <summary>
        /// Sets the avatar.
        /// </summary>
        /// <param name="obj">The object.</param>
        public void SetAvatar(object obj)
        {
            DownloadAvatar();

            AvatarChanged += DownloadAvatar;
        }

        private void SetUpButtonsIcons()
        {
            foreach (MenuMainButton btn in mainButtonsList)
            {
                switch (btn.State)
                {
                    case "play":
                        btn.IconFrame = PLAY_BUTTON_ICON_FRAME;
                        break;
                    case "rostermanagement":
                        btn.IconFrame = TEAM_MANAGEMENT_BUTTON_ICON_FRAME;
                        break;
                    case "leaderboards":
                        btn.IconFrame = LEADERBOARDS_BUTTON_ICON_FRAME;
                        break;
                    case "profile":
                        btn.IconFrame = PROFILE_BUTTON_ICON_FRAME;
                        break;
                    case "options":
                        btn.IconFrame = SETTINGS_BUTTON_ICON_FRAME;
                        break;
                }
            }
        }

        private void PlayWelcomeVoice()
        {
            // Play welcome voice only if it's the first time this menu is shown
            AudioClip welcomeVoice = AudioCacheManager.LoadAudio("UI_welcome");
            if (welcomeVoice != null)
            {
                CasperEngineConfigurator.PlaySoundWithCallback(welcomeVoice.GetIdentifier(), null, PlayBackgroundMusic);

                hasWelcomeVoicePlayed = true;
            }
            else
            {
                PlayBackgroundMusic(null, null);
            }
        }

        private void StartConnectionPVP(object param)
        {
            ConnectionManager.StartConnection(() => World.CoreEngine.ActiveMenu = new ConnectionMenu(true));
        }

        private void StartConnectionPVE(object param)
        {
            ConnectionManager.StartConnection(() =>
            {
                CoreEngine.SetNatsEnabled(true);
                World.CoreEngine.ActiveMenu = new HallwayMenuPlus();
            });
        }

        private void QueryCurrentLeagueTime()
        {
            string cachedUserCode = Prefs.GetStringRaw(CasperDataManager.CACHED_RANK_USER_CODE);
            if (string.IsNullOrEmpty(cachedUserCode))
            {
                return;
            }

            string query = string.Format(
                CasperQuery.GetTopLeagueStatus + "?user_code={0}&game_code={1}",
                cachedUserCode,
                CasperSettings.GetGameCode());

            SendMessageWithURLParams(query);
        }

        private void AskAboutDataCollection()
        {
            if (Store.CASPER_AVAILABLE && CoreEngine.IsOnline() && !CareerModeInfo.GetInstance().IsDataCollectionQuestionAnswered() && ClubInfo.IsInitialized() && !skipDcPrompt)
            {
                // Check if moment is right to ask player
                DateTime now = DateTime.Now;
                DateTime monthAgo = ClubInfo.GetInstance().LastLoggedInDate.AddDays(30);
                DateTime weekAgo = ClubInfo.GetInstance().LastLoggedInDate.AddDays(7);

                // wait a month from new player login to ask player
                if (ClubInfo.GetInstance().isNewUser &&
                    DateTime.Compare(monthAgo, now) < 0)
                {
                    DataCollectionTutorialType type;
                    if (Enum.TryParse(CasperSettings.GetDataCollectionPopUpVersion().ToUpperInvariant(), out type) && type == DataCollectionTutorialType.NONE)
                    {
                        type = DataCollectionTutorialType.A;
                    }
                    DataCollectionData.Instance.RequestData(type);
                }

                // wait a week from login to ask returning player
                else if (DateTime.Compare(weekAgo, now) < 0 &&
                         DataCollectionPopup.state == 0) // need to wait for the sent answer to return and check if user is already in DC or not
                {
                    skipDcPrompt = true;
                    AppInformationForCasper appForCasper = CoreEngine.GetPlatformServices().PackAppForCasper();
                    appForCasper.UserCode = CareerModeInfo.GetInstance().UserCode;
                    IClientMessage checkStateMessage = new GetDataCollectionState(CasperURLQuery.GetDataCollectionState(), DataCollectionMatcher.DataCollectionTester(appForCasper, false));
                    checkStateMessage.SendMessage();
                }
            }
        }
    }
}
