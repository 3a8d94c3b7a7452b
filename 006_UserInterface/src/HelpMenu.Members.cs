using System.Collections.Generic;

namespace UserInterface.Menus.Options
{
    public partial class HelpMenu
    {
        /// <summary>The text ids the help menu's tab labels start from, under their keys; a key the table holds no id
        /// for stands for itself (hidden ids: none decoded here).</summary>
        private static readonly TextIdTable TextLocIdTable = new TextIdTable();

        public class TextIdTable
        {
            private readonly Dictionary<int, int> ids = new Dictionary<int, int>();

            public int this[int key]
            {
                get
                {
                    int id;
                    return ids.TryGetValue(key, out id) ? id : key;
                }
                set { ids[key] = value; }
            }
        }

        /// <summary>Opens the tab of the current section and switches the others off.</summary>
        private void SetButtonState()
        {
            for (int i = 0; i < tabButtons.Count; i++)
            {
                if (i == (int)currentState)
                    tabButtons[i].SetOnState();
                else
                    tabButtons[i].SetOffState();
            }
        }
    }

    /// <summary>The names of the events the help pages raise.</summary>
    public static class Battle
    {
        /// <summary>A help page's tutorial was set up.</summary>
        public const string TUTORIAL_INIT = "tutorialInit";
    }

    /// <summary>The menu that shows the tips one by one (TipsHelp opens it on the tip chosen; it finds the tip's id
    /// and the list in DataCache.TempDataCache under "tip_id" and "tip_list").</summary>
    public class TutorialMenu : UserInterface.Core.Navigation.MenuPlus
    {
        public TutorialMenu() : base(MenuId.MENU_TUTORIAL)
        {
        }
    }
}
