/*
 * Turns a grid into one whose elements can be dragged, and rearranged by touching and holding one
 * of them. A touch on an element, while interaction is enabled, makes it the dragged element and
 * starts listening for whichever comes first: a move, which means a plain drag, or a hold, which
 * starts sorting mode. In sorting mode every element reacts to the dragged element passing over it
 * by trading saved slots, and a tap ends the mode. When the touch ends, the dragged element tweens
 * back to its saved slot and zooms out. AddInteractionListeners must be called before any of this
 * happens.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using FP = Ixtarex.Engine.FP;
using Converter = Ixtarex.Engine.Converter;

namespace SharedComponents.UserInterface.Container
{
  [FastAccess]
  public class InteractiveGrid : Grid
  {
    #region Fields and Properties
    /// <summary>
    /// Starts false, so touches are ignored until a caller enables interaction.
    /// </summary>
    public bool isInteractionEnabled = false;
    public bool isSortingActive = false;
    /// <summary>
    /// The element under the finger between touch begin and touch end; null when nothing is being
    /// dragged.
    /// </summary>
    protected IGridElement currentlyDraggingElement;
    protected Vector2 lastDraggedPosition;
    #endregion

    #region Constructors
    public InteractiveGrid(int rows = 1, int columns = 1) : base(rows, columns) {}
    public InteractiveGrid() : base(1, 1) {}
    #endregion

    #region Methods
    //Interaction methods & helpers
    public void AddInteractionListeners()
    {
      TouchBegin += OnTouchBegin;
      TouchEnd += OnTouchEnd;
    }

    public void RemoveInteractionListeners()
    {
      TouchBegin -= OnTouchBegin;
      TouchEnd -= OnTouchEnd;
    }

    public virtual void OnTouchBegin(object sender, TouchEventArgs touchEvent)
    {
      // Touches whose target is not a grid element fall through without starting a drag.
      if(isInteractionEnabled && touchEvent.Target is IGridElement)
      {
        currentlyDraggingElement = touchEvent.Target as IGridElement;
        currentlyDraggingElement.BringToFront();
        currentlyDraggingElement.ZoomIn();
        currentlyDraggingElement.BeginDragDrop(touchEvent, sender);
        lastDraggedPosition = new Vector2(currentlyDraggingElement.X, currentlyDraggingElement.Y);
        addListenersToDetectAction(currentlyDraggingElement);
        // Stopping propagation keeps the grid's ancestors from also handling the touch that
        // started the drag.
        touchEvent.StopPropaggation();
      }
    }

    protected virtual void OnTouchEnd(object sender, TouchEventArgs touchEvent)
    {
      if(currentlyDraggingElement != null)
      {
        // SavedPosition may have been changed by swaps during sorting, so the element returns to
        // its newest slot rather than where the drag began.
        currentlyDraggingElement.ReturnToPosition(currentlyDraggingElement.SavedPosition, currentlyDraggingElement.GetDisplacementTweenProperties());
        currentlyDraggingElement.ZoomOut();
        removeListenersToDetectAction(currentlyDraggingElement);
        currentlyDraggingElement = null;
      }
    }

    protected virtual void addListenersToDetectAction(IGridElement gridElement)
    {
      if(gridElement != null)
      {
        // Hold and move both listen for the first gesture; each handler removes both
        // subscriptions, so only one of them ever acts per touch.
        gridElement.CaptureTouchHold += SortingElementsActionBegin;
        gridElement.CaptureTouchMove += DraggingElementActionBegin;
      }
    }

    protected virtual void removeListenersToDetectAction(IGridElement gridElement)
    {
      if(gridElement != null)
      {
        gridElement.CaptureTouchHold -= SortingElementsActionBegin;
        gridElement.CaptureTouchMove -= DraggingElementActionBegin;
      }
    }

    protected virtual void DraggingElementActionBegin(object sender, TouchEventArgs touchEvent)
    {
      //this is the signal of a dragging action
      removeListenersToDetectAction(currentlyDraggingElement);
    }

    protected virtual void SortingElementsActionBegin(object sender, TouchEventArgs touchEvent)
    {
      //this is the signal of a drag&hold action
      removeListenersToDetectAction(currentlyDraggingElement);
      // After this subscription, a tap on the grid reaches OnTouchTap and ends sorting.
      TouchTap += OnTouchTap;
      startSorting();
    }

    protected virtual void OnTouchTap(object sender, TouchEventArgs touchEvent)
    {
      //this is the signal to finish the sorting action
      if(isSortingActive)
      {
        stopSorting();
      }
    }

    protected virtual void CurrentlyDragging_CaptureTouchTap(object sender, TouchEventArgs touchEvent)
    {
        stopSorting();
    }

    //Sorting methods & helpers
    protected virtual void startSorting(object sender = null, EventArgs e = null)
    {
      isSortingActive = true;

      foreach(IGridElement element in elements)
      {
        // Every element, the dragged one included, now reports moves over it, so passing the
        // dragged element over a neighbour can trigger a swap.
        element.CaptureTouchMove += DraggableElement_CaptureTouchMove;      
        element.BeginSortingAnimation();
      }
    }

    protected virtual void DraggableElement_CaptureTouchMove(object sender, TouchEventArgs touchEvent)
    {
      if(isSortingActive && currentlyDraggingElement != null)
      {
        IGridElement target = touchEvent.CurrentTarget as IGridElement;
        // A neighbour still tweening to its slot is skipped, so one pass over it swaps once rather
        // than on each move event.
        if(!target.IsDisplacing)
        {
          swapElements(currentlyDraggingElement, target);
        }
      }
    }

    protected virtual void swapElements(IGridElement current, IGridElement target)
    {
      // Example: the dragged element is saved at (0,0) and the target at (100,0); the target
      // tweens to (0,0) and the dragged element's saved slot becomes (100,0), which is where it
      // lands on touch end.
      Vector2 tmp = target.SavedPosition;

      target.SavedPosition = currentlyDraggingElement.SavedPosition;
      target.ReturnToPosition(target.SavedPosition, target.GetDisplacementTweenProperties());

      currentlyDraggingElement.SavedPosition = tmp;
    }

    protected virtual void stopSorting(object sender = null, EventArgs e = null)
    {
      // Undoes startSorting element by element, removing the move handler and ending each sorting
      // animation.
      foreach(IGridElement element in elements)
      {
        element.CaptureTouchMove -= DraggableElement_CaptureTouchMove;
        element.EndSortingAnimation();
      }

      isSortingActive = false;
    }
    #endregion
  }
}
