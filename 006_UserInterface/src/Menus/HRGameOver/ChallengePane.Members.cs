using Ixtarex.Casper.Interaction;
using System;

namespace UserInterface.Menus.HRGameOver
{
    partial class ChallengePane
    {
        public event Action<object> contentChanged;

        public event Action<ScrollPane> navigated;

        public void Invalidate()
        {
        }

        public void SelectItem(object value0)
        {
        }

        public void SetItem(int i, HGameOverRanking element)
        {
        }

        public ChallengePane.NavigationManagerData NavigationManager { get; set; }

        public object SetLanguage { get; set; }

        public object maxMaskY { get; set; }

        public object maxScrollY { get; set; }

        public object minMaskY { get; set; }

        public object minScrollY { get; set; }

        public int numItems { get; set; }

        public int padLeft { get; set; }

        public object scrollY { get; set; }

        public class NavigationManagerData
        {
            public void SetIsNavigationEnabled(bool value0)
            {
            }

            public int SelectedItem { get; set; }
        }
    }
}
