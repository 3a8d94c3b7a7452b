/*
 * Adds touch handling to a Grid's elements. A touch-begin handler on each element picks one of two
 * modes. In normal mode it starts a drag and listens for touch end and tap, and a tap sends an
 * element event when interaction is enabled. In sorting mode it starts a drag that, on a tap, ends
 * the drag and sorts the grid. The handlers work through each element's InteractiveExtensions, and
 * currentlyDraggingElement holds the element of the latest touch begin.
 */
using System;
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
using Ixtarex.Logs;
using Ixtarex.Aspects;

namespace SharedComponents.UserInterface.Container
{
    /// <summary>
    /// Grid that holds IGridElements 
    /// </summary>
    public partial class InteractiveGrid : Grid, IFastAccess
    {
        #region member

        /// <summary>
        /// Gates the tap events in OnTouchTap.
        /// </summary>
        public bool isInteractionEnabled;
        /// <summary>
        /// Chooses between drag and sorting on touch begin, and allows swaps during a move.
        /// </summary>
        public bool isSortingActive;
        protected IGridElement currentlyDraggingElement;

        #endregion
        #region methodsPublic

        public void AddInteractionListeners()
        {
            // Attaches OnTouchBegin to every element currently in the list; elements added later
            // are not covered.
            for (int i = 0; i < elements.Count; i++)
            {
                IGridElement gridElement = elements[i];
                addListenersToDetectAction(gridElement);
            }
        }

        public void RemoveInteractionListeners()
        {
            // Also detaches OnTouchEnd, which DraggingElementActionBegin attaches.
            for (int i = 0; i < elements.Count; i++)
            {
                IGridElement gridElement = elements[i];
                removeListenersToDetectAction(gridElement);
            }
        }

        public virtual void OnTouchBegin(object sender, TouchEventArgs touchEvent)
        {
            var v = touchEvent.STO;

            if (!isSortingActive)
            {
                // A touch without an STO value is ignored in both modes.
                if (v != null)
                    DraggingElementActionBegin(sender, touchEvent);
            }
            else
            {
                if (v != null)
                    SortingElementsActionBegin(sender, touchEvent);
            }
        }

        #endregion
        #region methodsProtectedComponents

        protected virtual void OnTouchEnd(object sender, TouchEventArgs touchEvent)
        {
        }
        #endregion

        #region help methodsProtected

        protected virtual void addListenersToDetectAction(IGridElement gridElement)
        {
            gridElement.InteractiveExtensions.CaptureTouchBegin += OnTouchBegin;
        }

        protected virtual void removeListenersToDetectAction(IGridElement gridElement)
        {
            gridElement.InteractiveExtensions.CaptureTouchBegin -= OnTouchBegin;
            gridElement.InteractiveExtensions.CaptureTouchEnd -= OnTouchEnd;
        }


        /// <summary>
        /// Detects if the actual action is to double tap 
        /// or a to press and drag (Double tap will send a message using dispatch event.
        /// The current elmenet will be sent )
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="touchEvent"></param>
        protected virtual void DraggingElementActionBegin(object sender, TouchEventArgs touchEvent)
        {
            currentlyDraggingElement = sender as IGridElement;
            // Detaching before attaching leaves a single OnTouchEnd handler and a single
            // OnTouchTap handler, even when the same element is touched again.
            currentlyDraggingElement.InteractiveExtensions.CaptureTouchEnd -= OnTouchEnd;
            currentlyDraggingElement.InteractiveExtensions.CaptureTouchTap -= OnTouchTap;
            currentlyDraggingElement.InteractiveExtensions.CaptureTouchEnd += OnTouchEnd;
            currentlyDraggingElement.InteractiveExtensions.CaptureTouchTap += OnTouchTap;

            // The offset is the element's position minus the touch point, so the element keeps its
            // grab point during the drag. An element at (100, 50) touched at (120, 70) gets an
            // offset of (-20, -20).
            touchEvent.AddOffset(((IGridElement)sender).Position - touchEvent.Position);

            currentlyDraggingElement.InteractiveExtensions.BeginDragDrop(touchEvent);
        }

        /// <summary>
        /// Save the current element. Detect the target element and swap them. 
        /// When double tap it sends to the grid(dispatch event) the information about the current element
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="touchEvent"></param>
        protected virtual void SortingElementsActionBegin(object sender, TouchEventArgs touchEvent)
        {
            currentlyDraggingElement = sender as IGridElement;
            // This tap handler detaches itself on the first tap it handles.
            currentlyDraggingElement.InteractiveExtensions.CaptureTouchTap += CurrentlyDragging_CaptureTouchTap;

            touchEvent.AddOffset(((IGridElement)sender).Position - touchEvent.Position);
            currentlyDraggingElement.InteractiveExtensions.BeginDragDrop(touchEvent);
        }

        protected virtual void OnTouchTap(object sender, TouchEventArgs touchEvent)
        {
            var v = touchEvent.STO;
            // Taps are ignored while interaction is disabled or when the event carries no STO
            // value.
            if (!isInteractionEnabled) return;
            if (v == null) return;
            // The STO value and its full type name are passed to onElementTappedSendEvent.
            onElementTappedSendEvent(v, v.GetType().FullName);
        }

        protected virtual void CurrentlyDragging_CaptureTouchTap(object sender, TouchEventArgs touchEvent)
        {
            // Acts only when the dragged object is a grid element; it then stops listening, ends
            // the drag and sorts.
            if (touchEvent.DraggingObject is IGridElement ge)
            {
                ge.InteractiveExtensions.CaptureTouchTap -= CurrentlyDragging_CaptureTouchTap;
                ge.InteractiveExtensions.EndDragDrop();

                startSorting();
            }
        }

        /// <summary>
        /// Sort and re-distribute all the grid elements
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void startSorting(object sender = null, EventArgs e = null)
        {
            // Sorts with the first element's comparer and no animation. The optional parameters
            // let this method serve as an event handler.
            Sort();
        }

        /// <summary>
        /// Detects the element above the actual. 
        /// Activate sorting mode. Detect when the  element recive the see event. Swap both elements
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="touchEvent"></param>
        protected virtual void DraggableElement_CaptureTouchMove(object sender, TouchEventArgs touchEvent)
        {
            IGridElement currentElement = sender as IGridElement;

            var v = touchEvent.STO;
            if (!isSortingActive) return;
            if (v == null) return;

            // Hit-tests the touch point against each element's parent and swaps with the first
            // element the test returns, so at most one swap happens per move.
            for (var i = 0; i < elements.Count; i++)
            {
                IGridElement gridElement = elements[i];

                if (gridElement.Parent.DisplayHitTestPixel(touchEvent.Position.X, touchEvent.Position.Y) == gridElement)
                {
                    swapElements(currentElement, gridElement);
                    break;
                }
            }
        }

        /// <summary>
        /// Swap two elements
        /// </summary>
        /// <param name="current"></param>
        /// <param name="target"></param>
        protected virtual void swapElements(IGridElement current, IGridElement target)
        {
            // Both Value and list slot are exchanged. For example, current at slot 2 with Value 5
            // and target at slot 4 with Value 9 end with current at slot 4 holding 9 and target at
            // slot 2 holding 5. The new order is then laid out without animation.
            int targetValue = target.Value;
            target.Value = current.Value;
            current.Value = targetValue;

            int targetIndex = getIndexOf(target);
            int currentIndex = getIndexOf(current);

            this.elements[targetIndex] = current;
            this.elements[currentIndex] = target;

            DistributeElements();
        }

        /// <summary>
        /// Deactivate the sorting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void stopSorting(object sender = null, EventArgs e = null)
        {
            // A ChallengesMapGrid gets the touch-begin listener on its hardLotterButton back
            // before sorting is switched off.
            ChallengesMapGrid challengesMapGrid = this as ChallengesMapGrid;
            if (challengesMapGrid != null == true)
            {
                addListenersToDetectAction(challengesMapGrid.hardLotterButton);
            }

            isSortingActive = false;
        }

        #endregion
        #region IFastAccess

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
}
