/*
 * A movie clip that serves as a grid item. The IGridElement members are implemented explicitly and
 * forward to the base clip, and the interface's touch events are routed to the clip's Touch
 * events. The clip keeps an index and a type, moves back to a saved position with a tween, and
 * zooms with a scale tween. While a displacement tween runs, IsDisplacing is true and the clip
 * sits above its siblings; when the tween completes, the clip returns to the child slot given by
 * Index.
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
using Flash = Ixtarex.Engine.UI.Flash;
using Casper = Ixtarex.Casper;
using Ixtarex.Logs;
using Ixtarex.Aspects;
using SharedComponents.UserInterface;

namespace SharedComponents.UserInterface.Container
{
    public partial class GridElement : MovieClip, IGridElement, IFastAccess
    {
        #region Casting Interface
        bool IGridElement.Visible
        {
            set
            {
                // Alpha follows visibility, so showing the element again also restores full
                // opacity.
                this.alpha = value ? 1 : 0;
                this.visible = value;
            }
        }

        /// <summary>
        /// Explicit implementations are reached only through an IGridElement reference, and they
        /// write straight to the base clip.
        /// </summary>
        float IGridElement.X
        {
            set
            {
                base.X = value;
            }
        }

        float IGridElement.Y
        {
            set
            {
                base.Y = value;
            }
        }

        float IGridElement.ScaleX
        {
            set
            {
                base.ScaleX = value;
            }
        }

        float IGridElement.ScaleY
        {
            set
            {
                base.ScaleY = value;
            }
        }

        string IGridElement.Name
        {
            set
            {
                base.Name = value;
            }
        }

        /// <summary>
        /// Handlers added through the interface are stored on Touch, so they must be removed
        /// through the interface or through Touch.
        /// </summary>
        event TouchEventHandler IGridElement.CaptureTouchHold
        {
            add
            {
                this.Touch.CaptureTouchHold += value;
            }
            remove
            {
                this.Touch.CaptureTouchHold -= value;
            }
        }

        event TouchEventHandler IGridElement.CaptureTouchMove
        {
            add
            {
                this.Touch.CaptureTouchMove += value;
            }
            remove
            {
                this.Touch.CaptureTouchMove -= value;
            }
        }

        event TouchEventHandler IGridElement.CaptureTouchTap
        {
            add
            {
                this.Touch.CaptureTouchTap += value;
            }
            remove
            {
                this.Touch.CaptureTouchTap -= value;
            }
        }

        event TouchEventHandler IGridElement.TouchTap
        {
            add
            {
                this.Touch.TouchTap += value;
            }
            remove
            {
                this.Touch.TouchTap -= value;
            }
        }

        void IGridElement.BeginDragDrop(TouchEventArgs touchEvent, object data)
        {
            base.BeginDragDrop(touchEvent, data);
        }

        void IGridElement.EndDragDrop()
        {
            base.EndDragDrop();
        }

        void IGridElement.Play()
        {
            base.Play();
        }

        void IGridElement.Stop()
        {
            base.Stop();
        }
        #endregion
        #region Private member

        int _index;
        int _type;

        bool _isDisplacing;

        #endregion
        #region Public properties

        /// <summary>
        /// Index is also the child slot the clip is put back into when a displacement finishes.
        /// </summary>
        public int Index
        {
            get { return _index; }
            protected set { _index = value; }
        }

        public int Type
        {
            get { return _type; }
            protected set
            {
                _type = value;
                // The type is mirrored into Tag.
                this.Tag = value;
            }
        }

        /// <summary>
        /// Write-only; assigning a value forwards it to SavePosition.
        /// </summary>
        public Vector2 SavedPosition
        {
            set
            {
                this.SavePosition(value);
            }
        }

        public bool IsDisplacing
        {
            get { return _isDisplacing; }
            protected set
            {
                // Setting true brings the clip to the front before the flag changes. Setting false
                // leaves the stacking order alone; displacementCompleted restores it.
                if (value == true)
                {
                    BringToFront();
                }

                _isDisplacing = value;
            }
        }
        #endregion
        #region Protected member

        protected bool isZoomed = false;

        protected Casper.Animation.Tween displacementTween;
        protected Casper.Animation.Tween zoomTween;

        #endregion
        #region Contructors & public methods

        public GridElement()
            : base()
        {
            FastAccess.Access(this);
        }

        public GridElement(int index, int type)
            : base()
        {
            FastAccess.Access(this);
            // Index and Type have protected setters, so apart from subclasses only this
            // constructor sets them.
            this.Index = index;
            this.Type = type;
        }

        /// <summary>
        /// This movieClip will appear above the others
        /// </summary>
        public void BringToFront()
        {
            // The last child index is the top of the parent's list. This needs a parent: when
            // Parent is null, the call throws.
            this.Parent.MoveChildAt(this, this.Parent.NumChildren - 1);
        }

        /// <summary>
        /// This movie is affected by double tap and sorting animations
        /// </summary>
        /// <param name="newPosition">Where the movie will return to (the saved position)</param>
        public void SavePosition(Vector2? newPosition = null)
        {
            // Saving position is to allow elements to have a return
            // position that is different to their current positon
        }

        /// <summary>
        /// This movie will return to its saved position
        /// </summary>
        /// <param name="position">Position to return to</param>
        /// <param name="tweenProperties">Casper arguments for the animation</param>
        public void ReturnToPosition(Vector2 position, Casper.Animation.Tween.Args tweenProperties = null)
        {
            // A running displacement tween is killed first so that two position tweens never drive
            // the clip at once.
            if (IsDisplacing)
                displacementTween.Kill();

            this.SavedPosition = position;

            // Null arguments fall back to DefaultArgs.
            if (tweenProperties == null)
            {
                //Default values
                tweenProperties = new Casper.Animation.Tween.DefaultArgs();
            }
            ReturnToPosition(tweenProperties);
        }

        public virtual void ZoomIn()
        {
            ZoomTo(2.0f, new Casper.Animation.Tween.DefaultArgs() { time = 0.1f, onComplete = zoomingCompleted });
            // The flag changes as soon as the tween starts, not when it finishes.
            isZoomed = true;
        }
        public virtual void ZoomOut()
        {
            ZoomTo(1.0f, new Casper.Animation.Tween.DefaultArgs() { time = 0.1f, onComplete = zoomingCompleted });
            isZoomed = false;
        }
        public virtual void BeginSortingAnimation()
        {
            // The flag check keeps repeated calls from restarting the zoom.
            if (isZoomed == false)
                ZoomIn();
        }
        public virtual void EndSortingAnimation()
        {
            if (isZoomed == true)
                ZoomOut();
        }
        #endregion
        #region Protected methods
        protected void ReturnToPosition(Casper.Animation.Tween.Args tweenProperties)
        {
            // Setting IsDisplacing brings the clip to the front for the whole tween.
            IsDisplacing = true;
            // The tween runs from the current X and Y to the saved position, with
            // displacementCompleted added as the completion callback.
            displacementTween = new Casper.Animation.Tween(new Casper.Animation.Tween.Params(this));
            (displacementTween.WithArgs(tweenProperties.Add(new Casper.Animation.Tween.DefaultArgs() { onComplete = displacementCompleted })))
            .Position(X, Y)
            .To(new Vector2(_savedPos.X, _savedPos.Y));
        }
        /// <summary>
        /// The target scale is applied to both axes, starting from the scale at the time of the
        /// call; for example, 2.0 takes a clip at scale 1 to twice its width and height.
        /// </summary>
        protected void ZoomTo(float scaleTarget, Casper.Animation.Tween.Args tweenProperties = null)
        {
            if (tweenProperties == null)
            {
                tweenProperties = new Casper.Animation.Tween.DefaultArgs()
                {
                }
                ;
            }
            (
                zoomTween = new Casper.Animation.Tween(new Casper.Animation.Tween.Params(this))
            )
            .WithArgs(tweenProperties)
            .Scale(ScaleX, ScaleY)
            .To(new Vector2(scaleTarget, scaleTarget));
            // Zooming also lifts the clip above its siblings.
            BringToFront();
        }

        protected void ZoomTo(Casper.Animation.Tween.Args tweenProperties)
        {
            (
                zoomTween = new Casper.Animation.Tween(new Casper.Animation.Tween.Params(this))
            )
            .WithArgs(tweenProperties)
            .Scale(ScaleX, ScaleY)
            .To(new Vector2(ScaleX, ScaleY));
            BringToFront();
        }
        #endregion
        #region Private methods
        private void displacementCompleted(Casper.Animation.Tween tween, object param)
        {
            // Clears the flag and moves the clip back to child slot Index, so Index must be a
            // valid position in the parent.
            IsDisplacing = false;
            this.Parent.SetChildIndex(this, Index);
        }
        private void zoomingCompleted(Casper.Animation.Tween tween, object param)
        {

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
