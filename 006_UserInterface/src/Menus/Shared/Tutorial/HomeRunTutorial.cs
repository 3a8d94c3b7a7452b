/*
 * Composes the home run tutorial from a controller hint layout, a default hint layout, a
 * background, a controller buttons layout and a button hints clip. It declares paging calls over
 * lists of BattingTutorialPages. The page index and current list are public to read, and
 * controller setup takes a ControllerInput plus an FTUE flag.
 */
using Ixtarex.Aspects;
using SharedComponents.UserInterface.Control;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class HomeRunTutorial
	#region Display Objects
	:
Ixtarex.Engine.UI.Flash.Display.MovieClip, IFastAccess
	{
		#region Display Objects
		public HomeRunControllerLayout homeRunControllerLayout;
		public HomeRunDefaultLayout homeRunDefaultLayout;
		public HomeRunBackground background;
		public HomeRunControllerButtonsLayout homeRunControllerButtonsLayout;
		public HomerunControllerButtonHintsLayout homerunControllerButtonHints;
		#endregion Display Objects

		#region Nested Types	
		/// <summary>
		/// The members carry the implicit values none = 0, defaultLayout = 1 and controllerLayout =
		/// 2. The currentPage field therefore starts as none.
		/// </summary>
		public enum BattingTutorialPages
		{
			none,
			defaultLayout,
			controllerLayout,

		};
		#endregion Nested Types
		public int CurrentPageIndex;
		/// <summary>
		/// Readable from outside but settable only inside this class. It stays null until the class
		/// assigns it a list.
		/// </summary>
		public List<BattingTutorialPages> CurrentList
		{
			private set;
			get;
		}

		BattingTutorialPages currentPage;
		List<BattingTutorialPages> abl;
		List<BattingTutorialPages> controllerFirstList;
		List<BattingTutorialPages> defaultFirstList;
		List<BattingTutorialPages> defaultOnlyList;
		public void SetLanguage()
		{
		}
		public void ShowPage(BattingTutorialPages page)
		{
		}
		public void GoToFirstPage()
		{
		}
		public void GoToLastPage()
		{
		}
		public void ShowNextPage()
		{
		}
		public void ShowPrevPage()
		{
		}

		public void SetController(ControllerInput controllerInput, bool FTUE)
		{
        }

        void SetupHomeRunControllerLayout(ControllerInput controllerInput)
        {
        }

        public void SetupHomerunControllerButtonsLayout(ControllerInput controllerInput)
        {
        }

        private void SetDefaultBackgroundImage()
        {
        }

        void SetDefaultControllerImage()
        {
		}

		#region fast access
		static Dictionary<FastTokenKey, int> __FastAccessMap;
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
		#endregion	
	}
	#endregion
}
