using Ixtarex.Casper.Interaction;
using System;
using System.Collections.Generic;

namespace UserInterface.Menus.HRGameOver
{
    partial class ChallengePane
    {
        /// <summary>Raised with the row chosen by SelectItem.</summary>
        public event Action<object> contentChanged;

        /// <summary>Raised when the selection moves the list.</summary>
        public event Action<ScrollPane> navigated;

        /// <summary>The rows, one per slot set by SetItem (null = empty slot).</summary>
        private readonly List<HGameOverRanking> rows = new List<HGameOverRanking>();

        private float paneScrollY;

        /// <summary>Lays the pane out again after its rows changed.</summary>
        public void Invalidate()
        {
            Refresh();
        }

        /// <summary>A row changed its size: the pane is laid out again.</summary>
        private void OnItemResized()
        {
            Invalidate();
        }

        /// <summary>A row asks for its texts in the current language: the pane is laid out again.</summary>
        public void SetLanguage()
        {
            Invalidate();
        }

        /// <summary>Selects the row at index (kept inside the filled slots), marks it and tells the listeners.</summary>
        public void SelectItem(int index)
        {
            int last = rows.FindLastIndex(r => r != null);
            if (last < 0)
                return;
            index = Math.Max(0, Math.Min(index, last));
            for (int i = 0; i < rows.Count; i++)
                if (rows[i] != null)
                    rows[i].selected = false;
            NavigationManager.SelectedItem = index;
            contentChanged?.Invoke(rows[index]);
            navigated?.Invoke(this);
        }

        /// <summary>Puts element in slot i (null clears it).</summary>
        public void SetItem(int i, HGameOverRanking element)
        {
            while (rows.Count <= i)
                rows.Add(null);
            rows[i] = element;
        }

        public NavigationManagerData NavigationManager { get; set; } = new NavigationManagerData();

        public float maxMaskY { get; set; }

        public float maxScrollY { get; set; }

        public float minMaskY { get; set; }

        public float minScrollY { get; set; }

        /// <summary>The number of row slots SetItems writes.</summary>
        public int numItems { get; set; }

        public int padLeft { get; set; }

        /// <summary>The list's vertical scroll, in pixels.</summary>
        public float scrollY
        {
            get { return Content != null ? DestinationY : paneScrollY; }
            set { paneScrollY = value; ScrollToPosition(DestinationX, value, false); }
        }

        /// <summary>Whether the keys/pad move the selection, and which row is selected.</summary>
        public class NavigationManagerData
        {
            public bool IsNavigationEnabled { get; private set; } = true;

            public void SetIsNavigationEnabled(bool value)
            {
                IsNavigationEnabled = value;
            }

            public int SelectedItem { get; set; }
        }
    }
}
