/*
 * Drives a career screen that shows the current league, the unlocked items and star progress. Show
 * plays the start animation, and Init builds the unlocked-items panel once and fills the profile
 * card. ShowComplete then enables input, starts music and calls SetData, which reads
 * GPMain.Instance.Career, fills the texts through SetFinalData, totals stars won against stars
 * required for the active rule, and updates the star display. The checkForCompletion flag carries
 * over between SetData calls, so a newly reached target can lead to the final stats popup later.
 * Leaving goes through LeaveMenu, from the continue button or from back, cancel or pause input.
 * LeaveMenu picks the next popup from the career's unlock flags and active rule.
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
using UserInterface.Menus.Shared.Rooms;
using UserInterface.Menus.Shared.Tutorial;
using UserInterface.Menus.Shared.UserProfile;
using UserInterface.Menus.TeamStats;

namespace UserInterface.Menus.Career
{
	public partial class CareerLeagueMenu : MenuPlus, IFastAccess
	{
		public MovieClip leftCenterHolder;
		public MovieClip leftBackgroundHolder;
		public MovieClip bottomRightHolder;
		public UserProfileCardSmall userProfileCard;
		public CareerBackground background;
		public MovieClip effectsLayer;
		private readonly NavButton _btnContinue;
		private readonly CareerStarLevel _careerStarLevel;
		private readonly LeagueTitle _leagueTitle;
		private readonly WelcomeTitle _welcomeTitle;
		private readonly LeagueDescription _leagueDescription;
		private readonly AccessPointButton _btnAccessPoint;
		public UnlockedItems unlockedItems;
		private Type previousMenu;
		/// <summary>
		/// SetData sets this once it records a newly reached star target. After that, a SetData
		/// call that finds at least one completed stat group opens the final stats popup instead of
		/// refreshing the screen.
		/// </summary>
		private bool checkForCompletion;
		public CareerLeagueMenu()
			: base("CareerLeagueMenu", 10, preCacheByDefault: true, (string[])null, 0)
		{
		}

		/// <summary>
		/// Base disposal runs first, then the sibling and preload references are dropped.
		/// </summary>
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
		/// Recentres the background and places the access point button half its width left of the
		/// holder origin. A button 120 wide goes to (-60, 0).
		/// </summary>
		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
			Utils.SetPos(background, base.vars.BackgroundCenter);
			Point topLeftRelativePos = base.vars.TopLeftRelativePos;
			Point bottomLeftRelativePos = base.vars.BottomLeftRelativePos;
			Point topRightRelativePos = base.vars.TopRightRelativePos;
			Point bottomRightRelativePos = base.vars.BottomRightRelativePos;
			Point accessPointPos = base.vars.LeftCenterRelativePos;
			accessPointPos = new Point((0f - _btnAccessPoint.button.width) / 2f, 0f);
			Utils.SetPos(_btnAccessPoint, accessPointPos.x, accessPointPos.y);
			// The tooltip is positioned only once Init has created unlockedItems. It sits 200
			// units below the top-right anchor, so an anchor at (800, 40) puts the tooltip at
			// (800, 240).
			if (unlockedItems != null)
			{
				Point tooltipPos = topRightRelativePos;
				tooltipPos = new Point(topRightRelativePos.x, topRightRelativePos.y + 200f);
				unlockedItems.SetTooltipPosition(tooltipPos);
			}
		}

		/// <summary>
		/// Init runs here, before ShowComplete calls SetData. SetData uses unlockedItems without a
		/// null check, so the panel must already exist by then.
		/// </summary>
		protected internal override void Show(Type previousMenu = null)
		{
			base.Show(previousMenu);
			base.SetState("startLoop");
			Init(null);
			this.previousMenu = previousMenu;
		}

		/// <summary>
		/// Input is enabled and music started before SetData. SetData may at once leave the menu or
		/// open a popup, depending on the career state.
		/// </summary>
		protected override void ShowComplete(Type previousMenu)
		{
			_setInteractive(state: true);
			_preNavigationAction = ButtonActions.GoBack;
			CustomStage.CustomStageMain.Stage.GetSound().PlayMusicAsync(VO_AssetList.GetIDForID("Menu_Career_Finalstard"), 0, loop: true);
			SetData();
		}

		/// <summary>
		/// Only starts the end animation. HideComplete resets the pre-navigation action to GoBack.
		/// </summary>
		protected internal override void Hide(Type nextMenu = null)
		{
			base.SetState("endLoop");
		}

		protected override void HideComplete(Type nextMenu)
		{
			_preNavigationAction = ButtonActions.GoBack;
		}

		/// <summary>
		/// The controller handler added here is removed in RemoveListeners. An event += without the
		/// matching -= would add one more handler on each showing.
		/// </summary>
		protected override void AddListeners()
		{
			base.AddListeners();
			DespatchDataEvents();
			GPMain.Instance.ControllerPressed += TrainingMenu_TouchTap;
		}

		/// <summary>
		/// Also stops the music on channel 0, the channel that ShowComplete, SetData and
		/// SetFinalData play on.
		/// </summary>
		protected override void RemoveListeners()
		{
			UnsubscribeDataEventsListeners();
			GPMain.Instance.ControllerPressed -= TrainingMenu_TouchTap;
			CustomStage.CustomStageMain.Stage.GetMusic().StopMusicOnChannel(0);
		}

		/// <summary>
		/// The access point button is raised above the other display objects so it is not covered.
		/// </summary>
		protected override void SetUpButtonsActions()
		{
			_btnContinue.SetAction(LeaveMenu);
			_btnAccessPoint.SetAction(ToggleAccessPoint);
			_btnAccessPoint.ShowOnTop();
		}

		/// <summary>
		/// When the button is not selected, opens the access point popup. Otherwise, if the UI
		/// manager reports the same previous and current menu, it steps back with ShowPreviousMenu;
		/// in any other case it hides the current menu directly.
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
		/// The continue label is set on every Show. The unlocked-items panel is built only the
		/// first time.
		/// </summary>
		private void Init(object param)
		{
			_btnContinue.SetElementtId("IDS_CAREER_CONTINUE");
			if (unlockedItems == null)
			{
				// A pooled MovieClip serves as a data carrier: it is loaded with the menu id, game
				// mode and library clip, and the UnlockedItems built from them is read back under
				// the key "dummy". The panel is then registered as a tooltip with the UI manager
				// and the carrier goes back to the pool.
				MovieClip instance = Pool<MovieClip>.GetInstance();
				instance.SetData<UnlockedItems>("dummy").SetData<Constants.MenuID>("menuID", Constants.MenuID.CAREER_RULES).SetData<Constants.GameMode>("gameMode", Constants.GameMode.CAREER)
					.SetData<GameObject>("mc", LoadObjects.CreateMovieClipFromLibrary("UnlockedItems", "UnlockedItems"));
				unlockedItems = instance.GetData<UnlockedItems>("dummy");
				UIManager.current.SetTooltip(unlockedItems, Instance_TooltipPosition);
				Pool<MovieClip>.DestroyInstance(instance);
			}
			SetUserProfileData(_activeUserProfileData);
		}

		/// <summary>
		/// Fills the screen from the active career. It chooses the unlocked-items mode, computes
		/// stars for the active rule's tiers and decides whether a new completion is recorded.
		/// </summary>
		private void SetData()
		{
			var career = GPMain.Instance.Career;
			// With no career, LeaveMenu(null) plays no click sound, finds no career and returns to
			// the previous menu.
			if (career == null)
			{
				LeaveMenu(null);
				return;
			}
			// Checked before anything is refreshed, so once a completion has been recorded the
			// popup replaces this screen's update.
			if (career.NumStatGroupsCompleted > 0 && checkForCompletion)
			{
				UIManager.current.ShowMenu("CareerFinalStatsPopup");
				return;
			}
			Club.ID clubId = career.CurrentClubId;
			GPMain.Instance.Gameplay.SelectPlayerTeamClub(clubId);
			unlockedItems.SetData<int>("statsGroupCompleted", career.NumStatGroupsCompleted);
			// Any non-final rule passes (CAREER, NONE); the final rule passes (NONE, CAREER_MAP).
			unlockedItems.SetData<Constants.GameMode, Constants.MenuID>(career.ActiveRulesID != Constants.CareerRuleID.RULES_FINAL ? Constants.GameMode.CAREER : Constants.GameMode.NONE, career.ActiveRulesID != Constants.CareerRuleID.RULES_FINAL ? Constants.MenuID.NONE : Constants.MenuID.CAREER_MAP);
			unlockedItems.SetData<int>("stat1", career.NumStatGroupsCompleted);
			unlockedItems.SetData<int>("stat2", career.NumStatGroupsCompleted);
			unlockedItems.SetData<int>("stat3", career.NumStatGroupsCompleted);
			unlockedItems.SetData<int>("stat4", career.NumStatGroupsCompleted);
			unlockedItems._teamAwards.SetData<TeamStatInfo>("emptyInfo").SetData<List<string>>("unlocks", career.UnlocksSpecialConditions);
			CustomStage.CustomStageMain.Stage.GetSound().PlayMusicAsync(VO_AssetList.GetIDForID("Menu_Career_Finalstard"), 0, loop: true);
			Database database = GPMain.Instance.GetDatabase();
			CareerRule rule = database.GetCareerRule(career.ActiveRulesID, out var _tableIndex);
			TierCompletionRequirementConditionData tierCompletionRequirementConditionData = null;
			int starsWon = 0;
			int starsRequired = 0;
			// Only tier-completion-requirement conditions count. Each adds its starsRequired to
			// the target and the stars won in its tier's club slots 1 to 3 to the total; missing
			// slots are skipped. For example, conditions needing 5 and 4, with slots won 2, 3, 0
			// and 1, 1, 1, give 9 required and 8 won.
			foreach (Condition completionCondition in rule.getCompletionConditions())
			{
				if (completionCondition.type == Constants.ConditionType.TIER_COMPLETION_REQUIREMENT)
				{
					tierCompletionRequirementConditionData = TierCompletionRequirementConditionData.Cast(completionCondition.data);
					starsRequired += tierCompletionRequirementConditionData.starsRequired;
					Tier tier = database.getTierFromAll(tierCompletionRequirementConditionData.tierId).tier;
					for (int i = 1; i <= 3; i++)
					{
						Star tierClubsStarsInfo = tier.getTierClubsStarsInfo(i);
						if (tierClubsStarsInfo != null)
						{
							starsWon += tierClubsStarsInfo.starsWon;
						}
					}
				}
			}
			// Advances the career's tier and sets the titles, tips and music before the star
			// display is updated.
			SetFinalData();
			// A target counts as newly met only when the OverallCompletionities entry at the
			// current completed-group count is still false. That entry is then set, so the same
			// index is not recorded twice. A rule with no tier conditions sums to 0 of 0, which
			// counts as met.
			if (starsWon >= starsRequired && !career.OverallCompletionities[career.NumStatGroupsCompleted])
			{
				career.OverallCompletionities[career.NumStatGroupsCompleted] = true;
				// A newly met target also arms checkForCompletion. Every other case sets the stars
				// directly.
				_careerStarLevel.NextInvoke("SetStars", starsWon, starsRequired);
				checkForCompletion = true;
			}
			else
			{
				_careerStarLevel.SetStars(starsWon, starsRequired);
			}
		}

		/// <summary>
		/// SetNextTier runs first. The texts then depend on whether any stat group is completed.
		/// Returning careers get the league-unlocked welcome, subtitle, two info tips and the
		/// completion music. A new career gets the new-career welcome and info, an empty second tip
		/// and the other track. The league title is the current club's name in both cases.
		/// </summary>
		private void SetFinalData()
		{
			var career = GPMain.Instance.Career;
			if (career == null)
			{
				LeaveMenu(null);
				return;
			}
			career.SetNextTier();
			if (career.NumStatGroupsCompleted > 0)
			{
				_welcomeTitle.SetTitle(LocId.IDS_CAREER_LEAGUEUNLOCKED_WELCOME);
				_leagueTitle.SetTitle(career.getClubNameFromId(career.CurrentClubId));
				_leagueTitle.SetSubTitle(LocId.IDS_CAREER_LEAGUEUNLOCKED_AVAILABLETITLE);
				_leagueDescription.SetTip1(LocId.IDS_CAREER_LEAGUEUNLOCKED_INFO);
				_leagueDescription.SetTip2(LocId.IDS_CAREER_LEAGUEUNLOCKED_INFO_CONTD);
				CustomStage.CustomStageMain.Stage.GetSound().PlayMusicAsync(VO_AssetList.GetIDForID("Menu_Career_Completestard"), 0, loop: true);
			}
			else
			{
				_welcomeTitle.SetTitle(LocId.IDS_CAREER_LEAGUEUNLOCKED_NEWCAREER_WELCOME);
				_leagueTitle.SetTitle(career.getClubNameFromId(career.CurrentClubId));
				_leagueTitle.SetSubTitle(LocId.IDS_CAREER_LEAGUEUNLOCKED_FIRST_AVAILABLETITLE);
				_leagueDescription.SetTip1(LocId.IDS_CAREER_LEAGUEUNLOCKED_NEWCAREER_INFO);
				_leagueDescription.SetTip2(LocId.IDS_EMPTY);
				CustomStage.CustomStageMain.Stage.GetSound().PlayMusicAsync(VO_AssetList.GetIDForID("Menu_Career_Finalstard"), 0, loop: true);
			}
		}

		/// <summary>
		/// Callers that pass null, such as SetData and the back input, get no click sound.
		/// </summary>
		private void LeaveMenu(object obj)
		{
			if (obj != null)
			{
				CustomStage.CustomStageMain.Stage.GetSound().PlaySoundEvent(SoundEvent.SOUND_UI_BUTTON_GENERAL, "SE");
			}
			if (GPMain.Instance.Career == null)
			{
				UIManager.current.ShowPreviousMenu();
				return;
			}
			// With neither a team nor items unlocked, the final rule finishes its challenge and
			// the no-team-unlocked popup opens. Otherwise the league select popup opens; under the
			// final rule the game flow first shows menus with MenuID.NONE.
			if (!GPMain.Instance.Career.teamUnlocked && !GPMain.Instance.Career.itemsUnlocked)
			{
				if (GPMain.Instance.Career.ActiveRulesID == Constants.CareerRuleID.RULES_FINAL)
				{
					GPMain.Instance.Career.FinishChallenge();
				}
				UIManager.current.ShowMenu("CareerNoTeamUnlockedPopup");
			}
			else if (GPMain.Instance.Career.ActiveRulesID == Constants.CareerRuleID.RULES_FINAL)
			{
				GPMain.Instance.Flow.ShowMenus(GPMain.Instance.CurrentData, Constants.MenuID.NONE);
				UIManager.current.ShowMenu("CareerLeagueSelectPopup");
			}
			else
			{
				UIManager.current.ShowMenu("CareerLeagueSelectPopup");
			}
		}

		private void SetUserProfileData(UserProfileCardData data)
		{
			if (userProfileCard != null)
			{
				userProfileCard.SetAvatarData(data);
			}
		}

		/// <summary>
		/// obj must be an AvatarProvider; any other type makes the cast throw InvalidCastException.
		/// </summary>
		private void SetAvatar(object obj)
		{
			if (obj != null && userProfileCard != null)
			{
				userProfileCard.SetAvatarData(((AvatarProvider)obj).GetMyCustomizedAvatarSlim());
			}
		}

		/// <summary>
		/// Handles controller presses only while this menu is active, and any press restarts the
		/// session timer.
		/// </summary>
		private void TrainingMenu_TouchTap(object sender, TouchEventArgs touchEvent)
		{
			if (IsActiveMenu)
			{
				GPMain.Instance.RestartSessionTimer();
				if (IsMenuInteractive && GPMain.Instance.InputMgr.WaitForAction(InputAction.BUTTON_MENU_BACK, InputAction.BUTTON_MENU_CANCEL, InputAction.BUTTON_MENU_PAUSE))
				{
					_preNavigationAction = ButtonActions.GoBack;
					// Back, cancel or pause first closes an open unlocked-items tooltip. The menu
					// is left only when no tooltip is open.
					if (unlockedItems.IsTooltipOpen)
					{
						unlockedItems.HideTooltipInstant();
					}
					else
					{
						LeaveMenu(null);
					}
				}
			}
		}
	}
}
namespace UserInterface.Menus.Career
{
	/// <summary>
	/// Localized heading clip; LocId.NONE clears the text.
	/// </summary>
	public class WelcomeTitle : MovieClip, IFastAccess
	{
		public Textfield title;
		public void SetTitle(LocId value)
		{
			if (value != LocId.NONE)
			{
				title.htmlText = LocManager.GetText(value);
			}
			else
			{
				title.htmlText = null;
			}
		}
	}
}
namespace UserInterface.Menus.Career
{
	public partial class CareerStarLevel : MovieClip, IFastAccess
	{
		public StatsStarsBase stars;
		/// <summary>
		/// Shows amount out of max, with 0 as the lower bound. When amount reaches or passes max,
		/// as in 9 of 9 or 10 of 9, the stars switch to the overstar loop before their data is set.
		/// </summary>
		public void SetStars(int amount, int max)
		{
			SetProgress(amount, 0, max);
		}

		public void SetProgress(int progress, int min, int max)
		{
			if (progress >= max)
			{
				stars.SetState("overstarLoop");
			}
			stars.SetData(max, progress);
		}
	}
}
namespace UserInterface.Menus.Career
{
	/// <summary>
	/// Holds a localized title and subtitle, each set separately; LocId.NONE clears that field
	/// only.
	/// </summary>
	public class LeagueTitle : MovieClip, IFastAccess
	{
		public Textfield subTitle;
		public Textfield title;
		public void SetTitle(LocId value)
		{
			if (value != LocId.NONE)
			{
				title.htmlText = LocManager.GetText(value);
			}
			else
			{
				title.htmlText = null;
			}
		}

		public void SetSubTitle(LocId value)
		{
			if (value != LocId.NONE)
			{
				subTitle.htmlText = LocManager.GetText(value);
			}
			else
			{
				subTitle.htmlText = null;
			}
		}
	}
}
namespace UserInterface.Menus.Career
{
	/// <summary>
	/// Holds two localized tip lines, each set separately; LocId.NONE clears that line only.
	/// </summary>
	public class LeagueDescription : MovieClip, IFastAccess
	{
		public Textfield tip1;
		public Textfield tip2;
		public void SetTip1(LocId value)
		{
			if (value != LocId.NONE)
			{
				tip1.htmlText = LocManager.GetText(value);
			}
			else
			{
				tip1.htmlText = null;
			}
		}

		public void SetTip2(LocId value)
		{
			if (value != LocId.NONE)
			{
				tip2.htmlText = LocManager.GetText(value);
			}
			else
			{
				tip2.htmlText = null;
			}
		}
	}
}
