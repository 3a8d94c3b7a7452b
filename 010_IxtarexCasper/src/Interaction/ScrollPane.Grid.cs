using System;
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;

namespace Ixtarex.Casper.Interaction
{
    /// <summary>
    /// The grid the baseball options panes (006 AboutPane, TipsPane) lay out in a scroll pane: nRows x nColumns
    /// cells gridWith x gridHeight apart in a holder sprite (the pane's content), one ItemObj each; a tap on an
    /// enabled cell selects it (its "selected" clip shows, ItemSelected is raised with its index). The pane's
    /// vertical scroll as a fraction (0 top .. 1 bottom): VScrollPercent, ScrollToVPercent.
    /// </summary>
    public partial class ScrollPane
    {
        /// <summary>One cell of the grid.</summary>
        public class ItemObj
        {
            public DisplayObject item;
            public DisplayObject selected;
            public int index;
            public int column;
            public int row;
            /// <summary>The row the cell was last laid out in (-1: not yet).</summary>
            public int currRow;
        }

        protected List<ItemObj> items = new List<ItemObj>();
        protected Sprite itemHolderSprite;
        protected int nRows = 1;
        protected int nColumns = 1;
        protected float gridWith;
        protected float gridHeight;

        /// <summary>While false, RefreshGridItems leaves the cells where they are.</summary>
        public bool DoLayout { get; set; } = true;

        /// <summary>Raised with the index of the cell tapped.</summary>
        public event Action<int> ItemSelected;

        /// <summary>The pane that scrolls the grid (the pane itself).</summary>
        public ScrollPane Pane => this;

        public float VScrollPercent => ScrollY;

        public float ScrollToVPercent
        {
            get { return ScrollY; }
            set { ScrollY = value; }
        }

        /// <summary>A cell's button shows its first frame until it is selected.</summary>
        protected void ButtonFrames(MovieClip button)
        {
            button?.GotoAndStop(0);
        }

        protected void TouchTapHandler(object sender, TouchEventArgs e)
        {
            foreach (ItemObj cell in items)
            {
                bool tapped = cell.item == sender;
                if (cell.selected != null)
                    cell.selected.Visible = tapped;
                if (tapped)
                    ItemSelected?.Invoke(cell.index);
            }
        }

        /// <summary>A tap on a cell with nothing in it does nothing.</summary>
        protected void TouchTapHandlerDisabled(object sender, TouchEventArgs e)
        {
        }

        /// <summary>Places each cell at its row and column (when DoLayout); all: every cell, else only those whose
        /// row changed.</summary>
        protected void RefreshGridItems(bool all)
        {
            if (!DoLayout)
                return;
            foreach (ItemObj cell in items)
            {
                if (!all && cell.currRow == cell.row)
                    continue;
                if (cell.item != null)
                {
                    cell.item.X = cell.column * gridWith;
                    cell.item.Y = cell.row * gridHeight;
                }
                cell.currRow = cell.row;
            }
        }

        /// <summary>The holder sprite becomes the scrolled content, so the pane scrolls over all the rows.</summary>
        protected void CheckScrollSize()
        {
            if (itemHolderSprite != null && Content != itemHolderSprite)
                Content = itemHolderSprite;
            Refresh();
        }
    }
}

namespace Ixtarex.Casper.Interaction
{
    using System;
    using Ixtarex.Engine.UI.Flash.Display;

    /// <summary>The grid pane's own scrolling: at the top or bottom, scrolled there over some seconds, stopped; and
    /// listeners handed the scroll bar of an event (the pane raises them itself: null).</summary>
    public partial class ScrollPane
    {
        public bool AtTop()
        {
            return ReachedTop;
        }

        public bool AtBottom()
        {
            return ReachedBottom;
        }

        public void ScrollToTop(float seconds)
        {
            SetScroll(ScrollX, 0f, seconds > 0f);
        }

        public void ScrollToBottom(float seconds)
        {
            SetScroll(ScrollX, 1f, seconds > 0f);
        }

        /// <summary>Ends a drag or a scroll under way.</summary>
        public void Stop()
        {
            StopDrag();
        }

        public void AddEventListener(string type, Action<ScrollBar> handler)
        {
            AddListener(type, handler, (sender, e) => handler(sender as ScrollBar));
        }

        public void RemoveEventListener(string type, Action<ScrollBar> handler)
        {
            RemoveListener(type, handler);
        }
    }

    /// <summary>The names of a touch-scrolled pane's events.</summary>
    public static class TouchScrollPane
    {
        /// <summary>The touched (selected) item changed.</summary>
        public const string CHANGE_TOUCH = "changeTouch";
    }
}

namespace Ixtarex.Casper.Core.Input
{
    /// <summary>The names of touch events of the Casper input.</summary>
    public static class TouchEvent
    {
        /// <summary>A touch moved what it drags.</summary>
        public const string DISPATCH_CHANGE = "dispatchChange";
    }
}
