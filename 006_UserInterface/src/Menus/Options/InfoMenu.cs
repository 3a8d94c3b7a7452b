/*
 * Runs the info menu, a two-tab screen that switches between a game info section and an about
 * section. The constructor looks up the child clips by name, names each tab with its section's
 * enum number as a string, and registers each section under that same string. As a result, a tab's
 * Name, its section key and the value parsed in ChangeOption agree. Show picks the tab from a
 * "Section" parameter in the current game state and defaults to game info. LoadPreviousMenu stores
 * the current tab under that key so a later return can restore it. Resize moves the header holders
 * and rebuilds the scale-nine tween on the button background.
 */
using System;
using System.Collections.Generic;

using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.HL.Flow.Core;
using BridgeTypes;
using UserInterface.Core.Navigation;
using Android.Graphics;

[assembly: Aspect]
namespace UserInterface.Menus.Options
{
	[ComposerAnalyzed]
	[FastAccess]
	public partial class InfoMenu : MenuPlus, IFastAccess
	{
		/// <summary>
		/// The numeric values double as tab Names and section keys: GameInfo is "0" and About is
		/// "1".
		/// </summary>
		private enum OptionSections
		{
			GameInfo,
			About,
		}

		public MovieClip topLeftHolder;
		public MovieClip centerTopHolder;
		public MovieClip leftBackgroundHolder;
		public MovieClip backgroundHolder;

		private OptionSections currentState;
		/// <summary>
		/// Filled in the constructor with the two tabs, in section order.
		/// </summary>
		private List<GenericTab> tabButtons;

		#region Private vars

		private readonly MovieClip _background;
		private readonly UserInterface.Menus.Shared.BackButton _btnBack;
		private readonly UserInterface.Menus.Shared.MenuTitle _menuTitle;
		private readonly UserInterface.Menus.Shared.MenuSubtitle _menuSubtitle;
		private readonly UserInterface.Menus.Shared.OptionTab _btnGameInfo;
		private readonly UserInterface.Menus.Shared.OptionTab _btnAbout;
		private readonly GameInfo _gameInfo;
		private readonly About _about;
		private readonly MovieClip _buttonsBackground;

		#endregion
		
		public InfoMenu()
		{
			tabButtons = new List<GenericTab>();

			// Every lookup result is used directly, so each named child must exist in the menu's
			// layout.
			_background = FindChild<MovieClip>("Background");
			_btnBack = FindChild<UserInterface.Menus.Shared.BackButton>("BackButton");
			_menuTitle = FindChild<UserInterface.Menus.Shared.MenuTitle>("MenuTitle");
			_menuSubtitle = FindChild<UserInterface.Menus.Shared.MenuSubtitle>("MenuSubtitle");
			_btnGameInfo = FindChild<UserInterface.Menus.Shared.OptionTab>("GameInfoButton");
			_btnAbout = FindChild<UserInterface.Menus.Shared.OptionTab>("AboutButton");
			_gameInfo = FindChild<GameInfo>("GameInfoMenu");
			_about = FindChild<About>("AboutMenu");
			_buttonsBackground = FindChild<MovieClip>("leftBackgroundHolder");
			
			_btnGameInfo.Name = ((int)OptionSections.GameInfo).ToString();
			_btnAbout.Name = ((int)OptionSections.About).ToString();
		
			tabButtons.Add(_btnGameInfo);
			tabButtons.Add(_btnAbout);

			// Each tab press goes through ClickUtils.SafeClick into ChangeOption, with the tab
			// itself as the argument.
			tabButtons.ForEach(tabButton => tabButton.PressTab = (btn) => ClickUtils.SafeClick(() => ChangeOption(btn)));
		
			AddSection(_gameInfo, ((int)OptionSections.GameInfo).ToString());
			AddSection(_about, ((int)OptionSections.About).ToString());
		}

		/// <summary>
		/// Disposes the four layout holders before disposing the base menu.
		/// </summary>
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
			
			TextAPI.SetTextForComponent(_menuTitle, "GameInfo_Title");
			TextAPI.SetTextForComponent(_btnBack, "Generic_Back");
			TextAPI.SetTextForComponent(_btnGameInfo, "GameInfo_Title");
			TextAPI.SetTextForComponent(_btnAbout, "About_Title");
			
			
		}
		
		/// <summary>
		/// Shifts the top-left and left holders right by the width gained and centres the top
		/// holder. Each header element also moves up by half the height gained, e.g. 100 extra
		/// pixels of height moves it up 50.
		/// </summary>
		[ReplaceMethod]
		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
			topLeftHolder.x += widthDifference;
			centerTopHolder.x = width/2;
			leftBackgroundHolder.x += widthDifference;

			_btnBack.y -= heightDifference / 2;
			_menuTitle.y -=  heightDifference / 2;
			topLeftHolder.y -=  heightDifference / 2;
			centerTopHolder.y -=  heightDifference / 2;
			leftBackgroundHolder.y -= heightDifference / 2;

			// The previous tween is released before a new one is created, so only one tween drives
			// the buttons background.
			if (_backgroundImageTween != null)
			{
				_backgroundImageTween.DisposeDontResetProperties();
				_backgroundImageTween = null;
			}

			// The nine-slice grid is inset by 5 at the top-left from the clip's current bounds;
			// the clip is then made 200 narrower than the background.
			_buttonsBackground.Scale9Grid = new Rect(_buttonsBackground.x + 5f, _buttonsBackground.y + 5f, _buttonsBackground.width - 5f, _buttonsBackground.height - 5f);
			_buttonsBackground.width = _background.width - 200;

			_backgroundImageTween = UserInterface.Core.Animation.Transitions.AnimationUtils.Scale9GridTween(_buttonsBackground, _background, 0.5f, 0, TweenType.Linear);
		}

		[ReplaceMethod]
		protected internal override void Show(Type previousMenu = null)
		{
			// With no parameter container in the current state, returnMenu is null and the game
			// info tab is shown.
			Core.ParameterContainer returnMenu = Core.Utils.ExtractParam<Core.ParameterContainer>(Core.Utils.EntitiesFromState(GameState.Current));

			OptionSections section = OptionSections.GameInfo;

			if (returnMenu != null)
			{
				// The stored int is cast without a range check; LoadPreviousMenu writes values
				// taken from this enum.
				section = (OptionSections)returnMenu.GetParameter<int>("Section");
			}

			currentState = section;
			// Activates only the tab whose Name equals the section number.
			tabButtons.ForEach(tabButton => tabButton.IsActive = (tabButton.Name == ((int)currentState).ToString()));
			SetSection(((int)currentState).ToString());
		}

		[ReplaceMethod]
		protected override void ShowComplete(Type previousMenu)
		{
			base.ShowComplete(previousMenu);
		}
		
		[ReplaceMethod]
		protected internal override void Hide(Type nextMenu = null)
		{
			// Hide only hands navigation off; the base Hide is not called.
			this.HandleNavigation(true);
		}
		
		[ReplaceMethod]
		protected override void AddListeners()
		{
			// RemoveListeners can detach this with a new delegate instance, because delegates with
			// the same target and method compare equal.
			CanvasPlus.TouchTap += new Ixtarex.Engine.UI.Flash.Display.TouchEvent(MainMenu_TouchTap);
		}
		
		[ReplaceMethod]
		protected override void RemoveListeners()
		{
			CanvasPlus.TouchTap -= new Ixtarex.Engine.UI.Flash.Display.TouchEvent(MainMenu_TouchTap);
		}
		
		[ReplaceMethod]
		protected override void SetUpButtonsActions()
		{
			_btnBack.ReleaseCommand = new Command((object p) => ClickUtils.SafeClick(() => LoadPreviousMenu(null)));
		}

		/// <summary>
		/// Posts an open-URL message carrying the link that the bridge's external info returns for
		/// this link type.
		/// </summary>
		void ExternalLinkPressed(ExternalLinkType type)
		{
			ClickUtils.SafeClick(() => CasperObserverManager.Post(Params.OBSERVER_OPEN_URL, 
				new Params.HandlerOpenUrlParams { url = Bridge.getInstance().GetExternalInfos().getExternalLink(type) }));
		}

		/// <summary>
		/// Saves the current tab under "Section" so Show reopens the same tab when the user returns
		/// here.
		/// </summary>
		private void LoadPreviousMenu(object param)
		{
			Core.ParameterContainer returnMenu = new Core.ParameterContainer();
			returnMenu.SetParameter<int>("Section", (int)currentState);
			GameState.LoadPreviousMenu(returnMenu);
		}

		private void LoadNextMenu(object param)
		{
			Core.ParameterContainer returnMenu = new Core.ParameterContainer();
			returnMenu.SetParameter<int>("Section", (int)OptionSections.About);

			GameState.LoadMenu<UserInterface.Menus.Options.About>(returnMenu);
		}

		/// <summary>
		/// Returns early when the current state has no destination. Otherwise it passes the
		/// destination UID as "NextMenu" and attaches any parameter container found in param as the
		/// parent.
		/// </summary>
		private void LoadTeamSelection(object param)
		{
			if (GameState.Current.Destination == null)
				return;

			Core.ParameterContainer returnMenu = Core.Utils.ExtractParam<Core.ParameterContainer>(param);

			Core.ParameterContainer parameters = new Core.ParameterContainer();
			parameters.SetParameter<string>("NextMenu", Core.Utils.GetDestinationUID());

			if (returnMenu != null)
			{
				parameters.SetParameter<Core.ParameterContainer>(Core.ParameterContainer.KEY_PARENT, returnMenu);
			}

			GameState.LoadMenu(typeof(UserInterface.Menus.Career.TeamSelectMenu), parameters);
		}

		private void MainMenu_TouchTap(object sender, Ixtarex.Engine.UI.Flash.Display.TouchEventArgs touchEvent)
		{		
		}

		private void ChangeOption(object obj)
		{
			// Enum.Parse accepts the numeric Name, so a tab named "1" parses to About; a Name that
			// is neither an enum name nor a number throws.
			OptionSections newState = (OptionSections)Enum.Parse(typeof(OptionSections), ((GenericTab)obj).Name);

			if (newState != currentState)
			{
				// Tabs are compared by reference with the pressed tab, and pressing the tab that
				// is already active does nothing.
				tabButtons.ForEach(tabButton => tabButton.IsActive = (tabButton == obj));

				SetSection(((int)newState).ToString());
				currentState = newState;
			}
		}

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
