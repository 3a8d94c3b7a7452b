/*
 * Gives a display clip a grid index, a type, a remembered slot position and optional tweened
 * movement and scaling, so a grid can move and resize it without knowing how it animates. A caller
 * stores a slot with SavePosition and later sends the element back with ReturnToPosition; with
 * tween arguments the move is animated through displacementTween, otherwise it is instant.
 * IsDisplacing stays true from the start of an animated move until its completion callback runs.
 * Zooming follows the same pattern through zoomTween, and at most one tween of each kind is kept
 * at a time. Subclasses supply the tween arguments and zoom or sorting behaviour; the base
 * versions do nothing or return null.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Aspects;
using FP = Ixtarex.Engine.FP;
using Converter = Ixtarex.Engine.Converter;

using Ixtarex.Casper.Animation;

namespace SharedComponents.UserInterface.Container
{
    [FastAccess]
    public class GridElement : MovieClip, IGridElement
    {
        #region Fields and Properties
        /// <summary>
        /// Position of the element within the grid, set at construction or by subclasses.
        /// </summary>
        public int Index {get; protected set;}
        public int Type {get; protected set;}

        public Vector2 SavedPosition {get; set;}

        /// <summary>
        /// True only while a tweened return to position is running; set in
        /// ReturnToPosition(Tween.Args) and cleared in displacementCompleted, and a grid can read
        /// it to avoid retargeting an element still in motion.
        /// </summary>
        public bool IsDisplacing {get; protected set;} = false;

            /// <summary>
            /// Holds the running move tween, so a new move can kill it first, and goes back to null
            /// when the tween completes.
            /// </summary>
            protected Tween displacementTween;
            protected Tween zoomTween;

        protected bool isZoomed = false;
        #endregion

        #region Constructors
        public GridElement()
        {}

        /// <summary>
        /// Turning off MouseChildren makes touches on inner clips report this element as their
        /// target, which lets a grid test the touch target against IGridElement.
        /// </summary>
        public GridElement(int index, int type)
        {
            this.MouseChildren = false;
            this.Index = index;
            this.Type = type;
        }
        #endregion

        #region IGridElement methods and properties
        public void BringToFront()
        {
            // The highest child index is drawn last, so moving this element there places it above
            // its siblings.
            Parent.SetChildIndex(this, Parent.NumChildren - 1);
        }

        /// <summary>
        /// Returning null makes ReturnToPosition place the element at once; subclasses return
        /// arguments to animate it.
        /// </summary>
        public virtual Tween.Args GetDisplacementTweenProperties()
        {
            return null;
        }

        public virtual Tween.Args GetZoomTweenProperties()
        {
            return null;
        }

        public void SavePosition(Vector2? newPosition = null)
        {
            // With no argument the current X and Y become the saved slot.
            SavedPosition = newPosition.HasValue ? newPosition.Value : new Vector2(X, Y);
        }

        public void ReturnToPosition(Vector2 position, Tween.Args tweenProperties = null)
        {
            // The given arguments are written to directly, so the caller's object ends up holding
            // the target X and Y.
            if(tweenProperties != null)
            {
                tweenProperties.X = position.X;
                tweenProperties.Y = position.Y;
                ReturnToPosition(tweenProperties);
            }
            else
            {
                X = position.X;
                Y = position.Y;
            }
        }

        public virtual void ZoomIn()
        {}

        public virtual void ZoomOut()
        {}

        public virtual void BeginSortingAnimation()
        {}

        public virtual void EndSortingAnimation()
        {}

        //Undesired behavior of the explicit interface
        bool IGridElement.Visible {
            get { return Visible; }
            set { Visible = value; }
        }
        float IGridElement.X {
            get { return X; }
            set { X = value; }
        }
        float IGridElement.Y {
            get { return Y; }
            set { Y = value; }
        }
        float IGridElement.ScaleX {
            get { return ScaleX; }
            set { ScaleX = value; }
        }
        float IGridElement.ScaleY {
            get { return ScaleY; }
            set { ScaleY = value; }
        }
        string IGridElement.Name {
			get { return Name; }
			set { Name =  value; }
		}

        event TouchEventHandler IGridElement.CaptureTouchHold {
            add { CaptureTouchHold += value; }
            remove { CaptureTouchHold -= value; }
        }

        event TouchEventHandler IGridElement.CaptureTouchMove {
            add { CaptureTouchMove += value; }
            remove { CaptureTouchMove -= value; }
        }

        event TouchEventHandler IGridElement.CaptureTouchTap {
            add { CaptureTouchTap += value; }
            remove { CaptureTouchTap -= value; }
        }

        event TouchEventHandler IGridElement.TouchTap {
            add { TouchTap += value; }
            remove { TouchTap -= value; }
        }

        /// <summary>
        /// Explicit interface members forward to the MovieClip members with the same names, so
        /// callers holding only an IGridElement reach the clip's own state and events.
        /// </summary>
        void IGridElement.BeginDragDrop(Ixtarex.Engine.UI.Flash.Display.TouchEventArgs touchEvent, object data) => base.BeginDragDrop(touchEvent, data);
        void IGridElement.EndDragDrop() => base.EndDragDrop();
        void IGridElement.Play() => base.Play();
        void IGridElement.Stop() => base.Stop();
        #endregion

        #region Protected helpers
        protected void ReturnToPosition(Tween.Args tweenProperties)
        {
            if(displacementTween != null){
                displacementTween.Kill();
            }

            // Set before the tween starts so the flag is already true when Tween.To returns.
            IsDisplacing = true;
            tweenProperties.OnComplete = displacementCompleted;
            tweenProperties.Overwrite = false;

            displacementTween = Tween.To(this, tweenProperties);
        }

        /// <summary>
        /// Works like ReturnToPosition but for scale: both axes get the same target, animated if
        /// arguments are given, applied at once otherwise.
        /// </summary>
        protected void ZoomTo(float scaleTarget, Tween.Args tweenProperties = null)
        {
            if(tweenProperties != null)
            {
                tweenProperties.ScaleX = tweenProperties.ScaleY = scaleTarget;
                ZoomTo(tweenProperties);
            }else{
                ScaleX = ScaleY = scaleTarget;
            }
        }

        protected void ZoomTo(Tween.Args tweenProperties)
        {
            if(zoomTween != null)
            {
                zoomTween.Kill();
            }

            tweenProperties.Overwrite = false;
            tweenProperties.OnComplete = zoomingCompleted;

            zoomTween = Tween.To(this, tweenProperties);
        }
        #endregion

        #region Tween callbacks
        void displacementCompleted(Tween tween, object param)
        {
            // Clearing the reference marks that no move is running, so the next ReturnToPosition
            // has nothing to kill.
            IsDisplacing = false;
            displacementTween = null;
        }

        void zoomingCompleted(Tween tween, object param)
        {
            zoomTween = null;
        }
        #endregion
    }
}
