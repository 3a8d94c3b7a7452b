/*
 * Drives a paged career tutorial in which five layout pages and a background are children assigned
 * through SetFastValue. ShowPage hides every layout, shows the chosen one, records its slot in
 * CurrentPageIndex and swaps the background image. GoToFirstPage, ShowNextPage and ShowPrevPage
 * step CurrentPageIndex along CurrentList and call ShowPage. All layouts and the background must
 * be set before any page is shown.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Data;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Tutorial
{
	public partial class CareerTutorial : MovieClip, IFastAccess
	{
		public CareerMainMenuLayout mainMenuLayout;
		public CareerTrainingLayout trainingLayout;
		public CareerDefensiveLayout defensiveLayout;
		public CareerBattingOrderLayout battingOrderLayout;
		public CareerStartingPitcherLayout startingPitcherLayout;
		public CareerBackground background;
		/// <summary>
		/// Serves both as the position in CurrentList for navigation and as the fixed slot that
		/// ShowPage writes.
		/// </summary>
		public int CurrentPageIndex;
		
		private CareerTutorialPages currentPage;

		public List<CareerTutorialPages> CurrentList
		{
			get;
			private set;
		}

		private List<CareerTutorialPages> fullPageList = new List<CareerTutorialPages>();
		private List<CareerTutorialPages> defaultOnlyList = new List<CareerTutorialPages>();
		
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int> { { new FastTokenKey(-160228600, 402956695), 1009 }, { new FastTokenKey(-711235858, 107655621), 1022 }, { new FastTokenKey(-1131015208, 1626383299), 1023 }, { new FastTokenKey(2141580630, 331898283), 1024 }, { new FastTokenKey(-778154719, -1782726353), 1025 }, { new FastTokenKey(-1576096216, -519108135), 1026 }, { new FastTokenKey(434590037, 524124309), 1032 }, { new FastTokenKey(380916199, -965060091), 1033 } };
		public CareerTutorial()
		{
			defaultOnlyList.Add(CareerTutorialPages.Mainmenu);
			defaultOnlyList.Add(CareerTutorialPages.Training);
			// Assigns the reference, not a copy, so pages later added to defaultOnlyList also
			// appear in CurrentList until token 1033 replaces it.
			CurrentList = defaultOnlyList;
		}

		public void SetLanguage()
		{
			// Sets a fixed icon id; the next ShowPage for any page but none overwrites it.
			background.BackgroundImage.text.icon = 540294652;
		}

		public void ShowPage(CareerTutorialPages page)
		{
			currentPage = page;
			// Hiding all five first leaves only the chosen layout visible; none leaves them all
			// hidden and keeps the index and background unchanged.
			mainMenuLayout.Visible = false;
			trainingLayout.Visible = false;
			defensiveLayout.Visible = false;
			battingOrderLayout.Visible = false;
			startingPitcherLayout.Visible = false;
			// Each slot is the enum value minus one, so Training (2) gives 1; this equals the list
			// position only while CurrentList holds pages in enum order from Mainmenu, as the
			// default list does.
			switch (page)
			{
				case CareerTutorialPages.Mainmenu: { CurrentPageIndex = 0; mainMenuLayout.Visible = true; SetBackgroundImage((DB.FileID)139597369); break; }
				case CareerTutorialPages.Training: { CurrentPageIndex = 1; trainingLayout.Visible = true; SetBackgroundImage((DB.FileID)393484625); break; }
				case CareerTutorialPages.DefensiveLayout: { CurrentPageIndex = 2; defensiveLayout.Visible = true; SetBackgroundImage((DB.FileID)151277507); break; }
				case CareerTutorialPages.BattingOrder: { CurrentPageIndex = 3; battingOrderLayout.Visible = true; SetBackgroundImage((DB.FileID)616851396); break; }
				case CareerTutorialPages.StartingPitcher: { CurrentPageIndex = 4; startingPitcherLayout.Visible = true; SetBackgroundImage((DB.FileID)492792378); break; }
				case CareerTutorialPages.none: { break; }
			}
		}
		public void GoToFirstPage()
		{
			// An empty list leaves the display untouched.
			if (CurrentList.Count > 0)
			{
				CurrentPageIndex = 0;
				CareerTutorialPages page = CurrentList[CurrentPageIndex];
				ShowPage(page);
			}
		}
		public void ShowNextPage()
		{
			// With the default two-page list at index 0, 2 > 1 holds, so it moves to Training at
			// 1; at index 1, 2 > 2 is false and nothing happens.
			if (CurrentList.Count > CurrentPageIndex + 1)
			{
				CurrentPageIndex += 1;
				CareerTutorialPages page = CurrentList[CurrentPageIndex];
				ShowPage(page);
			}
		}
		public void ShowPrevPage()
		{
			// From index 1 it steps back to Mainmenu at 0; at 0 it does nothing.
			if (CurrentPageIndex >= 1)
			{
				CurrentPageIndex -= 1;
				CareerTutorialPages page = CurrentList[CurrentPageIndex];
				ShowPage(page);
			}
		}
		
		/// <summary>
		/// ShowPage passes the page's image id as a DB.FileID.
		/// </summary>
		private void SetBackgroundImage(DB.FileID fileId)
		{
			background.BackgroundImage.text.icon = (int)fileId;
		}
		
		/// <summary>
		/// Token 1009 sets CurrentPageIndex and token 1033 replaces CurrentList without calling
		/// ShowPage, so the display changes only on the next navigation call.
		/// </summary>
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case 1009: { CurrentPageIndex = (int) value; break; }
				case 1022: { mainMenuLayout = (CareerMainMenuLayout) value; break; }
				case 1023: { trainingLayout = (CareerTrainingLayout) value; break; }
				case 1024: { defensiveLayout = (CareerDefensiveLayout) value; break; }
				case 1025: { battingOrderLayout = (CareerBattingOrderLayout) value; break; }
				case 1026: { startingPitcherLayout = (CareerStartingPitcherLayout) value; break; }
				case 1032: { background = (CareerBackground) value; break; }
				case 1033: { CurrentList = (List<CareerTutorialPages>) value; break; }
				default: { base.SetFastValue(token, level, value); break; }
			}
		}
		
		/// <summary>
		/// none is the first member and therefore the default value, which currentPage holds until
		/// ShowPage runs.
		/// </summary>
		public enum CareerTutorialPages
		{
			none,
			Mainmenu,
			Training,
			DefensiveLayout,
			BattingOrder,
			StartingPitcher,
		}
	}
}
