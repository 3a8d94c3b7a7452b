/*
 * Panel of team tabs matched by position to Club.DefaultIDs, where the n-th default club drives
 * the tab found through token n. SetLabels names the tabs from the database and selects the first
 * club found when nothing is selected yet. Selecting a tab writes its key into the session's
 * active configuration and moves the blur highlight and tap handler onto that tab's parent
 * TabButton. Tapping that button starts loading the customize menu, whose completion refreshes the
 * flags and raises CustomizeMenuLoaded. UpdateTeam, SetEnabled and SetCareerMarker refresh flags,
 * licensing and career markers, and BackPressed is raised on back.
 */
using DB;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Platform;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Filters;
using JeevesClient;
using System.Collections.Generic;
using System.Linq;
using SharedComponents.UserInterface;
using UserInterface.Menus.Customization;
using UserInterface.Menus.Shared.Interactive;
using Ixtarex.OnlinePlatform;
using static Ixtarex.Aspects.GetTokensAspect;
using Database = DB.Database;

namespace UserInterface.Menus.Main
{
	public partial class TeamButtons : MovieClip, IFastAccess
	{
		[FastToken("btnTeam1", typeof(TeamButtonTab))]
		public TeamButtonTab btnTeam1;

		[FastToken("btnTeam2", typeof(TeamButtonTab))]
		public TeamButtonTab btnTeam2;

		[FastToken("btnTeam3", typeof(TeamButtonTab))]
		public TeamButtonTab btnTeam3;

		[FastToken("btnTeam4", typeof(TeamButtonTab))]
		public TeamButtonTab btnTeam4;

		[FastToken("btnTeam5", typeof(TeamButtonTab))]
		public TeamButtonTab btnTeam5;

		[FastToken("btnTeam6", typeof(TeamButtonTab))]
		public TeamButtonTab btnTeam6;

		[FastToken("selectTeam", typeof(TabButton))]
		public TabButton selectTeam;

		/// <summary>
		/// Currently selected tab, null until the first selection; SetLabels checks it to decide
		/// whether to pick a default.
		/// </summary>
		private TeamButtonTab lastSelection;

		private List<TeamButtonTab> buttonList;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		public event TeamButtons.CustomizeMenuLoadedDelegate CustomizeMenuLoaded;

		[CaresAbout(typeof(ClubDatabase.Custom_Changed))]
		public void LoadCustomizeMenu(Club.ID id)
		{
			// Indexes DefaultIDs 0 to 5 directly, so at least six default ids must exist or the
			// lookup throws.
			this.btnTeam1.SetFlag(Club.DefaultIDs[0]);
			this.btnTeam2.SetFlag(Club.DefaultIDs[1]);
			this.btnTeam3.SetFlag(Club.DefaultIDs[2]);
			this.btnTeam4.SetFlag(Club.DefaultIDs[3]);
			this.btnTeam5.SetFlag(Club.DefaultIDs[4]);
			this.btnTeam6.SetFlag(Club.DefaultIDs[5]);
			// Copying the event to a local before the null check stops a handler removed between
			// the check and the call from causing a null invocation.
			TeamButtons.CustomizeMenuLoadedDelegate customizeMenuLoaded = this.CustomizeMenuLoaded;
			if (customizeMenuLoaded != null)
			{
				customizeMenuLoaded();
			}
		}

		public event TeamButtons.TeamUpdatedDelegate TeamUpdated;

		[CaresAbout(typeof(ActiveConfiguration.Key_Changed))]
		[CaresAbout(typeof(ActiveConfiguration.TeamKit_Changed))]
		[CaresAbout(typeof(ActiveConfiguration.Crest_Changed))]
		[CaresAbout(typeof(ClubDatabase.Changed))]
		public void UpdateTeam(Club.ID club, bool update3dModel = false)
		{
			int index = 0;

			foreach (Club.ID defaultId in Club.DefaultIDs)
			{
				object fieldValue;
				// Looks the tab up by its 1-based position as a string, so the third default id
				// uses "3". The exact type test also skips subclasses of TeamButtonTab.
				GetTokenValue(this, (index + 1).basic_ToString(), out fieldValue);
				if (fieldValue != null && fieldValue.GetType() == typeof(TeamButtonTab))
				{
					((TeamButtonTab)fieldValue).SetFlag(defaultId, update3dModel);
				}
				index++;
			}

			TeamButtons.TeamUpdatedDelegate teamUpdated = this.TeamUpdated;
			if (teamUpdated != null)
			{
				teamUpdated();
			}
		}

		public event TeamButtons.BackPressedDelegate BackPressed;

		public void PressBack()
		{
			TeamButtons.BackPressedDelegate backPressed = this.BackPressed;
			if (backPressed != null)
			{
				backPressed();
			}
	    }

		public TeamButtons()
		{
			this.buttonList = new List<TeamButtonTab>(6);
			this.ExtractFields();
			this.SetupFastReferences();
		}

		public void SetLabels(Database database, BBRPlayerProfileData playerProfile)
		{
			int index = 1;

			foreach (Club.ID id in Club.DefaultIDs)
			{
				// A missing club leaves its tab untouched, but index still advances so later clubs
				// stay on their own tabs.
				Club club = database.Clubs.SafeLookupLive(id, false);
				if (club != null)
				{
					object fieldValue;
					GetTokenValue(this, index.basic_ToString(), out fieldValue);
					if (fieldValue != null && fieldValue.GetType() == typeof(TeamButtonTab))
					{
						((TeamButtonTab)fieldValue).SetText(LocId.FromString(club.Name));
					}

					// SelectElement sets lastSelection, so only the first club found is
					// auto-selected and later iterations skip this.
					if (this.lastSelection == null)
					{
						this.SelectElement(id);
					}
				}
				index++;
			}
		}

		public void SetCareerMarker()
		{
			// Marks every tab held in buttonList.
			for (int i = 0; i < this.buttonList.Count; i++)
			{
				this.buttonList[i].SetHasCareer();
			}
		}

		public void SetEnabled()
		{
			int num = 0;

			foreach (Club.ID id in Club.DefaultIDs)
			{
				object fieldValue;
				GetTokenValue(this, (num + 1).basic_ToString(), out fieldValue);
				if (fieldValue != null && fieldValue.GetType() == typeof(TeamButtonTab))
				{
					// Each tab's enabled state follows the licensed-rights check on the club
					// looked up in the session database.
					Club club = Session.Instance.Database.Clubs.SafeLookupLive(id, false);
					((TeamButtonTab)fieldValue).SetEnabled(ClubHelpers.HasLicensedRights(club));
				}
				num++;
			}
		}

		private void PressBack(object obj)
		{
			this.PressBack();
		}

		private void GoToCustomise(object obj)
		{
			// Does nothing until a tab is selected. LoadCustomizeMenu is attached to the loader's
			// event before loading starts, so completion cannot be missed.
			if (this.lastSelection != null)
			{
				LoadingInterface loadingInterface = MainController.Instance.LoadingInterface;
				loadingInterface.CustomizeMenuLoaded += this.LoadCustomizeMenu;
				loadingInterface.StartLoadingInterface("CustomizeMenu");
			}
		}

		private void SelectElement(object obj)
		{
			Club.ID id = (Club.ID)obj;
			int position = 0;

			foreach (Club.ID defaultId in Club.DefaultIDs)
			{
				// Every position whose default id matches gets selected in turn, so with duplicate
				// ids the last match ends up selected.
				if (defaultId == id)
				{
					object fieldValue;
					GetTokenValue(this, (position + 1).basic_ToString(), out fieldValue);
					if (fieldValue != null && fieldValue.GetType() == typeof(TeamButtonTab))
					{
						this.SelectElement((TeamButtonTab)fieldValue);
					}
				}
				position++;
			}
		}

		private void SelectElement(TeamButtonTab btn)
		{
			// Select runs even when btn is already selected; the rest only runs on a change of
			// tab.
			btn.Select();
			if (btn != this.lastSelection)
			{
				if (this.lastSelection != null)
				{
					this.lastSelection.Select(false);
				}
				Session.Instance.ActiveConfiguration.Key = btn.GetKey();
				this.lastSelection = btn;
				if (this.selectTeam != null)
				{
					this.selectTeam.BlurX = 0f;
					this.selectTeam.BlurY = 0f;
					// The tap handler is removed from the old button before selectTeam is
					// replaced, so only the selected tab's parent opens the customize menu.
					this.selectTeam.TouchTap -= this.GoToCustomise;
				}
				// The parent must be a TabButton or the cast throws; it gets a blur of 10 while
				// the previous button is reset to 0.
				this.selectTeam = (TabButton)btn.Parent;
				this.selectTeam.BlurX = 10f;
				this.selectTeam.BlurY = 10f;
				this.selectTeam.TouchTap += this.GoToCustomise;
			}
		}

		private void MainSubMenu_TouchTap(object sender, TouchEventArgs touchEvent)
		{
			TeamButtons.BackPressedDelegate backPressed = this.BackPressed;
			if (backPressed != null)
			{
				backPressed();
			}
		}

		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			// Only existing keys are overwritten, and value must be a boxed int.
			if (TeamButtons.__FastAccessMap.ContainsKey(new FastTokenKey(token, level)))
			{
				TeamButtons.__FastAccessMap[new FastTokenKey(token, level)] = (int)value;
			}
		}

		public delegate void BackPressedDelegate();
	}
}
