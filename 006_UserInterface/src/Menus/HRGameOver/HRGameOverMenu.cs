/*
 * Runs the home-run game-over menu. Show clears the transition screen, fills the results through
 * SetData and GameOverAnimation, plays the intro movie and hooks the tap handler. SetData also
 * saves the better of session and all-time home runs into the profile and pushes it to the
 * leaderboard. Two animation events drive the buttons: SHOW_RANKINGS_ANIM_END realigns buttons and
 * background, and SHOW_OPPONENT_ANIM_END reveals Next. Next shows achievements or advances the
 * storyline, Rematch hands over to player select, and OnGoBack tears down story mode or the whole
 * game depending on the destination.
 */
using Ixtarex.Aspects;
using DB;
using Game;
using Ixtarex.Casper.Core;
using Ixtarex.Casper.Utility;
using Ixtarex.Casper.Wrappers;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Core.Navigation;
using UserInterface.Core.StoryLines;
using UserInterface.Menus.HRSelectPlayer;
using UserInterface.Menus.Settings;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Permanent.Common;
using UserInterface.Services.BonusCard.OutGameReward;
using Ixtarex.OnlinePlatform;
using UserInterface.Core;
using Database = DB.Database;

namespace UserInterface.Menus.HRGameOver
{
    public partial class HRGameOverMenu : MenuPlus
    {
        /// <summary>
        /// Event labels fired by _gameOverAnimation. AddListeners, RemoveListeners and Dispose
        /// attach or detach the same pair.
        /// </summary>
        public static string SHOW_RANKINGS_ANIM_END = "showRankingsEnd";
        public static string SHOW_OPPONENT_ANIM_END = "showOpponentEnd";
        
        /// <summary>
        /// Next is used mid-series and NextOnly on the last match. SetData shows exactly one of
        /// them.
        /// </summary>
        private readonly TabButton _btnNext;
        private readonly TabButton _btnNextOnly;
        private readonly TabButton _btnReplay;
        private readonly GameOverAnimation _gameOverAnimation;
        
        private readonly Menus.Results.ResultsBackground _background;
        
        public HRGameOverMenu() : base()
        { }


        /// <summary>
        /// Each member is null-checked, so Dispose also works on a partly built menu.
        /// </summary>
        public override void Dispose()
        {
            if (_gameOverAnimation != null)
            {
                _gameOverAnimation.removeMovieEventListener(SHOW_RANKINGS_ANIM_END, CheckToShowRankings);
                _gameOverAnimation.removeMovieEventListener(SHOW_OPPONENT_ANIM_END, ShowNextButton);
            }

            if (_btnNext != null)
                _btnNext.Dispose();

            if (_btnNextOnly != null)
                _btnNextOnly.Dispose();

            if (_btnReplay != null)
                _btnReplay.Dispose();

            if (_background != null)
                _background.Dispose();

            base.Dispose();
        }


        public override void SetLanguage()
        {
            Language language = Service.Get<Language>();
            
            _btnNext.Label = language.Get("BUTTON_NEXT").ToUpper();
            _btnNextOnly.Label = language.Get("BUTTON_NEXT").ToUpper();
            _btnReplay.Label = language.Get("BUTTON_REMATCH").ToUpper();
        }


        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            base.Resize(width, height, widthDifference, heightDifference);
            
            // The background is resized after the base layout.
            _background.Resize(width, height);
        }


        protected internal override void Show(System.Type previousMenu = null)
        {
            base.Show(previousMenu);


            // The transition prefab is unloaded only on the last match and only when it is loaded.
            if (Core.GameContext.GameplayContext.IsThisLastMatch() && Service.Get<GameStateManager>().PrefabsLoaded.Contains(Core.PrefabNames.BLACK_SCREEN_TRANSITION))
                Service.Get<GameStateManager>().UnloadPrefab(Core.PrefabNames.BLACK_SCREEN_TRANSITION, unloadAllResources: false);

            Mediator.Send(Callback.GameOver.OPEN_HR_RESULTS_MENU, false, null);

            // A second unload of the transition runs when this menu's prefab is the one loaded.
            if(Service.Get<GameStateManager>().LoadedPrefab == Core.PrefabNames.HR_GAME_OVER_MENU)
            {
                Service.Get<GameStateManager>().UnloadPrefab(name: Core.PrefabNames.BLACK_SCREEN_TRANSITION, unloadAllResources: false);
            }

            // Results are filled before the intro movie starts.
            SetData();

            UIController.Instance.GameIntroMovieRequested();
            UIController.Instance.GameIntroVideoIsPrepared();
            UIController.Instance.GameIntroMovie.Play(() =>
            {
                UIController.Instance.GameIntroMovieRequested();
                // The cast must succeed; a game manager other than HommerunStoryline would throw
                // here.
                UIController.Instance.RequestHighlightsHRLoadingScreen((Core.StoryLines.GameManager.Instance as HommerunStoryline).HomerunType);
            });

            Core.ITouchCompHR touchComp = Service.Get<Core.ITouchCompHR>();
            // Removing before adding keeps repeated Show calls from stacking the same handler.
            touchComp.OnTap -= HRGameOverMenu_TouchTap;
            touchComp.OnTap += HRGameOverMenu_TouchTap;
        }

        protected override void ShowComplete(System.Type previousMenu)
        {
            base.ShowComplete(previousMenu);

            UIController.Instance.GameIntroMovie.Hide();
        }


        protected internal override void Hide(System.Type nextMenu = null)
        {
            // The background is reset before the base hide.
            _background.Reset();

            base.Hide(nextMenu);
        }


        protected override void AddListeners()
        {
            base.AddListeners();

            _gameOverAnimation.addMovieEventListener(SHOW_RANKINGS_ANIM_END, CheckToShowRankings);
            _gameOverAnimation.addMovieEventListener(SHOW_OPPONENT_ANIM_END, ShowNextButton);
        }


        protected override void RemoveListeners()
        {
            base.RemoveListeners();

            _gameOverAnimation.removeMovieEventListener(SHOW_RANKINGS_ANIM_END, CheckToShowRankings);
            _gameOverAnimation.removeMovieEventListener(SHOW_OPPONENT_ANIM_END, ShowNextButton);
        }


        protected override void SetUpButtonsActions()
        {
            // The button argument is ignored; each button calls its handler with null.
            _btnNext.clickHandler = (arg)=> PressNext(null);
            _btnNextOnly.clickHandler = (arg) => PressNext(null);
            _btnReplay.clickHandler = (arg) => PressReplay(null);
        }


        private void SetData()
        {
            // On the last match only NextOnly is shown; otherwise only Next is.
            if(GameContext.GameplayContext.IsThisLastMatch())
            {
                _btnNext.Hide();
                _btnNextOnly.Show();

                AnimationHelper.HideNav(_btnNext);
                AnimationHelper.ShowNav(_btnNextOnly);
            } else
            {
                _btnNext.Show();
                _btnNextOnly.Hide();

                AnimationHelper.ShowNav(_btnNext);
                AnimationHelper.HideNav(_btnNextOnly);
            }

            DB.Database database = Service.Get<IDataController>().Get<Database>(Database.NAME);
            
            // Sends the home-run trophy's current progress as a stat.
            Trophy trophy = database.TrophyDataController.GetTrophySafely(GameConstants.HOME_RUN_TROPHY_ID);
            trophy.SendStat(database, trophy.Progress, trophy.@string);

            LeaderBoardGroup homeRunListBoardGroup = Service.Get<LeaderBoardManager>().GetLeaderGroup(GameConstants.GROUP_HOME_RUN);
            BBRPlayerProfileData gameData = Service.Get<GameEngine>().BBRPlayerProfileData;

            int currentHomeRuns = GameData.CurrentSession.HomeRunPlayer1;
            int historyHomeRuns = GameData.AllTimeStats.HomeRunPlayer1;
            
            // Stores the larger value: current 12 against history 9 stores 12; current 7 against 9
            // stores 9.
            if(currentHomeRuns > historyHomeRuns)
            {
                gameData.SetFieldValue(BBRPlayerProfileData.HOME_RUN_KEY, currentHomeRuns);
            } else
            {
                gameData.SetFieldValue(BBRPlayerProfileData.HOME_RUN_KEY, historyHomeRuns);
            }
            
            // The leaderboard is updated from the profile field just set.
            homeRunListBoardGroup.UpdateValues(gameData, null);

            _gameOverAnimation.SetData(Service.Get<MainBridgeComponent>(), Service.Get<GameEngine>().BBRPlayerProfileData, Service.Get<IDataController>().Get<Database>(Database.NAME));

            if (GameData.RankInfo.ShowPopup)
            {
                // The league popup is skipped when the game manager is a ProGameManager.
                if (!(Core.StoryLines.GameManager.Instance is Core.StoryLines.ProGameManager))
                {
                    Service.Get<LeagueManager>().ShowPopup(OnLeagueUpComplete);
                }
            }

            _background.HideAvatars(false);
        }


        private void CheckToShowRankings(object obj)
        {
            // The event payload must be a boxed bool; anything else throws on the cast.
            bool ranking = (bool)obj;
            
            _btnNext.verticalAlign = ranking ? VerticalAlign.top : VerticalAlign.bottom;
            _btnNextOnly.verticalAlign = ranking ? VerticalAlign.top : VerticalAlign.bottom;
            _btnReplay.verticalAlign = ranking ? VerticalAlign.top : VerticalAlign.bottom;

            _background.HideAvatars(false);

            // When rankings show, buttons align to the top and corner icons use the results crowd
            // row count. Otherwise buttons align to the bottom, and the background and avatars are
            // hidden.
            if (ranking)
            {
                _background.ShowCornerIcons(GameConstants.CROWD_BG_ROWS_COUNT_RESULTS);
            }
            else
            {
                _background.hideBg();
                _background.HideAvatars(true);
            }
        }


        private void ShowNextButton(MovieClip movie)
        {
            // Re-shows whichever Next button SetData chose.
            if (GameContext.GameplayContext.IsThisLastMatch())
                AnimationHelper.ShowNav(_btnNextOnly);
            else
                AnimationHelper.ShowNav(_btnNext);
        }


        private void PressNext(object obj)
        {
            _background.Hide();

            // Achievements earned this game take priority over advancing.
            if (GameData.CurrentGameCheckAchievements.TrophyIDs.Count > 0)
            {
                Core.StoryLines.GameManager.Instance.ShowAchievements(OnReturnToAchievements);
            }
            else
            {
                // A finished storyline flashes to the main menu and completes; otherwise it moves
                // to the next step.
                if (Core.StoryLines.GameManager.Instance.IsComplete())
                {
                    Service.Get<UIController>().WhiteFlashMainMenu();
                    Core.StoryLines.GameManager.Instance.Complete();
                }
                else
                {
                    Core.StoryLines.GameManager.Instance.NextStep();
                }
            }
        }


        private void PressReplay(object obj)
        {
            _background.Hide();

            HRSelectPlayerMenu instance = Service.Get<HRSelectPlayerMenu>();
            // The select-player menu will call OnGoBack when it is left.
            instance.SetGoBack(OnGoBack);

            // The rematch flag is written to the cache before any navigation.
            GameData.CurrentServerAnalyticDatas.SetValue(ProAnalyticsDataProperties.REMATCH, true);
            GameData.CurrentServerAnalyticDatas.SaveValuesInCache();

            // In ProMode only the go-back hook and the analytics flag are set here.
            if (GameData.GameType.ModeType != GameModeType.ProMode)
            {
                (Core.StoryLines.GameManager.Instance as HommerunStoryline).PreviousMenuType(OnGoBack);
                Core.StoryLines.GameManager.Instance.NextStep();
            }
        }


        private void LeaveLevel()
        {
            Core.StoryLines.GameManager.Instance.CancelListeners();

            if (GameData.GameType.ModeType == GameModeType.ProMode)
            {
                UIController.instance.FadeToGame();
            }
            else
            {
                (Core.StoryLines.GameManager.Instance as HommerunStoryline).eventTracker.QuitHomeRunMode();

                if (GameContext.GameplayContext.IsThisLastMatch())
                {
                    // Builds the event name with no space before "Complete", e.g. chapter 3 gives
                    // "Chapter 3Complete".
                    string eventName = "Chapter " + (Core.StoryLines.GameManager.Instance as HommerunStoryline).MODESTORYMODE.ChapterNo + "Complete";
                    (Core.StoryLines.GameManager.Instance as HommerunStoryline).eventTracker.customEvent(eventName);
                }

                (Core.StoryLines.GameManager.Instance as HommerunStoryline).UnlockModeStoryMode();

                // The XP card calls OnGoBack once it is done.
                XPRewardBonusCardHandler.Instance.GetXPCard(OutGameRewardBonusType.HOME_RUN_XP, OnGoBack);
            }

            UIController.Instance.WhiteFlash(() =>
            {
                // 3D animations are cleared only when the UI is not in 3D mode.
                if (!UIController.Instance.Is3d)
                    UIController.Instance.Clear3dAnimationes();

                UIController.Instance.UnloadLoadingScreenFuze();
            });
            
            // do unloads
            Service.Get<GameStateManager>().UnloadPrefab(Core.PrefabNames.HR_GAME_OVER_MENU);
            // The game manager is quit and then set to null, so nothing after this may use
            // GameManager.Instance.
            Core.StoryLines.GameManager.Instance.GameQuit();
            Core.StoryLines.GameManager.Instance = null;
        }


        private void StartQuitGame(ProgressTimer timer, object param)
        {
            // Timer callback: the timer is disposed first, then the level is left.
            timer.Dispose();
            LeaveLevel();
        }
        private void StartReplayGame(ProgressTimer timer, object param)
        {
            // Timer callback for a rematch: it disposes the timer, quits the game, hides the
            // loading screen, opens the select-player menu and clears the FU-loaded flag.
            timer.Dispose();
            Core.StoryLines.GameManager.Instance.CancelListeners();
            Core.StoryLines.GameManager.Instance.GameQuit();
            UIController.Instance.HideHighlightsHRLoadingScreen();
            (Core.StoryLines.GameManager.Instance as HommerunStoryline).SelectPlayerMenu();
            UIController.Instance.GameContext.HasFuLoaded = false;
        }


        private void HRGameOverMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
        }

        /// <param name="x">Menu type.</param>
        private void OnGoBack(object x)
        {
            // In story mode, any destination other than the select-player menu resets the FU
            // loader, exits story mode and hides the loading screen.
            if(x != typeof(UserInterface.Menus.HRSelectPlayer.HRSelectPlayerMenu) && GameData.GameType.ModeType == GameModeType.StoryMode)
            {
                Invalidate(InvalidationFlag.RESET_FU_LOADER);
                (Core.StoryLines.GameManager.Instance as HommerunStoryline).ExitStoryMode();
                UIController.Instance.HideHighlightsHRLoadingScreen();
            }
            // Going to the main menu also unloads this menu and the roster prefab, and clears the
            // game manager.
            if(x == typeof(UserInterface.Menus.Main.MainMenu))
            {
                Service.Get<GameStateManager>().UnloadPrefab(Core.PrefabNames.HR_GAME_OVER_MENU);
                Core.StoryLines.GameManager.Instance.GameQuit();
                Core.StoryLines.GameManager.Instance = null;
                Service.Get<GameStateManager>().UnloadPrefab(Core.PrefabNames.PRO_ROSTER_MENU);
            }
        }
    }
}
