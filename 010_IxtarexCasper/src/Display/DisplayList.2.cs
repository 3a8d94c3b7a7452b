/*
 * Keeps an ordered list of display children and arranges them into wrapping rows or columns inside
 * margins and spacing. The item list and a parallel list of last assigned positions are kept index
 * for index by the add, insert, remove and Items members. Refresh walks the items, calls the
 * overridable SetPosition for each one it places, and grows ContentsWidth and ContentsHeight. The
 * reported Width and Height come from those sizes or from the set limits, depending on
 * SizeAdjustment. Each layout setter calls Refresh at once, so changing several of them lays the
 * list out once per change.
 */
namespace Ixtarex.Casper.Display
{
    using Ixtarex.Engine;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Geom;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class DisplayList<T> : MovieClip where T: DisplayObject
    {
        /// <summary>
        /// One entry per item, at the same index as in Items. An entry holds the item's coordinates
        /// from when it was added until SetPosition overwrites it.
        /// </summary>
        private readonly List<Vector2> _positions = new List<Vector2>();
        private DisplayList<T>.AdjustmentType _sizeAdjustment = DisplayList<T>.AdjustmentType.Both;
        private List<T> _items = new List<T>();
        /// <summary>
        /// Only the Width and Height of this rectangle are ever set, in Refresh, and they back the
        /// Width and Height getters.
        /// </summary>
        private Rectangle _bounds;
        /// <summary>
        /// _width and _height are the wrap limits Refresh uses, in unscaled units. Both start at
        /// zero, so until Width or Height is set, a Vertical list puts every item on its own row
        /// and a Horizontal list puts every item in its own column.
        /// </summary>
        private float _width;
        private float _height;
        private DisplayList<T>.Direction _align;
        private float _horizontalSpacing;
        private float _verticalSpacing;
        private float _marginTop;
        private float _marginRight;
        private float _marginBottom;
        private float _marginLeft;

        /// <summary>
        /// Applies the configuration without laying anything out. The first layout happens on an
        /// add with refresh left on, or on an explicit Refresh.
        /// </summary>
        public DisplayList(DisplayList<T>.Direction align, DisplayList<T>.Config config = null)
        {
            this._align = align;
            this.SetConfiguration(config);
        }

        /// <summary>
        /// Unlike the constructor, this lays the list out again after applying the config. Fields
        /// the config leaves null keep their current values.
        /// </summary>
        public void Setup(DisplayList<T>.Config config)
        {
            this.SetConfiguration(config);
            this.Refresh();
        }

        public int IndexOf(T item)
        {
            return this.Items.IndexOf(item);
        }

        /// <summary>
        /// The position entry is seeded from the item's current X and Y so the parallel lists stay
        /// the same length. Pass refresh false when adding many items, then call Refresh once at
        /// the end.
        /// </summary>
        public virtual void AddItem(T item, bool refresh = true)
        {
            base.AddChild(item);
            this.Items.Add(item);
            this._positions.Add(new Vector2(item.X, item.Y));
            if (refresh)
            {
                this.Refresh();
            }
        }

        /// <summary>
        /// The index may range from 0 to NumItems inclusive. The item and its seeded position go in
        /// at that same index.
        /// </summary>
        public virtual void AddItemAt(T item, int index, bool refresh = true)
        {
            base.AddChild(item);
            this.Items.Insert(index, item);
            this._positions.Insert(index, new Vector2(item.X, item.Y));
            if (refresh)
            {
                this.Refresh();
            }
        }

        public T ItemAt(int index)
        {
            // ElementAt on a List indexes directly and throws for an index outside the list.
            return this.Items.ElementAt<T>(index);
        }

        public Vector2 GetPositionAt(int index)
        {
            return this._positions[index];
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when the item is not in the list, because IndexOf
        /// then returns -1.
        /// </summary>
        public Vector2 GetPositionOf(T item)
        {
            return this._positions[this._items.IndexOf(item)];
        }

        /// <summary>
        /// Detaches the item from whatever parent it currently has, then drops it and its position
        /// entry at the same index.
        /// </summary>
        public virtual T RemoveItemAt(int index, bool refresh = true)
        {
            T item = this.Items.ElementAt<T>(index);
            item.Parent.RemoveChild(item);
            this.Items.RemoveAt(index);
            this._positions.RemoveAt(index);
            if (refresh)
            {
                this.Refresh();
            }
            return item;
        }

        /// <summary>
        /// Removes the last item. On an empty list the index is -1 and ElementAt throws.
        /// </summary>
        public T PopItem(bool refresh = true)
        {
            return this.RemoveItemAt(this.NumItems - 1, refresh);
        }

        /// <summary>
        /// Lays items out from the top-left margin. ContentsWidth and ContentsHeight start as the
        /// margin sums and grow as items are placed, so they end as the full extent including
        /// margins.
        /// </summary>
        public virtual void Refresh()
        {
            this.ContentsWidth = this._marginLeft + this._marginRight;
            this.ContentsHeight = this._marginTop + this._marginBottom;
            // Skips leading items the filter excludes. The first included item anchors the layout
            // at the margins.
            int index = 0;
            while ((index < this.Items.Count) && (this.ExcludeItemFilter?.Invoke(this.Items[index], index) ?? false))
            {
                index++;
            }
            if (index < this.Items.Count)
            {
                // The offset pads the item's box. The item itself sits at the box's top-left plus
                // Left and Top.
                DisplayList<T>.Spacing? offset = this.ItemSizeOffset?.Invoke(this.Items[index], index);
                DisplayList<T>.Spacing spacing = offset.HasValue ? offset.GetValueOrDefault() : DisplayList<T>.Spacing.Zero;
                // This rectangle is carried through the loop, and each later box is placed
                // relative to the previous one's rectangle.
                Rectangle rectangle = new Rectangle(this._marginLeft, this._marginTop, ((this.Items[index].Width + spacing.Left) + spacing.Right), ((this.Items[index].Height + spacing.Top) + spacing.Bottom));
                this.SetPosition(this.Items[index], index, rectangle.X + spacing.Left, rectangle.Y + spacing.Top);
                this.ContentsWidth += rectangle.Width;
                this.ContentsHeight += rectangle.Height;
                // Horizontal stacks items down a column. It starts a new column to the right when
                // the next box, plus vertical spacing and the bottom margin, would pass the height
                // limit.
                if (this._align == DisplayList<T>.Direction.Horizontal)
                {
                    while (++index < this.Items.Count)
                    {
                        if (!(this.ExcludeItemFilter?.Invoke(this.Items[index], index) ?? false))
                        {
                            offset = this.ItemSizeOffset?.Invoke(this.Items[index], index);
                            spacing = offset.HasValue ? offset.GetValueOrDefault() : DisplayList<T>.Spacing.Zero;
                            float itemWidth = (this.Items[index].Width + spacing.Left) + spacing.Right;
                            float itemHeight = (this.Items[index].Height + spacing.Top) + spacing.Bottom;
                            // Example: margins 0, spacing 5, height limit 50, boxes 30x20. Item
                            // two fits at y 25 (0+20+5+20 = 45), so ContentsHeight becomes 45.
                            // Item three would end at 70, so it starts a column at x 35 and
                            // ContentsWidth becomes 65.
                            if ((((rectangle.Y + rectangle.Height) + this._verticalSpacing) + itemHeight) + this._marginBottom > this._height)
                            {
                                // The new column's x comes from ContentsWidth minus the right
                                // margin, so it starts past the widest column so far.
                                rectangle = new Rectangle(((this.ContentsWidth - this._marginRight) + this._horizontalSpacing), this._marginTop, itemWidth, itemHeight);
                                this.ContentsWidth += itemWidth + this._horizontalSpacing;
                                this.ContentsHeight = Math.Max(this.ContentsHeight, ((rectangle.Y + rectangle.Height) + this._marginBottom));
                            }
                            else
                            {
                                rectangle = new Rectangle(rectangle.X, ((rectangle.Y + rectangle.Height) + this._verticalSpacing), itemWidth, itemHeight);
                                this.ContentsWidth = Math.Max(this.ContentsWidth, ((rectangle.X + rectangle.Width) + this._marginRight));
                                this.ContentsHeight = Math.Max(this.ContentsHeight, ((rectangle.Y + rectangle.Height) + this._marginBottom));
                            }
                            this.SetPosition(this.Items[index], index, rectangle.X + spacing.Left, rectangle.Y + spacing.Top);
                        }
                    }
                }
                else
                {
                    // Vertical fills rows from left to right and wraps to a new row below when the
                    // next box would end past the width limit. The right margin is not part of
                    // this check.
                    while (++index < this.Items.Count)
                    {
                        if (!(this.ExcludeItemFilter?.Invoke(this.Items[index], index) ?? false))
                        {
                            offset = this.ItemSizeOffset?.Invoke(this.Items[index], index);
                            spacing = offset.HasValue ? offset.GetValueOrDefault() : DisplayList<T>.Spacing.Zero;
                            float itemWidth = (this.Items[index].Width + spacing.Left) + spacing.Right;
                            float itemHeight = (this.Items[index].Height + spacing.Top) + spacing.Bottom;
                            // Example: margins 0, spacing 10, width limit 100, boxes 40x20. Item
                            // two ends at 0+40+10+40 = 90, so it stays on the row at x 50. Item
                            // three would end at 140, so it goes to x 0, y 20+10 = 30, and
                            // ContentsHeight becomes 50.
                            if ((((rectangle.X + rectangle.Width) + this._horizontalSpacing) + itemWidth) <= this._width)
                            {
                                rectangle = new Rectangle(((rectangle.X + rectangle.Width) + this._horizontalSpacing), rectangle.Y, itemWidth, itemHeight);
                                this.ContentsWidth = Math.Max(this.ContentsWidth, ((rectangle.X + rectangle.Width) + this._marginRight));
                                this.ContentsHeight = Math.Max(this.ContentsHeight, ((rectangle.Y + rectangle.Height) + this._marginBottom));
                            }
                            else
                            {
                                // The new row's y comes from ContentsHeight minus the bottom
                                // margin, so it starts below the tallest box of every earlier row.
                                rectangle = new Rectangle(this._marginLeft, ((this.ContentsHeight - this._marginBottom) + this._verticalSpacing), itemWidth, itemHeight);
                                this.ContentsHeight += itemHeight + this._verticalSpacing;
                                this.ContentsWidth = Math.Max(this.ContentsWidth, ((rectangle.X + rectangle.Width) + this._marginRight));
                            }
                            this.SetPosition(this.Items[index], index, rectangle.X + spacing.Left, rectangle.Y + spacing.Top);
                        }
                    }
                }
            }
            // With Both or Width, the reported width follows the content. With None or Height, it
            // stays at the limit set through Width; the same rule applies to height.
            this._bounds.Width = ((this._sizeAdjustment == DisplayList<T>.AdjustmentType.Both) || (this._sizeAdjustment == DisplayList<T>.AdjustmentType.Width)) ? this.ContentsWidth : this._width;
            this._bounds.Height = ((this._sizeAdjustment == DisplayList<T>.AdjustmentType.Both) || (this._sizeAdjustment == DisplayList<T>.AdjustmentType.Height)) ? this.ContentsHeight : this._height;
        }

        /// <summary>
        /// The getter returns the laid-out width times ScaleX. The setter turns the given scaled
        /// width into an unscaled wrap limit and lays out again; for example, ScaleX 2 and a value
        /// of 400 give a limit of 200.
        /// </summary>
        public override float Width
        {
            get
            {
                return (this._bounds.Width * base.ScaleX);
            }
            set
            {
                this._width = value / base.ScaleX;
                this.Refresh();
            }
        }

        /// <summary>
        /// Mirrors Width, using ScaleY and the height limit.
        /// </summary>
        public override float Height
        {
            get
            {
                return (this._bounds.Height * base.ScaleY);
            }
            set
            {
                this._height = value / base.ScaleY;
                this.Refresh();
            }
        }

        public float ContentsWidth { get; private set; }

        public float ContentsHeight { get; private set; }

        /// <summary>
        /// Changing this lays out again, since it decides what Width and Height report.
        /// </summary>
        public DisplayList<T>.AdjustmentType SizeAdjustment
        {
            get
            {
                return this._sizeAdjustment;
            }
            set
            {
                this._sizeAdjustment = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// The setter keeps the given list itself rather than a copy, so later changes made
        /// directly to that list reach Items without adding children or position entries. New items
        /// become children, and items missing from the new list are removed as children along with
        /// their position entries.
        /// </summary>
        public virtual List<T> Items
        {
            get
            {
                return this._items;
            }
            set
            {
                for (int index = 0; index < value.Count; index++)
                {
                    if (this._items.IndexOf(value[index]) == -1)
                    {
                        base.AddChild(value[index]);
                        this._positions.Insert(index, new Vector2(value[index].X, value[index].Y));
                    }
                }
                // Removes from the end so that RemoveAt does not shift entries still to be visited.
                for (int oldIndex = this._items.Count - 1; oldIndex >= 0; oldIndex--)
                {
                    if (value.IndexOf(this._items[oldIndex]) == -1)
                    {
                        base.RemoveChild(this._items[oldIndex]);
                        this._positions.RemoveAt(oldIndex);
                    }
                }
                this._items = value;
                this.Refresh();
            }
        }

        public int NumItems
        {
            get
            {
                return this.Items.Count;
            }
        }

        /// <summary>
        /// This and each layout setter below store the value and lay the list out again at once.
        /// </summary>
        public DisplayList<T>.Direction Align
        {
            get
            {
                return this._align;
            }
            set
            {
                this._align = value;
                this.Refresh();
            }
        }

        public float HorizontalSpacing
        {
            get
            {
                return this._horizontalSpacing;
            }
            set
            {
                this._horizontalSpacing = value;
                this.Refresh();
            }
        }

        public float VerticalSpacing
        {
            get
            {
                return this._verticalSpacing;
            }
            set
            {
                this._verticalSpacing = value;
                this.Refresh();
            }
        }

        public float MarginTop
        {
            get
            {
                return this._marginTop;
            }
            set
            {
                this._marginTop = value;
                this.Refresh();
            }
        }

        public float MarginRight
        {
            get
            {
                return this._marginRight;
            }
            set
            {
                this._marginRight = value;
                this.Refresh();
            }
        }

        public float MarginBottom
        {
            get
            {
                return this._marginBottom;
            }
            set
            {
                this._marginBottom = value;
                this.Refresh();
            }
        }

        public float MarginLeft
        {
            get
            {
                return this._marginLeft;
            }
            set
            {
                this._marginLeft = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// When this returns true, an item stays where it is: it is not positioned and adds nothing
        /// to the content size. Null means no item is excluded.
        /// </summary>
        protected FilterDelegate ExcludeItemFilter { get; set; }

        /// <summary>
        /// Null means every item uses Spacing.Zero.
        /// </summary>
        protected OffsetDelegate ItemSizeOffset { get; set; }

        /// <summary>
        /// Records the position before moving the item, so GetPositionAt reflects the last layout.
        /// Overrides decide how the item reaches x and y.
        /// </summary>
        protected virtual void SetPosition(T item, int index, float x, float y)
        {
            this._positions[index] = new Vector2(x, y);
            item.X = x;
            item.Y = y;
        }

        /// <summary>
        /// Applies fields from the general to the specific, so later ones win. Margin sets all four
        /// sides, MarginHorizontal and MarginVertical then override their pairs, and a single side
        /// overrides last; Margin 10 with MarginLeft 2 gives left 2 and the other sides 10. Spacing
        /// works the same way before HorizontalSpacing and VerticalSpacing. A null config or null
        /// field changes nothing, and nothing is laid out here.
        /// </summary>
        protected void SetConfiguration(DisplayList<T>.Config config)
        {
            if (config != null)
            {
                float? margin = config.Margin;
                if (margin.HasValue)
                {
                    margin = config.Margin;
                    this._marginTop = margin.Value;
                    margin = config.Margin;
                    this._marginBottom = margin.Value;
                    margin = config.Margin;
                    this._marginLeft = margin.Value;
                    margin = config.Margin;
                    this._marginRight = margin.Value;
                }
                margin = config.MarginHorizontal;
                if (margin.HasValue)
                {
                    margin = config.MarginHorizontal;
                    this._marginLeft = margin.Value;
                    margin = config.MarginHorizontal;
                    this._marginRight = margin.Value;
                }
                margin = config.MarginVertical;
                if (margin.HasValue)
                {
                    margin = config.MarginVertical;
                    this._marginTop = margin.Value;
                    margin = config.MarginVertical;
                    this._marginBottom = margin.Value;
                }
                margin = config.MarginTop;
                if (margin.HasValue)
                {
                    margin = config.MarginTop;
                    this._marginTop = margin.Value;
                }
                margin = config.MarginRight;
                if (margin.HasValue)
                {
                    margin = config.MarginRight;
                    this._marginRight = margin.Value;
                }
                margin = config.MarginBottom;
                if (margin.HasValue)
                {
                    margin = config.MarginBottom;
                    this._marginBottom = margin.Value;
                }
                margin = config.MarginLeft;
                if (margin.HasValue)
                {
                    margin = config.MarginLeft;
                    this._marginLeft = margin.Value;
                }
                margin = config.Spacing;
                if (margin.HasValue)
                {
                    margin = config.Spacing;
                    this._horizontalSpacing = margin.Value;
                    margin = config.Spacing;
                    this._verticalSpacing = margin.Value;
                }
                margin = config.HorizontalSpacing;
                if (margin.HasValue)
                {
                    margin = config.HorizontalSpacing;
                    this._horizontalSpacing = margin.Value;
                }
                margin = config.VerticalSpacing;
                if (margin.HasValue)
                {
                    margin = config.VerticalSpacing;
                    this._verticalSpacing = margin.Value;
                }
                DisplayList<T>.AdjustmentType? sizeAdjustment = config.SizeAdjustment;
                if (sizeAdjustment.HasValue)
                {
                    sizeAdjustment = config.SizeAdjustment;
                    this._sizeAdjustment = sizeAdjustment.Value;
                }
            }
        }

        /// <summary>
        /// Decides, for each item and index, whether Refresh skips it.
        /// </summary>
        protected delegate bool FilterDelegate(T item, int index);

        /// <summary>
        /// Returns the padding added around an item's measured size during layout.
        /// </summary>
        protected delegate DisplayList<T>.Spacing OffsetDelegate(T item, int index);

        /// <summary>
        /// Vertical wraps rows by width. Horizontal wraps columns by height.
        /// </summary>
        public enum Direction
        {
            Vertical,
            Horizontal
        }

        /// <summary>
        /// Chooses which of Width and Height report the content size; the others report the set
        /// limit.
        /// </summary>
        public enum AdjustmentType
        {
            None,
            Width,
            Height,
            Both
        }

        /// <summary>
        /// Each nullable field, when set, overrides the matching layout value. SetConfiguration
        /// decides which field wins.
        /// </summary>
        public class Config
        {
            public DisplayList<T>.AdjustmentType? SizeAdjustment { get; set; }

            public float? Spacing { get; set; }

            public float? HorizontalSpacing { get; set; }

            public float? VerticalSpacing { get; set; }

            public float? Margin { get; set; }

            public float? MarginHorizontal { get; set; }

            public float? MarginVertical { get; set; }

            public float? MarginTop { get; set; }

            public float? MarginRight { get; set; }

            public float? MarginBottom { get; set; }

            public float? MarginLeft { get; set; }
        }

        /// <summary>
        /// Padding on each side of an item's layout box.
        /// </summary>
        public struct Spacing
        {
            public static DisplayList<T>.Spacing Zero
            {
                get
                {
                    return new DisplayList<T>.Spacing(0f);
                }
            }

            public float Left { get; set; }

            public float Right { get; set; }

            public float Top { get; set; }

            public float Bottom { get; set; }

            /// <summary>
            /// The parameter order is left, top, right, bottom, unlike the order of the properties.
            /// </summary>
            public Spacing(float left, float top, float right, float bottom)
            {
                this.Left = left;
                this.Top = top;
                this.Right = right;
                this.Bottom = bottom;
            }

            public Spacing(float horizontal, float vertical)
            {
                this.Left = this.Right = horizontal;
                this.Top = this.Bottom = vertical;
            }

            /// <summary>
            /// With no argument, all four sides are zero. Zero is built with this constructor.
            /// </summary>
            public Spacing(float value = 0f)
            {
                this.Top = this.Bottom = value;
                this.Left = this.Right = value;
            }
        }
    }
}
