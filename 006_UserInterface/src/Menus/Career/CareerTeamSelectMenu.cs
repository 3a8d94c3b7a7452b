/*
 * Lets the player pick a team for the career from up to six team buttons. Show calls SetUp, which
 * builds buttonList and marks the starting button, using either the club id carried by the back
 * button or an entry selection, and fills the title, info text and star progress.
 * SetUpButtonsActions links whatever buttonList holds at that moment into a wrapping up/down chain
 * and gives each button hover and confirm actions. Confirming a button selects its team through
 * SelectElement, then LeaveMenu claims rewards, refreshes the map and opens CareerLeagueMenu.
 * lastSelection and selectionOnEntry are shared between these steps.
 */
using System;
using Ixtarex.Aspects;
using DB;
using Game;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Localization;
using SharedComponents.UserInterface.Control;
using UnityEngine;
using Ixtarex.Util;
using UserInterface.Core;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Customization;
using UserInterface.Menus.Main;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.Tutorial;
using UserInterface.Menus.Shared.UserProfile;
using Club = DB.Club;

namespace UserInterface.Menus.Career
{
	public partial class CareerTeamSelectMenu : MenuPlus, IFastAccess
	{
		public MovieClip topLeftHolder;
		public MovieClip leftCenterHolder;
		public MovieClip bottomRightHolder;
		public MovieClip leftBackgroundHolder;
		public MovieClip loader;
		public UserProfileCardSmall userProfileCard;
		/// <summary>
		/// The button last taken through ChangeSpecificButton. SetUp resets it to null, and the
		/// parameterless SelectElement and Update3dModel read it.
		/// </summary>
		private TeamButtonTab lastSelection;
		/// <summary>
		/// Supplies the texts and progress in SetUp when the back button carries no club id.
		/// </summary>
		private TeamButtonTab selectionOnEntry;
		/// <summary>
		/// Buttons of the current layout in navigation order, rebuilt on every SetUp.
		/// SetUpButtonsActions skips linking while it is null.
		/// </summary>
		private List<TeamButtonTab> buttonList;
		private readonly BackButton _btnBack;
		private readonly MenuTitle _menuTitle;
		private readonly CareerInfoText _careerInfoText;
		private readonly TeamSelectProgress _teamSelectProgress;
		private readonly MenuSubtitle _menuSubtitle;
		private readonly TeamButtonTab _btnTeam1;
		private readonly TeamButtonTab _btnTeam2;
		private readonly TeamButtonTab _btnTeam3;
		private readonly TeamButtonTab _btnTeam4;
		private readonly TeamButtonTab _btnTeam5;
		private readonly TeamButtonTab _btnTeam6;
		private readonly ConfirmTabButton btnConfirm;
		private readonly MovieClip _buttonsBackground;
		private readonly MovieClip _slantsLeftBackground;
		private readonly AccessPointButton _btnAccessPoint;
		public CareerTeamSelectMenu()
			: base("CareerTeamSelectMenu", 15)
		{
		}

		public override void Dispose()
		{
			base.Dispose();
			base.siblings = null;
			base.preloadOnInit = null;
		}

		public override void SetLanguage()
		{
		}

		/// <summary>
		/// Places the access point button half its width left of the holder origin. A button 120
		/// wide goes to (-60, 0).
		/// </summary>
		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
			Point topLeftRelativePos = base.vars.TopLeftRelativePos;
			Point bottomLeftRelativePos = base.vars.BottomLeftRelativePos;
			Point topRightRelativePos = base.vars.TopRightRelativePos;
			Point bottomRightRelativePos = base.vars.BottomRightRelativePos;
			Point accessPointPos = base.vars.LeftCenterRelativePos;
			accessPointPos = new Point((0f - _btnAccessPoint.button.width) / 2f, 0f);
			Utils.SetPos(_btnAccessPoint, accessPointPos.x, accessPointPos.y);
		}

		/// <summary>
		/// SetUp runs on every Show, so the layout and texts are rebuilt each time the menu opens.
		/// </summary>
		protected internal override void Show(Type previousMenu = null)
		{
			base.Show(previousMenu);
			SetState("startLoop");
			SetUp();
		}

		protected override void ShowComplete(Type previousMenu)
		{
			_setInteractive(state: true);
			_preNavigationAction = ButtonActions.GoBack;
		}

		protected internal override void Hide(Type nextMenu = null)
		{
			SetState("endLoop");
		}

		protected override void HideComplete(Type nextMenu)
		{
			_preNavigationAction = ButtonActions.GoBack;
		}

		protected override void AddListeners()
		{
			base.AddListeners();
			DespatchDataEvents();
			GPMain.Instance.ControllerPressed += TrainingMenu_TouchTap;
		}

		protected override void RemoveListeners()
		{
			UnsubscribeDataEventsListeners();
			GPMain.Instance.ControllerPressed -= TrainingMenu_TouchTap;
		}

		/// <summary>
		/// Each button links down to the next, and the next links up to it. The last links down to
		/// the first, so with six buttons, down from the sixth reaches the first. With a single
		/// button, both links point to itself.
		/// </summary>
		protected override void SetUpButtonsActions()
		{
			_btnBack.SetAction(LoadPreviousMenu);
			_btnAccessPoint.SetAction(ToggleAccessPoint);
			btnConfirm.SetAction(ChangeSpecificButton);
			selectionOnEntry = GetCentralButton();
			List<TeamButtonTab> buttons = buttonList;
			if (buttons == null)
			{
				return;
			}
			for (int i = 0; i < buttons.Count; i++)
			{
				if (i == buttons.Count - 1)
				{
					buttons[i].SetDownButton(buttons[0]);
					buttons[0].SetUpButton(buttons[i]);
				}
				else
				{
					buttons[i].SetDownButton(buttons[i + 1]);
					buttons[i + 1].SetUpButton(buttons[i]);
				}
				// A per-iteration copy is captured. The for variable i is shared across
				// iterations, so closures using buttons[i] would all see its final value.
				TeamButtonTab hoveredButton = buttons[i];
				// Hovering a button puts its flag text in the title, and its flag text and
				// description in the info panel.
				buttons[i].AddActionSetHover(this, delegate(object obj)
				{
					_menuTitle.NextInvoke("SetText", hoveredButton.GetFlagLocText());
					_careerInfoText.NextInvoke("SetText", hoveredButton.GetFlagLocText(), hoveredButton.GetFlagLocDescription());
				});
				// Confirming a button applies its team and leaves for the league menu.
				buttons[i].AddConfirmAction(delegate
				{
					SelectElement(hoveredButton);
					LeaveMenu(null);
				});
			}
		}

		/// <summary>
		/// When the button is not selected, opens the access point popup. Otherwise it either steps
		/// back, if the previous and current menu are the same, or hides the current menu.
		/// </summary>
		private void ToggleAccessPoint(object obj = null)
		{
			AccessPointButton btnAccessPoint = this._btnAccessPoint;
			if (!btnAccessPoint.IsSelected)
			{
				UIManager.current.ShowMenu("AccessPointPopup");
			}
			else if (UIManager.current.PreviousMenu == UIManager.current.CurrentMenu)
			{
				UIManager.current.ShowPreviousMenu();
			}
			else
			{
				UIManager.current.HideMenu(UIManager.current.CurrentMenu);
			}
		}

		private void OnSelectionChanged(IInteractiveControl what)
		{
		}

		private void ShowTips(object obj)
		{
		}

		/// <summary>
		/// param must be a Type because it is cast for ShowMenu; a null param does nothing.
		/// </summary>
		private void LoadPreviousMenu(object param)
		{
			if (param != null)
			{
				UIManager.current.ShowMenu((Type)param);
			}
		}

		/// <summary>
		/// On the first entry the central button becomes selectionOnEntry. Later entries replace it
		/// with the active control, but only if that control is a team button with parameters.
		/// </summary>
		private void SetUp()
		{
			lastSelection = null;
			if (selectionOnEntry == null)
			{
				selectionOnEntry = GetCentralButton();
			}
			else
			{
				TeamButtonTab teamButtonTab = _activeControl as TeamButtonTab;
				if (teamButtonTab != null && teamButtonTab.HasParameters)
				{
					selectionOnEntry = teamButtonTab;
				}
			}
			// The earlier layout's active flags are cleared, so only the button this layout sets
			// starts active.
			buttonList?.ForEach(teamButton => teamButton.SetData<bool>("active", data: false));
			// A club id on the back button picks the layout. Each of the four dream team ids shows
			// all six buttons, marks its own button active and sets the locked-version frames. Any
			// other id collapses the list to the first button, hides the rest and moves both
			// backgrounds to frame 4.
			if (_btnBack.HasParameters)
			{
				if (_btnBack.GetClubId() == Club.ID.DREAM_TEAM_1)
				{
					buttonList = new List<TeamButtonTab>
					{
						_btnTeam1,
						_btnTeam2,
						_btnTeam3,
						_btnTeam4,
						_btnTeam5,
						_btnTeam6
					};
					_btnTeam1.SetData<bool>("active", data: true);
					_btnTeam1._lockedVersion.gotoAndStop(1);
					_btnTeam2._lockedVersion.gotoAndStop(2);
					_btnTeam3._lockedVersion.gotoAndStop(1);
					_btnTeam4._lockedVersion.gotoAndStop(3);
				}
				else if (_btnBack.GetClubId() == Club.ID.DREAM_TEAM_2)
				{
					buttonList = new List<TeamButtonTab>
					{
						_btnTeam1,
						_btnTeam2,
						_btnTeam3,
						_btnTeam4,
						_btnTeam5,
						_btnTeam6
					};
					_btnTeam2.SetData<bool>("active", data: true);
					_btnTeam2._lockedVersion.gotoAndStop(2);
					_btnTeam1._lockedVersion.gotoAndStop(1);
					_btnTeam3._lockedVersion.gotoAndStop(1);
					_btnTeam4._lockedVersion.gotoAndStop(3);
				}
				else if (_btnBack.GetClubId() == Club.ID.DREAM_TEAM_3)
				{
					buttonList = new List<TeamButtonTab>
					{
						_btnTeam1,
						_btnTeam2,
						_btnTeam3,
						_btnTeam4,
						_btnTeam5,
						_btnTeam6
					};
					_btnTeam3.SetData<bool>("active", data: true);
					_btnTeam3._lockedVersion.gotoAndStop(1);
					_btnTeam2._lockedVersion.gotoAndStop(2);
					_btnTeam1._lockedVersion.gotoAndStop(1);
					_btnTeam4._lockedVersion.gotoAndStop(3);
				}
				else if (_btnBack.GetClubId() == Club.ID.DREAM_TEAM_4)
				{
					buttonList = new List<TeamButtonTab>
					{
						_btnTeam1,
						_btnTeam2,
						_btnTeam3,
						_btnTeam4,
						_btnTeam5,
						_btnTeam6
					};
					_btnTeam4.SetData<bool>("active", data: true);
					_btnTeam4._lockedVersion.gotoAndStop(4);
					_btnTeam2._lockedVersion.gotoAndStop(2);
					_btnTeam3._lockedVersion.gotoAndStop(3);
					_btnTeam1._lockedVersion.gotoAndStop(3);
					_btnTeam5._lockedVersion.gotoAndStop(3);
				}
				else
				{
					buttonList = new List<TeamButtonTab> { _btnTeam1 };
					_btnTeam1.SetData<bool>("active", data: true);
					_btnTeam1._lockedVersion.gotoAndStop(1);
					HideElement(_btnTeam2);
					HideElement(_btnTeam3);
					HideElement(_btnTeam4);
					HideElement(_btnTeam5);
					HideElement(_btnTeam6);
					_slantsLeftBackground.gotoAndStop(4);
					_buttonsBackground.gotoAndStop(4);
				}
			}
			else if (Configuration.IsChapterEnabled("Arcade"))
			{
				buttonList = new List<TeamButtonTab>
				{
					_btnTeam1,
					_btnTeam2,
					_btnTeam3,
					_btnTeam4,
					_btnTeam5,
					_btnTeam6
				};
				_btnTeam1.SetData<bool>("active", data: false);
				_btnTeam1._lockedVersion.gotoAndStop(1);
				_btnTeam2._lockedVersion.gotoAndStop(2);
				_btnTeam3._lockedVersion.gotoAndStop(1);
				_btnTeam4._lockedVersion.gotoAndStop(3);
			}
			else
			{
				buttonList = new List<TeamButtonTab> { _btnTeam1 };
				_btnTeam1.SetData<bool>("active", data: true);
				_btnTeam1._lockedVersion.gotoAndStop(1);
				HideElement(_btnTeam2);
				HideElement(_btnTeam3);
				HideElement(_btnTeam4);
				HideElement(_btnTeam5);
				HideElement(_btnTeam6);
				_slantsLeftBackground.gotoAndStop(4);
				_buttonsBackground.gotoAndStop(4);
			}
			// A club id on the back button drives the texts, with no description, and the
			// progress, which uses the other player's cached profile. Otherwise selectionOnEntry
			// drives them, with the player's own profile.
			if (_btnBack.HasParameters)
			{
				_careerInfoText.NextInvoke("SetText", _btnBack.GetClubId().getLocId(), LocId.NONE);
				_menuTitle.NextInvoke("SetText", _btnBack.GetClubId().getLocId());
				_teamSelectProgress.NextInvoke("SetData", Database.Instance, GPMain.Instance.OtherPlayerProfileDataCached, GPMain.Instance.Career.CurrentProgress, _btnBack.GetClubId());
			}
			else
			{
				_careerInfoText.NextInvoke("SetText", selectionOnEntry.GetFlagLocText(), selectionOnEntry.GetFlagLocDescription());
				_menuTitle.NextInvoke("SetText", selectionOnEntry.GetFlagLocText());
				_teamSelectProgress.NextInvoke("SetData", Database.Instance, GPMain.Instance.PlayerProfileData, GPMain.Instance.Career.CurrentProgress, selectionOnEntry.GetClubId());
			}
			SetUserProfileData(_activeUserProfileData);
		}

		/// <summary>
		/// The central button picks the team for the 3D model: the player's career club if that
		/// button is marked active, otherwise the button's own club. The model type is that club's
		/// id when it matches lastSelection, otherwise the generic career model.
		/// </summary>
		private void Update3dModel()
		{
			TeamButtonTab centralButton = GetCentralButton();
			if (centralButton == null)
			{
				return;
			}
			var dreamTeam = ((!centralButton.GetData<bool>("active")) ? GetDreamTeam(centralButton.GetClubId()) : GetDreamTeam(GPMain.Instance.PlayerTeamData.GetCareerClubId()));
			if (dreamTeam != null)
			{
				bool isLastSelection = dreamTeam.GetClubId() == lastSelection.GetClubId();
				int teamType = isLastSelection ? (int)dreamTeam.GetClubId() : (int)UIManager.UITeamModel.Career;
				UIManager.current.TeamModel.SetupTeam(dreamTeam, emptyModel: false, forceRedraw: false, null, teamType);
			}
		}

		private void SetUserProfileData(UserProfileCardData data)
		{
			if (userProfileCard != null)
			{
				userProfileCard.SetAvatarData(data);
			}
		}

		private void SetAvatar(object obj)
		{
			if (obj != null && userProfileCard != null)
			{
				userProfileCard.SetAvatarData(((AvatarProvider)obj).GetMyCustomizedAvatarSlim());
			}
		}

		/// <summary>
		/// Confirm handler. It plays the sound and deselects the active control. Confirming the
		/// button already in lastSelection flips its active flag. Confirming another button clears
		/// the old one's flag, makes the active control the new lastSelection and flips that
		/// button's flag. Both paths play the to-active transition.
		/// </summary>
		private void ChangeSpecificButton(object obj)
		{
			CustomStage.CustomStageMain.Stage.GetSound().PlaySoundEvent(SoundEvent.UI_BUTTON_MANAGEMENT, "SE");
			if (base.HasActiveControl())
			{
				base._activeControl.SetSelected(state: false);
			}
			if (_activeControl is TeamButtonTab && (TeamButtonTab)_activeControl == lastSelection)
			{
				lastSelection.SetData<bool>("active", !lastSelection.GetData<bool>("active"));
				lastSelection.TransitionToActive();
			}
			else
			{
				if (lastSelection != null)
				{
					lastSelection.SetData<bool>("active", data: false);
					lastSelection.TransitionToInactive();
				}
				// A null active control casts to null and the method stops here.
				lastSelection = (TeamButtonTab)_activeControl;
				if (lastSelection == null)
				{
					return;
				}
				lastSelection.SetData<bool>("active", !lastSelection.GetData<bool>("active"));
				lastSelection.TransitionToActive();
			}
		}

		/// <summary>
		/// With a club id on the back button, a ButtonAction runs SelectElement with the button
		/// stored under the "lastSelection" data key. Otherwise the challenge team is first set
		/// from the back button's club id. Both paths then leave for the league menu.
		/// </summary>
		private void GoBack(object obj)
		{
			if (_btnBack.HasParameters)
			{
				ButtonAction buttonAction = new ButtonAction(SelectElement, GetData<TeamButtonTab>("lastSelection"));
				buttonAction.Invoke();
				LeaveMenu(null);
			}
			else
			{
				ButtonAction buttonAction = new ButtonAction(SelectElement);
				GPMain.Instance.Career.SetChallengeTeam(_btnBack.GetClubId());
				buttonAction.Invoke();
				LeaveMenu(null);
			}
		}

		/// <summary>
		/// For a dream team club, six SetTeamRole calls with indexes 0 to 5 apply the button's
		/// members, and the team is selected with model and main button updates. Coming from the
		/// match mode selection menu with one of the seven listed clubs, that club is also set as
		/// the selected team without a model update.
		/// </summary>
		private void SelectElement(TeamButtonTab btn)
		{
			var dreamTeam = GetDreamTeam(btn.GetClubId());
			if (dreamTeam != null)
			{
				for (int i = 0; i < 6; i++)
				{
					dreamTeam.SetTeamRole(btn.GetTeamMembers(), i);
				}
				GPMain.Instance.SetDreamTeamSelected(btn.GetClubId(), update3DModel: true, updateMainCTAButton: true);
			}
			if (UIManager.current.PreviousMenu is MatchModeSelectionMenu && (btn.GetClubId() == Constants.CLUB_BERLIN_FC || btn.GetClubId() == Constants.CLUB_STRASBOURG_FC || btn.GetClubId() == Constants.CLUB_TULSA_GENERALS || btn.GetClubId() == Constants.CLUB_OKLAHOMA_CITY_SURGE || btn.GetClubId() == Constants.CLUB_CHICAGO_STRIKERS || btn.GetClubId() == Constants.CLUB_BOSTON_WOLVES || btn.GetClubId() == Constants.CLUB_DALLAS_DINOSAURS))
			{
				GPMain.Instance.SetTeamSelected(btn.GetClubId(), update3DModel: false);
			}
		}

		/// <summary>
		/// Ignores its argument and acts on lastSelection. Dream team clubs go through
		/// SetDreamTeamSelected and any other club through SetTeamSelected, both updating the 3D
		/// model and the main button.
		/// </summary>
		private void SelectElement(object obj)
		{
			var dreamTeam = GetDreamTeam(lastSelection.GetClubId());
			if (dreamTeam != null)
			{
				GPMain.Instance.SetDreamTeamSelected(lastSelection.GetClubId(), update3DModel: true, updateMainCTAButton: true);
			}
			else
			{
				GPMain.Instance.SetTeamSelected(lastSelection.GetClubId(), update3DModel: true, updateMainCTAButton: true);
			}
		}

		/// <summary>
		/// Rewards are claimed and map info refreshed before CareerLeagueMenu opens. That menu's
		/// SetData then reads the updated career.
		/// </summary>
		private void LeaveMenu(object obj)
		{
			GPMain.Instance.Career.ClaimRewards();
			GPMain.Instance.RefreshMapInfo();
			UIManager.current.ShowMenu("CareerLeagueMenu");
		}

		/// <summary>
		/// While this menu is active and interactive, back, cancel or pause goes forward to the
		/// league menu through LeaveMenu, not to the previous menu.
		/// </summary>
		private void TrainingMenu_TouchTap(object sender, TouchEventArgs touchEvent)
		{
			if (IsActiveMenu)
			{
				GPMain.Instance.RestartSessionTimer();
				if (IsMenuInteractive && GPMain.Instance.InputMgr.WaitForAction(InputAction.BUTTON_MENU_BACK, InputAction.BUTTON_MENU_CANCEL, InputAction.BUTTON_MENU_PAUSE))
				{
					_preNavigationAction = ButtonActions.GoBack;
					LeaveMenu(null);
				}
			}
		}
	}
}
