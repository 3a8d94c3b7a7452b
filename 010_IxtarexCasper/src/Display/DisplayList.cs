/*
 * Lays out a list of display objects in one row or column inside a MovieClip and can size itself
 * to fit them. Items arrive through AddItem, AddItemAt or Items. Refresh positions each item the
 * optional filter lets through and measures their extent along and across the axis. It may then
 * overwrite Width and Height from that extent plus margins, and last it shifts the items by the
 * left and top margins. Most setters store a changed value and call Refresh, and Refresh re-enters
 * itself through its own setters, which _refreshPass tracks.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Casper.Extension;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Util;

namespace Ixtarex.Casper.Display
{
    /// <summary>
    /// Items are kept in _items in layout order and are also added as children of this clip, so
    /// they are drawn inside it and move with it.
    /// </summary>
    public class DisplayList<T> : MovieClip where T : DisplayObject
    {
        #region -- ENUMS --

        /// <summary>
        /// Chooses which of this list's sizes Refresh overwrites with the contents size plus
        /// margins; None leaves Width and Height as last set.
        /// </summary>
        public enum AdjustmentType
        {
            None,
            Width,
            Height,
            Both
        }

        /// <summary>
        /// In Refresh, Vertical places items side by side along x using the horizontal spacing, and
        /// Horizontal stacks them along y using the vertical spacing.
        /// </summary>
        public enum Direction
        {
            Vertical,
            Horizontal
        }

        #endregion

        #region -- STRUCTS --

        /// <summary>
        /// Holds one value per edge. The constructors fill them per edge, per axis (horizontal for
        /// left and right, vertical for top and bottom), or with one value for all four.
        /// </summary>
        public struct Spacing
        {
            private float _left;
            private float _top;
            private float _right;
            private float _bottom;

            /// <summary>
            /// Built with the single-value constructor and 0, so every edge is zero.
            /// </summary>
            public static Spacing Zero { get; } = new Spacing(0);

            public float Left
            {
                set { _left = value; }
            }

            public float Right
            {
                set { _right = value; }
            }

            public float Top
            {
                set { _top = value; }
            }

            public float Bottom
            {
                set { _bottom = value; }
            }

            public Spacing(float left, float top, float right, float bottom)
            {
                _left = left;
                _top = top;
                _right = right;
                _bottom = bottom;
            }

            public Spacing(float horizontal, float vertical)
            {
                _left = _right = horizontal;
                _top = _bottom = vertical;
            }

            public Spacing(float value = 0)
            {
                _left = _top = _right = _bottom = value;
            }

        }

        #endregion

        #region -- CLASSES --

        /// <summary>
        /// Collects optional settings, where a null field means the current value is kept.
        /// SetConfiguration reads the internal fields directly and sets the precedence among the
        /// spacing and margin options.
        /// </summary>
        public class Config
        {
            internal AdjustmentType? _sizeAdjustment;
            internal float? _spacing;
            internal float? _horizontalSpacing;
            internal float? _verticalSpacing;
            internal float? _margin;
            internal float? _marginHorizontal;
            internal float? _marginVertical;
            internal float? _marginTop;
            internal float? _marginRight;
            internal float? _marginBottom;
            internal float? _marginLeft;

            public AdjustmentType? SizeAdjustment
            {
                set => _sizeAdjustment = value;
            }

            public float? Spacing
            {
                set => _spacing = value;
            }

            public float? HorizontalSpacing
            {
                set => _horizontalSpacing = value;
            }

            public float? VerticalSpacing
            {
                set => _verticalSpacing = value;
            }

            public float? Margin
            {
                set => _margin = value;
            }

            public float? MarginHorizontal
            {
                set => _marginHorizontal = value;
            }

            public float? MarginVertical
            {
                set => _marginVertical = value;
            }

            public float? MarginTop
            {
                set => _marginTop = value;
            }

            public float? MarginRight
            {
                set => _marginRight = value;
            }

            public float? MarginBottom
            {
                set => _marginBottom = value;
            }

            public float? MarginLeft
            {
                set => _marginLeft = value;
            }

        }

        #endregion

        #region -- DELEGATES --

        /// <summary>
        /// Lets a subclass decide per item, given an index, whether Refresh lays that item out.
        /// </summary>
        protected delegate bool FilterDelegate(T item, int index);

        protected delegate Spacing OffsetDelegate(T item, int index);

        #endregion

        #region -- FIELDS --

        private Rectangle _bounds;
        private float _width;
        private float _height;
        private float _horizontalSpacing;
        private float _verticalSpacing;
        private float _marginTop;
        private float _marginRight;
        private float _marginBottom;
        private float _marginLeft;
        private FilterDelegate _filter;
        private OffsetDelegate _offset;
        private AdjustmentType _sizeAdjustment;
        private List<T> _items;
        private Direction _align;
        /// <summary>
        /// Extent of the laid-out items without margins, as measured by the last Refresh.
        /// </summary>
        private float _contentsWidth;
        private float _contentsHeight;
        /// <summary>
        /// Counts Refresh calls; each pass keeps its own number so it can tell whether a nested
        /// Refresh started after it.
        /// </summary>
        private int _refreshPass;

        #endregion

        #region -- CONSTRUCTORS

        /// <summary>
        /// Stores the direction and applies any config. Setters reached from SetConfiguration call
        /// Refresh, which returns at once while no item list exists.
        /// </summary>
        public DisplayList(Direction align, Config config = null)
        {
            _align = align;

            if (config != null) SetConfiguration(config);
        }

        /// <summary>
        /// Lays out once more after the config, so settings that SetConfiguration writes straight
        /// to fields (size adjustment and the shared or per-axis margins) take effect.
        /// </summary>
        public void Setup(Config config)
        {
            SetConfiguration(config);

            Refresh();
        }

        #endregion

        #region -- PUBLIC METHODS --

        public virtual void AddItem(T item, bool refresh = true)
        {
            // Appends at the current count, which is 0 while no list exists yet.
            AddItemAt(item, NumItems, refresh);
        }

        public virtual void AddItemAt(T item, int index, bool refresh = true)
        {
            var itemIndex = index;

            // The list is created on first use. An item already in the list is ignored, so adding
            // it twice neither duplicates it nor moves it.
            if (_items == null) _items = new List<T>();
            else if (_items.Contains(item)) return;

            // The item becomes a child of this clip before it joins the list.
            addChild(item);

            // An index past the end is clamped so the item is appended. Example: with 3 items,
            // index 7 inserts at 3.
            if (itemIndex > NumItems) itemIndex = NumItems;
            _items.Insert(itemIndex, item);

            // With refresh false the new item keeps whatever position it already has until the
            // next Refresh.
            if (refresh) Refresh();
        }

        public virtual void Refresh()
        {
            // Without a list there is nothing to lay out, and the contents size and Width and
            // Height stay as they were.
            if (_items == null) return;

            // The pass number is taken before any setter runs, so the end of this pass can detect
            // whether a setter re-entered Refresh.
            var pass = ++_refreshPass;
            // Only items that were laid out are collected here and later shifted by the margins.
            var laidOut = new List<T>();
            var index = 0;
            float position = 0;
            float furthest = 0;
            foreach (
                var item in (_filter != null) ? _items.Filter(item => _filter(item, index)) : _items)
            {
                laidOut.Add(item);

                switch (_align)
                {
                    case Direction.Vertical:
                        // No spacing goes before the first laid-out item.
                        if (index != 0)
                            position += _horizontalSpacing;

                        // Each item is placed from zero along the axis, before margins, through
                        // the overridable SetPosition.
                        SetPosition(item, index, position, 0);

                        // Example: three items 10 wide with spacing 5 sit at x 0, 15 and 30,
                        // giving a contents width of 40. Spacing is added only between laid-out
                        // items, never after the last one.
                        position += item.Width;

                        // The across-axis extent is the tallest laid-out item, not a sum.
                        if (item.Height > furthest)
                            furthest = item.Height;

                        break;

                    // Mirrors the branch above along y with the vertical spacing; the widest item
                    // sets the across-axis extent.
                    case Direction.Horizontal:
                        if (index != 0)
                            position += _verticalSpacing;

                        SetPosition(item, index, 0, position);

                        position += item.Height;

                        if (item.Width > furthest)
                            furthest = item.Width;

                        break;
                }

                ++index;
            }

            // These setters call Refresh when the value changes, which starts a nested pass over
            // the same layout. Inside that pass the setter calls find equal values and return
            // early, so the nesting stops there.
            switch (_align)
            {
                case Direction.Vertical:
                    ContentsWidth = position;
                    ContentsHeight = furthest;
                    break;
                case Direction.Horizontal:
                    ContentsWidth = furthest;
                    ContentsHeight = position;
                    break;
            }

            // The left and right margins are added to the width, and the top and bottom margins to
            // the height, for whichever sizes SizeAdjustment selects. Example: margins left 4 and
            // right 6 with contents width 40 give a Width of 50.
            var offset = _marginLeft + _marginRight;
            var offsetVertical = _marginTop + _marginBottom;

            // With None neither size is touched, so Width and Height keep what the caller set.
            if (_sizeAdjustment == AdjustmentType.Both || _sizeAdjustment == AdjustmentType.Width)
                Width = ContentsWidth + offset;

            if (_sizeAdjustment == AdjustmentType.Both || _sizeAdjustment == AdjustmentType.Height)
                Height = ContentsHeight + offsetVertical;

            // Margins are added after positioning. SetPosition resets each laid-out item from zero
            // on every pass, so for those items the shift is applied once per pass rather than
            // stacking. A nested pass has already shifted the items, so this pass then stops.
            if (pass != _refreshPass) return;

            // Items the filter dropped are neither reset nor shifted, so they keep their previous
            // positions.
            laidOut.ForEach(item => item.X += _marginLeft);
            laidOut.ForEach(item => item.Y += _marginTop);
        }

        #endregion

        #region -- SETTERS --

        /// <summary>
        /// Stores the requested width and lays out again. The early return on an equal value is
        /// what stops Refresh's own Width assignment from recursing further.
        /// </summary>
        public override float Width
        {
            set
            {
                if (_width == value) return;

                _width = value;

                Refresh();
            }
        }

        public override float Height
        {
            set
            {
                if (_height == value) return;

                _height = value;

                Refresh();
            }
        }

        /// <summary>
        /// Only Refresh writes this value, and a change starts a nested Refresh.
        /// </summary>
        public float ContentsWidth
        {
            get => _contentsWidth;
            private set
            {
                if (_contentsWidth == value) return;

                _contentsWidth = value;

                Refresh();
            }
        }

        public float ContentsHeight
        {
            get => _contentsHeight;
            private set
            {
                if (_contentsHeight == value) return;

                _contentsHeight = value;

                Refresh();
            }
        }

        public AdjustmentType SizeAdjustment
        {
            set
            {
                if (_sizeAdjustment == value) return;

                _sizeAdjustment = value;

                Refresh();
            }
        }

        /// <summary>
        /// Compares by reference, so passing the same list again after changing its contents does
        /// not lay out again.
        /// </summary>
        public virtual List<T> Items
        {
            set
            {
                if (_items == value) return;

                _items = value;

                Refresh();
            }
        }

        /// <summary>
        /// 0 while no list has been created.
        /// </summary>
        public int NumItems => _items?.Count ?? 0;

        public Direction Align
        {
            set
            {
                if (_align == value) return;

                _align = value;

                Refresh();
            }
        }

        /// <summary>
        /// Gap between items in Vertical mode only.
        /// </summary>
        public float HorizontalSpacing
        {
            set
            {
                if (_horizontalSpacing == value) return;

                _horizontalSpacing = value;

                Refresh();
            }
        }

        /// <summary>
        /// Gap between items in Horizontal mode only.
        /// </summary>
        public float VerticalSpacing
        {
            set
            {
                if (_verticalSpacing == value) return;

                _verticalSpacing = value;

                Refresh();
            }
        }

        /// <summary>
        /// Moves laid-out items down and, with height adjustment, adds to Height; the other margins
        /// work the same on their own edges.
        /// </summary>
        public float MarginTop
        {
            set
            {
                if (_marginTop == value) return;

                _marginTop = value;

                Refresh();
            }
        }

        public float MarginRight
        {
            set
            {
                if (_marginRight == value) return;

                _marginRight = value;

                Refresh();
            }
        }

        public float MarginBottom
        {
            set
            {
                if (_marginBottom == value) return;

                _marginBottom = value;

                Refresh();
            }
        }

        public float MarginLeft
        {
            set
            {
                if (_marginLeft == value) return;

                _marginLeft = value;

                Refresh();
            }
        }

        /// <summary>
        /// Setting null lays out every item again.
        /// </summary>
        protected FilterDelegate ExcludeItemFilter
        {
            set
            {
                if (_filter == value) return;

                _filter = value;

                Refresh();
            }
        }

        protected OffsetDelegate ItemSizeOffset
        {
            set
            {
                if (_offset == value) return;

                _offset = value;

                Refresh();
            }
        }

        #endregion

        #region -- ITEMS --

        /// <summary>
        /// Called by Refresh with the item's zero-based laid-out index and its coordinates before
        /// margins; the base places the item there directly.
        /// </summary>
        protected virtual void SetPosition(T item, int index, float x, float y)
        {
            item.Set(x, y);
        }

        /// <summary>
        /// Places the item right after the previous one in the list (below it for Horizontal, to
        /// its right for Vertical), with no spacing, margins or filter. It then repositions each
        /// later item the same way. Index 0 goes to the origin.
        /// </summary>
        protected void SetItemPositionAt(int index)
        {
            var item = _items[index];

            if (index <= 0)
                item.Set(0, 0);
            else
            {
                var prevItem = _items[index - 1];

                switch (_align)
                {
                    case Direction.Horizontal:
                        item.Set(prevItem.X, prevItem.Y + prevItem.Height);
                        break;

                    case Direction.Vertical:
                        item.Set(prevItem.X + prevItem.Width, prevItem.Y);
                        break;
                }
            }

            while (++index < _items.Count)
                SetItemPositionAt(index);
        }

        #endregion

        #region -- CONFIGURATION --

        /// <summary>
        /// Options are applied from general to specific, so a narrower option wins. Example: Margin
        /// 4 with MarginHorizontal 8 gives left and right 8 and top and bottom 4.
        /// </summary>
        protected void SetConfiguration(Config config)
        {
            // Size adjustment and the shared and per-axis margins are written straight to fields
            // without a Refresh. Spacing and single-side margins go through their setters and may
            // lay out.
            if (config._sizeAdjustment != null)
                _sizeAdjustment = (AdjustmentType)config._sizeAdjustment;

            // Shared spacing is set first so that HorizontalSpacing or VerticalSpacing below can
            // override one axis.
            if (config._spacing != null)
                HorizontalSpacing = VerticalSpacing = (float)config._spacing;

            if (config._horizontalSpacing != null)
                HorizontalSpacing = (float)config._horizontalSpacing;

            if (config._verticalSpacing != null)
                VerticalSpacing = (float)config._verticalSpacing;

            if (config._margin != null)
                _marginTop = _marginRight = _marginBottom = _marginLeft = (float)config._margin;

            if (config._marginHorizontal != null)
                _marginLeft = _marginRight = (float)config._marginHorizontal;

            if (config._marginVertical != null)
                _marginTop = _marginBottom = (float)config._marginVertical;

            if (config._marginTop != null)
                MarginTop = (float)config._marginTop;

            if (config._marginRight != null)
                MarginRight = (float)config._marginRight;

            if (config._marginBottom != null)
                MarginBottom = (float)config._marginBottom;

            if (config._marginLeft != null)
                MarginLeft = (float)config._marginLeft;
        }

        #endregion

    }
}
