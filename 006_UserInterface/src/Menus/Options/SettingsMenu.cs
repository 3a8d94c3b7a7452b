/*
 * Runs the settings menu, a tabbed screen with game settings, language and tutorial sections whose
 * tabs and section keys are the enum numbers as strings. Show restores the tab from the current
 * state's "Section" parameter or falls back to game settings. Every tab change updates the active
 * tab, the title and the shown section together. The command methods start the tutorial flow, jump
 * to other menus, or open confirmation popups that chain into a second resetting popup before a
 * profile or career reset runs. Leaving through LoadPreviousMenu stores the current tab under
 * "Section" so that returning restores it.
 */
using System;

using System.Collections.Generic;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.HL.Flow.Core;
using UserInterface.Core.Navigation;
using Android.Graphics;

namespace UserInterface.Menus.Options
{
	[ComposerAnalyzed]
	[FastAccess]
	public partial class SettingsMenu : MenuPlus, IFastAccess
	{
		/// <summary>
		/// Values 0, 1 and 2 are used as tab Names and section keys, so Tutorial is "2".
		/// </summary>
		public enum OptionSections
		{
			GameSettings,
			Language,
			Tutorial,
		}

		public MovieClip topLeftHolder;
		public MovieClip centerTopHolder;
		public MovieClip leftBackgroundHolder;
		public MovieClip backgroundHolder;

		private OptionSections currentState;
		private List<GenericTab> tabButtons;

		#region Private vars

		private readonly MovieClip _background;
		private readonly UserInterface.Menus.Shared.BackButton _btnBack;
		private readonly UserInterface.Menus.Shared.MenuTitle _menuTitle;
		private readonly UserInterface.Menus.Shared.MenuSubtitle _menuSubtitle;
		private readonly GameSettings _gameSettings;
		private readonly LanguageSelection _languageSelection;
		private readonly Tutorial _tutorial;
		private readonly UserInterface.Menus.Shared.OptionTab _btnGameSettings;
		private readonly UserInterface.Menus.Shared.OptionTab _btnLanguage;
		private readonly UserInterface.Menus.Shared.OptionTab _btnTutorial;
		private readonly MovieClip _buttonsBackground;

		#endregion
	
		public SettingsMenu()
		{
		}

		[ReplaceMethod]
		private void AdaptToDynamicIsland()
		{
		}

		[ReplaceMethod]
		public override void Dispose()
		{
			topLeftHolder.Dispose();
			centerTopHolder.Dispose();
			leftBackgroundHolder.Dispose();
			backgroundHolder.Dispose();
			
			base.Dispose();
		}
		
		[ReplaceMethod]
		public override void SetLanguage()
		{
			base.SetLanguage();
			
			TextAPI.SetTextForComponent(_menuTitle, "Settings_Title");
			TextAPI.SetTextForComponent(_btnBack, "Generic_Back");
			TextAPI.SetTextForComponent(_btnGameSettings, "GameSettings_Title");
			TextAPI.SetTextForComponent(_btnLanguage, "Generic_LanguageLabel");
			TextAPI.SetTextForComponent(_btnTutorial, "Tutorial_Title");
		}
		
		[ReplaceMethod]
		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
			// Works in canvas units: with stageWidth 2400, screen width 2000 and scaleX 2,
			// newWidth is 1200 and difX is 200, so the holders move 200 to the right and the top
			// holder is centred at 600.
			float newWidth = Stage.stageWidth / Stage.attachedCanvas.scaleX;
			float difX = newWidth - (LibraryBridgeUtils.GetScreenSize().width / Stage.attachedCanvas.scaleX);
			topLeftHolder.x += difX;
			centerTopHolder.x = newWidth / 2;
			leftBackgroundHolder.x += difX;

			// Each header element moves up by half the height gained.
			_btnBack.y -= heightDifference / 2;
			_menuTitle.y -=  heightDifference / 2;
			topLeftHolder.y -=  heightDifference / 2;
			centerTopHolder.y -=  heightDifference / 2;
			leftBackgroundHolder.y -= heightDifference / 2;

			// The nine-slice grid is inset by 5 at the top-left from the clip's current bounds,
			// and the clip is made 200 narrower than the background.
			_buttonsBackground.Scale9Grid = new Rect(_buttonsBackground.x + 5f, _buttonsBackground.y + 5f, _buttonsBackground.width - 5f, _buttonsBackground.height - 5f);
			_buttonsBackground.width = _background.width - 200;

			// The previous tween is released first, so only one tween drives the buttons
			// background.
			if (_backgroundImageTween != null)
			{
				_backgroundImageTween.DisposeDontResetProperties();
				_backgroundImageTween = null;
			}

			_backgroundImageTween = UserInterface.Core.Animation.Transitions.AnimationUtils.Scale9GridTween(_buttonsBackground, _background, 0.5f, 0, TweenType.Linear);
		}

		[ReplaceMethod]
		protected override void OnAddedToStage(object sender, System.EventArgs e)
		{
			base.OnAddedToStage(sender, e);

			// Set after base.OnAddedToStage has run, so this value of 40 is what is left in place.
			_backgroundImaceExtraHeight = 40;
		}

		[ReplaceMethod]
		protected internal override void Show(Type previousMenu = null)
		{
			// With no parameter container in the current state, the else branch opens game
			// settings; both branches then update tabs, title and section in the same order.
			Core.ParameterContainer returnMenu = Core.Utils.ExtractParam<Core.ParameterContainer>(Core.Utils.EntitiesFromState(GameState.Current));
			
			if (returnMenu != null)
			{
				currentState = (OptionSections)returnMenu.GetParameter<int>("Section");
				tabButtons.ForEach(tabButton => tabButton.IsActive = (tabButton.Name == ((int)currentState).ToString()));
				SetTitle(currentState);
				SetSection(((int)currentState).ToString());
			}
			else
			{
				currentState = OptionSections.GameSettings;
				tabButtons.ForEach(tabButton => tabButton.IsActive = tabButton.Name == ((int)currentState).ToString());
				SetTitle(currentState);
				SetSection(((int)currentState).ToString());
			}
		}

		[ReplaceMethod]
		protected override void ShowComplete(Type previousMenu)
		{
			base.ShowComplete(previousMenu);
		}
		
		[ReplaceMethod]
		protected internal override void Hide(Type nextMenu = null)
		{
			this.HandleNavigation(true);

			// After handing off navigation, asks the back bridge to show its last interstitial
			// state.
			BackBridge.getInstance().RequestShowLastInterstitialState();
		}
		
		[ReplaceMethod]
		protected override void AddListeners()
		{
			base.AddListeners();
			// RemoveListeners can detach this with a new delegate instance, because delegates with
			// the same target and method compare equal.
			CanvasPlus.TouchTap += new Ixtarex.Engine.UI.Flash.Display.TouchEvent(MainMenu_TouchTap);
		}
		
		[ReplaceMethod]
		protected override void RemoveListeners()
		{
			base.RemoveListeners();
			CanvasPlus.TouchTap -= new Ixtarex.Engine.UI.Flash.Display.TouchEvent(MainMenu_TouchTap);
		}
		
		[ReplaceMethod]
		protected override void SetUpButtonsActions()
		{
			_btnBack.ReleaseCommand = new Command((object p) => ClickUtils.SafeClick(() => LoadPreviousMenu(null)));
		}

		#region Command methods

		private void LaunchFTUE(object obj)
		{
			CasperLog.Normal(IMarket.Market.getInstance().MainVersion());

			// Builds a tutorial match state: first innings, home against away, the market's over
			// count and tutorial mode, then the training step. The flow is created from that state
			// before the weather parameters are zeroed, the step is marked not complete and the
			// transition into the first innings runs.
			Creflow_Wrapper creflowWrapper = new Creflow_Wrapper();
			CasperLog.Normal("Starting FTUE...");
			System.Collections.Generic.List<SimpleMatchScenario.StateObj> stateObj = new System.Collections.Generic.List<SimpleMatchScenario.StateObj>();

			SimpleMatchScenario.BuildStateForFirstInnings(
										61,
										DB.PitchType.PITCH_CURATOR,
										IMarket.Market.getInstance().GetNoOfOvers(),
										Game.HomeOrAway.HA_HOME,
										Game.HomeOrAway.HA_AWAY,
										null,
										SimpleMatchScenario.StateObj.GameMode.GAME_MODE_TUTORIAL,
										stateObj);

			SimpleMatchScenario.BuildTrainingFTUE("SFTS_TRAINING_SHOT_USER", stateObj);

			creflowWrapper.createSimpleMatchFlow(stateObj);

			Parameters.Rain_FTUE = 0;
			Parameters.Wind_FTUE = 0;
			Parameters.Drying_FTUE = 0;
			Bridge.getInstance().SetFTUEStepNotComplete();
			Game.Game.PerformTransition("FirstInningsTutorial.out_match_scene.ongoing.first_innings");
		}

		private void ResetProfile(object obj)
		{
			// Confirming this popup calls ConfirmProfileReset, which opens a second
			// "Popup_Resetting" popup whose callback ResetProfileStart performs the reset.
			ClickUtils.SafeClick(() => GameState.LoadMenu<UserInterface.Menus.Popups.MessagePopup>(new Core.ParameterContainer("Confirm_ResetProfile", ConfirmProfileReset)));
		}

		private void ResetCareer(object obj)
		{
			// Follows the same two-popup path as ResetProfile, ending in ResetCareerStart.
			ClickUtils.SafeClick(() => GameState.LoadMenu<UserInterface.Menus.Popups.MessagePopup>(new Core.ParameterContainer("Confirm_ResetCareer", ConfirmCareerReset)));
		}

		private void ShowWhatsNew(object obj)
		{
			// The flag is set before the transition into the off-season state.
			Parameters.CareerData.PerformNoContinue = true;
			Game.Game.PerformTransition("Season.IN.Off_Season");
		}
		
		private void ConfirmProfileReset()
		{
			GameState.LoadMenu<UserInterface.Menus.Popups.MessagePopup>(new Core.ParameterContainer("Popup_Resetting", ResetProfileStart));
		}

		private void ResetProfileStart(Ixtarex.Casper.Utility.ProgressTimer timer, object param)
		{
			Bridge.getInstance().PlayerProfileResetAllProgress();
		}

		private void ConfirmCareerReset()
		{
			GameState.LoadMenu<UserInterface.Menus.Popups.MessagePopup>(new Core.ParameterContainer("Popup_Resetting", ResetCareerStart));
		}

		private void ResetCareerStart(Ixtarex.Casper.Utility.ProgressTimer timer, object param)
		{
			Bridge.getInstance().ResetCareerProgress();
		}
		
		private void CancelReset() 
		{
			// Loads the tutorial menu with "Section" set to Tutorial.
			ClickUtils.SafeClick(() => LoadNextMenu(null));
		}

		private void StartFTUE( Ixtarex.Casper.Utility.ProgressTimer timer, object param ) 
		{
			// Clears the FTUE-done flag before launching, in that order.
			Bridge.getInstance().ResetFTUEDone();
			Bridge.getInstance().LaunchFTUE();
		}
	
		#endregion

		#region Private methods

		private void SetTitle(OptionSections state)
		{	
			// Every listed case sets the same "Settings_Title" key; any other value leaves the
			// title as it is.
			switch (state)
			{
				case OptionSections.GameSettings:
					TextAPI.SetTextForComponent(_menuTitle, "Settings_Title");
					break;
				case OptionSections.Language:
					TextAPI.SetTextForComponent(_menuTitle, "Settings_Title");
					break;
				case OptionSections.Tutorial:
					TextAPI.SetTextForComponent(_menuTitle, "Settings_Title");
					break;
			}
		}

		private void LoadPreviousMenu(object param)
		{
			Core.ParameterContainer returnMenu = new Core.ParameterContainer();
			returnMenu.SetParameter<int>("Section", (int)currentState);
			GameState.LoadPreviousMenu(returnMenu);
		}

		private void LoadNextMenu(object param)
		{
			Core.ParameterContainer returnMenu = new Core.ParameterContainer();
			returnMenu.SetParameter<int>("Section", (int)OptionSections.Tutorial);

			GameState.LoadMenu<UserInterface.Menus.Options.Tutorial>(returnMenu);
		}

        private void LoadTeamSelection()
        {
			// Returns early with no destination. Otherwise the parent container always carries
			// Section Tutorial, so leaving TeamSelectMenu comes back here on the tutorial tab.
			if (GameState.Current.Destination == null)
				return;

			Core.ParameterContainer returnMenu = new Core.ParameterContainer();
			returnMenu.SetParameter<int>("Section", (int)OptionSections.Tutorial);

			Core.ParameterContainer parameters = new Core.ParameterContainer();
			parameters.SetParameter<string>("NextMenu", Core.Utils.GetDestinationUID());
			parameters.SetParameter<Core.ParameterContainer>(Core.ParameterContainer.KEY_PARENT, returnMenu);

			GameState.LoadMenu(typeof(UserInterface.Menus.Career.TeamSelectMenu), parameters);
        }

		private void MainMenu_TouchTap(object sender, Ixtarex.Engine.UI.Flash.Display.TouchEventArgs touchEvent)
		{		
		}

		private void ChangeOption(object obj)
		{
			// Enum.Parse accepts the numeric Name, so a tab named "2" parses to Tutorial; a
			// non-matching Name throws.
			OptionSections newState = (OptionSections)Enum.Parse(typeof(OptionSections), ((GenericTab)obj).Name);

			if (newState != currentState)
			{
				// Tabs are matched by Name against the new section number.
				tabButtons.ForEach(tabButton => tabButton.IsActive = (tabButton.Name == ((int)newState).ToString()));
				SetTitle(newState);
				SetSection(((int)newState).ToString());

				currentState = newState;
			}
		}

		private void ChangeSpecificButton(object obj)
		{
			// Only a switch to Language has any effect, and the tab active states are left
			// unchanged.
			OptionSections newState = (OptionSections)obj;

			if (newState != currentState && newState == OptionSections.Language)
			{
				SetTitle(newState);
				SetSection(((int)newState).ToString());

				currentState = newState;
			}
		}

		private void Init(object param) 
		{
			CasperLog.Normal("Choose a Team");
			// Posts the season and career manager init messages before loading TeamSelectMenu.
			CasperObserverManager.Post("INIT_SEASON_IN", new Params.InitSeasonInParams());
			CasperObserverManager.Post("INIT_CAREER_MANAGER", null);
			GameState.Controller.LoadMenu<MenuPlus>(null, null, typeof(UserInterface.Menus.Career.TeamSelectMenu));
		}

		#endregion

		/// <summary>
		/// Forwards fast-value writes to TransformContainer under the "IFastAccess_SetFastValue"
		/// key.
		/// </summary>
		[AfterAspect("DisableAOAA")]
		void IFastAccess.SetFastValue(int token, int level, object value) 
		{
			TransformContainer.Call("IFastAccess_SetFastValue", this, token, level, value);
		}
	}
}
