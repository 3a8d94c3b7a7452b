/*
 * Lays out a list of elements on a capped grid of cells and keeps a running record of how far the
 * grid has filled. DistributeElements walks the list in order and turns each list index into a
 * column and row according to the orientation. It hides elements whose cell falls outside
 * maxColumns by maxRows. It places the rest at padding plus offset plus spacing times the cell
 * index, either directly or by a staggered tween. Each placed cell widens gridCoordinates, from
 * which Width and Height are computed. Adding and removing elements move nothing; sorting re-runs
 * the layout.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using static Ixtarex.Casper.Animation.Tween;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Utils;

namespace SharedComponents.UserInterface.Container {
    /// <summary>
    /// Holds the grid caps and the highest zero-based column and row reached so far. Grid keeps it
    /// in a field, so calling UpdateSize on that field changes the stored value; if it were reached
    /// through a property, the call would change a temporary copy instead.
    /// </summary>
    public struct Distribution {
        public int rows;
        public int columns;
        public int maxRows;
        public int maxColumns;
        /// <summary>
        /// Only grows: with columns 1, a newSize of (2, 0) sets columns to 2 and leaves rows as it
        /// was. The float coordinates are truncated to int.
        /// </summary>
        public void UpdateSize (Vector2 newSize) {
            columns = System.Math.Max(columns, (int)newSize.X);
            rows = System.Math.Max(rows, (int)newSize.Y);
        }
    }

    public class Grid : DisplayObjectContainer, IFastAccess {

        public List<IGridElement> elements = new List<IGridElement>();

        public Distribution gridCoordinates;

        public Padding padding = new Padding();

        public Spacing spacing = new Spacing();

        public GridOrientation orientation = GridOrientation.horizontal;

        private Offset offset = new Offset();

        private MovieClip Background = new MovieClip();

        public Grid (int maxRows = 1, int maxColumns = 1) {
            init(maxRows, maxColumns, new Padding(), new Spacing(), new Offset());
        }

        public Grid (int maxRows, int maxColumns, Padding padding, Spacing spacing, Offset offset) {
            init(maxRows, maxColumns, padding, spacing, offset);
        }

        /// <summary>
        /// Relays out only when the padding or spacing differs from the current values by Equals;
        /// passing equal values leaves every element where it is.
        /// </summary>
        public void DistributeElements (Padding newPadding, Spacing newSpacing, Args animation = null) {
            if (!padding.Equals(newPadding) || !spacing.Equals(newSpacing)) {
                padding = newPadding;
                spacing = newSpacing;
                DistributeElements(animation);
            }
        }

        /// <summary>
        /// Both branches share the cell and hide logic, and only the animated one tweens instead of
        /// setting X and Y. elementIndex counts every element, hidden ones included, so with
        /// maxColumns 3 and maxRows 1 in horizontal order, every element from index 3 on is hidden.
        /// </summary>
        public void DistributeElements (Args animation = null) {
            uint elementIndex = 0;
            Vector2 pos, coordinates;
            if (animation != null) {
                var period = animation.Delay;
                foreach (var el in elements) {
                    coordinates = getGridCoordinates(orientation, elementIndex, gridCoordinates.maxColumns, gridCoordinates.maxRows);
                    if (isValidCoordinates(coordinates, gridCoordinates.maxColumns, gridCoordinates.maxRows)) {
                        gridCoordinates.UpdateSize(coordinates);
                        pos = getElementPosition(orientation, elementIndex, coordinates, padding, spacing, offset);
                        animation.X = pos.X;
                        animation.Y = pos.Y;
                        // Each element starts later than the one before, in list order. With a
                        // Delay of 0.1 on entry, the fifth element (elementIndex 4) waits 0.4. The Args
                        // object is reused, so its Delay, X and Y end up holding the last
                        // element's values.
                        animation.Delay = period * elementIndex;
                        // Saves the tween's target rather than the element's current spot, so the
                        // saved position is already the final one before the tween ends.
                        el.SavePosition(new Vector2(animation.X.Value, animation.Y.Value));
                        el.Visible = true;
                        Ixtarex.Casper.Animation.Tween.To(el as DisplayObject, animation);
                    } else {
                        el.Visible = false;
                    }
                    elementIndex++;
                }
            } else {
                foreach (var el in elements) {
                    coordinates = getGridCoordinates(orientation, elementIndex, gridCoordinates.maxColumns, gridCoordinates.maxRows);
                    if (isValidCoordinates(coordinates, gridCoordinates.maxColumns, gridCoordinates.maxRows)) {
                        gridCoordinates.UpdateSize(coordinates);
                        pos = getElementPosition(orientation, elementIndex, coordinates, padding, spacing, offset);
                        el.X = pos.X;
                        el.Y = pos.Y;
                        el.SavePosition();
                        el.Visible = true;
                    } else {
                        el.Visible = false;
                    }
                    elementIndex++;
                }
            }
        }

        /// <summary>
        /// Counts cells by pitch: columns holds the highest index, so columns + 1 is the column
        /// count. With padding 10 on each side, spacing 100 and columns 2, Width is 320. Offset is
        /// left out. The setter goes to the base and does not change what this getter returns.
        /// </summary>
        public override float Width {
            get => padding.left + padding.right + spacing.horizontal * (gridCoordinates.columns + 1);
            set => base.Width = value;

        }
        public override float Height {
            get => padding.top + padding.bottom + spacing.vertical * (gridCoordinates.rows + 1);
            set => base.Height = value;

        }

        /// <summary>
        /// Adds the element to the list and to the display without placing it; call
        /// DistributeElements afterwards to give it a cell.
        /// </summary>
        public void AddElement (IGridElement gridElement) {
            elements.Add(gridElement);
            AddChild(gridElement as DisplayObject);
        }

        public IGridElement GetElementAt (int index) => (index < elements.Count && index >= 0) ? elements[index] : null;

        public int GetElementsCount () => elements.Count;

        public void RemoveElement (IGridElement gridElement) {
            elements.Remove(gridElement);
            RemoveChild(gridElement as DisplayObject);
        }

        /// <summary>
        /// An index outside the list throws from the List indexer, unlike GetElementAt, which
        /// returns null.
        /// </summary>
        public void RemoveElementAt (int index) {
            RemoveElement(elements[index]);
        }

        public void RemoveAllElements () {
            elements.Clear();
            RemoveAllChildren();
        }

        public void Sort (System.Comparison<IGridElement> comparison, Args animation = null) {
            elements.Sort(comparison);
            DistributeElements(animation);
        }

        /// <summary>
        /// Uses the default comparer, which throws InvalidOperationException when elements that
        /// must be compared do not implement IComparable. List.Sort is unstable, so equal elements
        /// may swap order and cells.
        /// </summary>
        public void Sort (Args animation = null) {
            elements.Sort();
            DistributeElements(animation);
        }

        public void Sort (IComparer<IGridElement> comparer, Args animation = null) {
            elements.Sort(comparer);
            DistributeElements(animation);
        }

        private void init (int maxRows, int maxColumns, Padding padding, Spacing spacing, Offset offset) {
            gridCoordinates.maxRows = maxRows;
            gridCoordinates.maxColumns = maxColumns;
            this.padding = padding;
            this.spacing = spacing;
            this.offset = offset;
        }

        private Vector2 getElementPosition (GridOrientation orientation,
                    uint elementIndex,
                    Vector2 coordinates,
                    Padding padding,
                    Spacing spacing,
                    Offset offset) {
            // With padding.left 10, offset.left 5, spacing.horizontal 100 and column 2, X is 215.
            Vector2 pos = new Vector2 {
                X = padding.left + offset.left + spacing.horizontal * coordinates.X,
                Y = padding.top + offset.top + spacing.vertical * coordinates.Y
            };
            return pos;
        }

        /// <summary>
        /// Horizontal fills rows left to right: with maxColumns 3, elementIndex 7 gives (1, 2). Vertical
        /// fills columns top to bottom: with maxRows 3, elementIndex 7 gives (2, 1). A zero divisor makes
        /// the uint division throw DivideByZeroException.
        /// </summary>
        private Vector2 getGridCoordinates (GridOrientation orientation, uint elementIndex, int maxColumns, int maxRows) {
            Vector2 pos;
            if (orientation == GridOrientation.vertical) {
                pos = new Vector2((int)(elementIndex / maxRows), (int)(elementIndex % maxRows));
            } else {
                pos = new Vector2((int)(elementIndex % maxColumns), (int)(elementIndex / maxColumns));
            }
            return pos;
        }

        /// <summary>
        /// Both bounds are exclusive, as written.
        /// </summary>
        private bool isValidCoordinates (Vector2 gridPos, int maxCol, int maxRow) => gridPos.X < maxCol && gridPos.Y < maxRow;


        /// <summary>
        /// A factory for the full constructor; as a public static field, other code can replace it.
        /// </summary>
        public static System.Func<int, int, Padding, Spacing, Offset, Grid> GenerateInstance = (r, c, p, s, o) => new Grid(r, c, p, s, o);
    }
}
