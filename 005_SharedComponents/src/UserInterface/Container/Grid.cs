/*
 * Lays out IGridElement items in a rows-by-columns grid inside a display container. Elements live
 * in an ordered list; AddElement, RemoveElement and the Sort overloads change that list and then
 * call DistributeElements, which turns each list index into a cell and moves the element there,
 * either directly or through a tween. The layout settings (padding, spacing, offset, orientation)
 * and the row and column counts in gridCoordinates are shared state read on every redistribution.
 * init rewrites those settings before each add or remove.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Rendering;
using Ixtarex.Casper.GraphicsAdapter;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Filters;
using Ixtarex.Templates;
using Ixtarex.Util;
using SharedComponents.UserInterface;
using Flash = Ixtarex.Engine.UI.Flash;
using Casper = Ixtarex.Casper;
using Ixtarex.Logs;
using Ixtarex.Aspects;

namespace SharedComponents.UserInterface.Container
{
    public partial class Grid : DisplayObjectContainer, IFastAccess
    {
        Ixtarex.Engine.UI.Flash.Display.MovieClip Background;

        /// <summary>
        /// Static factory kept in a public field so it can be reassigned. It builds a grid from the
        /// five layout arguments and attaches a handler that adds the grid to a parent through
        /// AddChild.
        /// </summary>
        public static Func<int, int, Container.Padding, Spacing, Container.Offset, Grid> GenerateInstance = (maxRows, maxColumns, padding, spacing, offset) =>
        {
            var grid = new Grid(maxRows, maxColumns, padding, spacing, offset);

            grid.AddToContainerMethod
            += (parent, self) =>
            {
                // Both the parent and the grid must be non-null before AddChild is called.
                Flash.Assert.That(parent != null && self != null);

                parent.AddChild(self);
            };

            return grid;
        };

        /// <summary>
        /// Ordered list of elements. A list index decides the cell, so reordering the list through
        /// Sort or a swap moves elements on the next redistribution.
        /// </summary>
        public List<IGridElement> elements;

        /// <summary>
        /// Because this is a field of struct type, its members can be assigned in place, as init
        /// and RemoveElement do; a property would hand out copies instead.
        /// </summary>
        public Distribution gridCoordinates;
        public Padding padding = new Padding(0.0f, 0.0f, 0.0f, 0.0f);
        public Spacing spacing = new Spacing(0.0f, 0.0f);
        public GridOrientation orientation = GridOrientation.HORIZONTAL;
        Offset offset = new Offset(0.0f, 0.0f);

        #region main methods
        /// <summary>
        /// Constructor - Initialize grid
        /// </summary>
        /// <param name="maxRows">Number of rows in the grid</param>
        /// <param name="maxColumns">Number of columns in the grid</param>
        public Grid(int maxRows = 1, int maxColumns = 1)
        {
            // The defaults come from the field initializers, which run before this body, so a bare
            // Grid starts with zero padding, spacing and offset.
            init(maxRows, maxColumns, padding, spacing, offset);
        }

        public Grid(int maxRows, int maxColumns, Padding padding, Spacing spacing, Offset offset)
            : this(maxRows, maxColumns)
        {
            // On this path init runs twice: first through the chained constructor with the default
            // fields, then here with the given values, which replace them.
            init(maxRows, maxColumns, padding, spacing, offset);
        }

        public void DistributeElements(Padding newPadding, Spacing newSpacing, Casper.Animation.Tween.Args animation = null)
        {
            // Only values greater than zero replace the current settings. A Padding whose four
            // sides are all zero or negative leaves the existing padding in place, so this
            // overload cannot reset padding to zero; Spacing follows the same rule on its two
            // axes.
            if (newPadding.left > 0 || newPadding.right > 0 || newPadding.up > 0 || newPadding.down > 0)
            {
                this.padding = newPadding;
            }
            if (newSpacing.horizontal > 0 || newSpacing.vertical > 0)
            {
                this.spacing = newSpacing;
            }

            DistributeElements(animation);
        }

        public void DistributeElements(Casper.Animation.Tween.Args animation = null)
        {
            // An empty list only raises an assertion and moves nothing.
            if (elements.Count == 0)
            {
                Flash.Assert.That(false, "No Math.Min(elements.Count, gridCoordinates.columns) > 0.0");
            }
            else
            {
                for (int i = 0; i < elements.Count; i++)
                {
                    Vector2 position = Vector2.Zero;
                    IGridElement element = elements[i];

                    // Each step is built from this element's own size plus spacing and offset. For
                    // example, width 100, horizontal spacing 10 and offset 5 give a step of 115,
                    // so with padding.left 20 the element in column 2 lands at X 250. Elements of
                    // different sizes therefore get different steps.
                    float totalWidth = element.Width + spacing.horizontal;
                    float totalHeight = element.Height + spacing.vertical;

                    //Add the offset to the dimensions
                    totalWidth += offset.horizontal;
                    totalHeight += offset.vertical;

                    if (orientation == GridOrientation.VERTICAL)
                    {
                        gridCoordinates.UpdateSize(new Vector2(element.Height + spacing.vertical, element.Width + spacing.horizontal));

                        // The row index wraps; the column index is clamped to the last column, so
                        // elements beyond capacity share the last column. For example, rows 3,
                        // columns 2 and i = 7 give gridY 1 and gridX min(2, 1) = 1.
                        int gridY = i % gridCoordinates.rows;
                        int gridX = (int)Math.Min(Math.Floor((double)i / (double)gridCoordinates.rows), gridCoordinates.columns - 1);

                        // In both orientations Y starts from padding.down and X from padding.left.
                        position.Y = this.padding.down + gridY * totalHeight;
                        position.X = this.padding.left + gridX * totalWidth;
                    }
                    else
                    {
                        gridCoordinates.UpdateSize(new Vector2(element.Width + spacing.horizontal, element.Height + spacing.vertical));

                        // Wrapped and clamped as in the vertical branch; with columns 4 and rows 2,
                        // i = 9 gives gridX 1 and gridY min(2, 1) = 1.
                        int gridX = i % gridCoordinates.columns;
                        int gridY = (int)Math.Min(Math.Floor((double)i / (double)gridCoordinates.columns), gridCoordinates.rows - 1);

                        position.X = this.padding.left + gridX * totalWidth;
                        position.Y = this.padding.down + gridY * totalHeight;
                    }

                    if (animation != null)
                    {
                        // A GridElement animates through its own return-to-position tween, which
                        // first records its current position, and it receives a clone of the
                        // arguments with the originals added. Any other element gets a plain tween
                        // from its current X and Y to the cell.
                        if (element is GridElement)
                        {
                            GridElement gridElement = element as GridElement;
                            gridElement.SavePosition(gridElement.Position);
                            gridElement.ReturnToPosition(position, animation.Clone<Casper.Animation.Tween.Args>().Add(animation));
                        }
                        else
                        {
                            (new Casper.Animation.Tween(new Casper.Animation.Tween.Params(element)))
                                .Position(element.X, element.Y)
                                .WithArgs(animation)
                                .To(position);
                        }
                    }
                    else
                    {
                        // Without animation the element jumps straight to its cell.
                        element.X = position.X;
                        element.Y = position.Y;
                    }

                    // Every element passes through addElement on each redistribution, not only
                    // newly added ones.
                    addElement(element as DisplayObject);
                }
            }
        }

        #endregion

        public override float Width
        {
            set
            {
                // Setting Width rescales the grid instead of resizing it: scaleX becomes the value
                // divided by the spacing along the orientation's main axis. For example, 200 with
                // horizontal spacing 20 in horizontal orientation gives scaleX 10.
                scaleX = value / (orientation == GridOrientation.VERTICAL ? spacing.vertical : spacing.horizontal);
            }
        }
        public override float Height
        {
            set
            {
                // Uses the same choice of divisor as Width.
                scaleY = value / (orientation == GridOrientation.VERTICAL ? spacing.vertical : spacing.horizontal);
            }
        }

        #region about elements
        public void AddElement(IGridElement gridElement)
        {
            // A duplicate raises an assertion and returns, so this method never adds the same
            // element twice.
            if (elements.Contains(gridElement))
            {
                Flash.Assert.That(false, "Attempted to add a grid element that is already in the grid.");
                return;
            }

            elements.Add(gridElement);
            // Re-running init with the current maximums and settings refreshes the display
            // children before the full redistribution.
            init(gridCoordinates.maxRows, gridCoordinates.maxColumns, this.padding, this.spacing, this.offset);

            DistributeElements();
        }

        public void RemoveElement(IGridElement gridElement)
        {
            if (this.elements.Contains(gridElement) == false)
            {
                Flash.Assert.That(false, "Attempted to remove gridElement that doesn't belong to the grid");
                return;
            }

            this.elements.Remove(gridElement);	//I do it first cause I need it for the next function
            (gridElement as DisplayObject).RemoveFromParent();

            // The row and column counts go back to their maximums before the re-layout.
            this.gridCoordinates.rows = gridCoordinates.maxRows;
            this.gridCoordinates.columns = gridCoordinates.maxColumns;
            init(gridCoordinates.maxRows, gridCoordinates.maxColumns, this.padding, this.spacing, this.offset);

            DistributeElements();
        }

        public void RemoveElementAt(int index)
        {
            // An index outside the list makes the List indexer throw ArgumentOutOfRangeException
            // before anything is removed.
            RemoveElement(this.elements[index]);
        }

        public void RemoveAllElements()
        {
            // Removing the head each time keeps the indices valid. Each pass redistributes the
            // remaining elements, and the last removal leaves an empty list, which reaches the
            // empty-list assertion in DistributeElements.
            while (this.elements.Count > 0)
            {
                RemoveElement(this.elements[0]);
            }
        }

        public void Sort(Comparison<IGridElement> comparison, Casper.Animation.Tween.Args animation = null)
        {
            // List.Sort is not stable, so elements that compare equal may swap order and therefore
            // cells.
            elements.Sort(comparison);

            DistributeElements(animation);
        }

        public void Sort(Casper.Animation.Tween.Args animation = null)
        {
            if (this.elements.Count == 0)
                Flash.Assert.That(false, "Cannot sort because there are no elements in the grid. (grid.elements.Count == 0)");
            else
            {
                // The first element's comparer decides the order of the whole list.
                Comparison<IGridElement> comparison = this.elements[0].Comparer.ComparisonType;
                Sort(comparison, animation);
            }
        }

        public void Sort(IComparer<IGridElement> comparer, Casper.Animation.Tween.Args animation = null)
        {
            // Works like the Comparison overload but takes an IComparer.
            elements.Sort(comparer);

            DistributeElements(animation);
        }
        #endregion
        #region Private
        private void init(int maxRows, int maxColumns, Padding padding, Spacing spacing, Offset offset)
        {
            // Only the maximums are set here; the current rows and columns keep their values.
            this.gridCoordinates.maxRows = maxRows;
            this.gridCoordinates.maxColumns = maxColumns;
            this.padding = padding;
            this.spacing = spacing;
            this.offset = offset;

            gridCoordinates.UpdateSize(new Vector2(spacing.horizontal, spacing.vertical));

            // The list is created on the first init call only; later calls keep the existing
            // elements.
            if (elements == null)
                elements = new List<IGridElement>();

            // Only the first min(count, columns) elements go through addElement here. For example,
            // 5 elements with 3 columns handle indices 0 to 2, and DistributeElements covers the
            // rest.
            for (int i = 0; i < Math.Min(elements.Count, gridCoordinates.columns); i++)
            {
                DisplayObject element = elements[i] as DisplayObject;
                addElement(element);
            }
        }
        #endregion
        #region IFastAccess

        /// <summary>
        /// Only level-1 values are routed by token.
        /// </summary>
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (level == 1)
            {
                switch (token)
                {
                    #region auto added from FastAccessIDTokens



                    #endregion
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Holds the current row and column counts alongside their maximums; DistributeElements divides
    /// and clamps list indices by rows and columns.
    /// </summary>
    public struct Distribution
    {
        public int rows;
        public int columns;

        public int maxRows;
        public int maxColumns;

        public void UpdateSize(Vector2 newSize)
        {
        }
    }
}
