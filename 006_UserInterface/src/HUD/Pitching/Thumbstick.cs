/*
 * A virtual thumbstick that follows one touch at a time. Once on a stage, it listens for DOWN on
 * its tip and on the stage; a touch accepted by OnDown records its id and an origin, then
 * subscribes MOVE and UP. Each matching move turns the offset from the origin into an up-positive
 * value at most 1 long, rotates the tip, base and arrow to its angle, and raises Moved; release
 * raises Released and can slide the tip back. Write-only properties set how later touches are
 * handled, and Enabled or stage removal adds or drops the touch listeners.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Controls;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;

namespace UserInterface.HUD.Pitching
{
    public partial class Thumbstick : MovieClip, IFastAccess
    {
        public MovieClip thumbBase;
        public MovieClip thumbTip;
        public MovieClip thumbArrow;

        /// <summary>
        /// Multiplying radians by this gives degrees; for example, π/2 becomes 90.
        /// </summary>
        private const double RadiansToDegreesFactor = 180 / Math.PI;
        /// <summary>
        /// Offset length, in stage units, at which the value reaches length 1; set to 68 in the
        /// constructor.
        /// </summary>
        private readonly float _radius;
        /// <summary>
        /// -1 means no touch is tracked; OnDown accepts a new touch only then.
        /// </summary>
        private int _touchId;
        private bool _pressed;
        private float _movementLength;
        /// <summary>
        /// Set to true once a drag's offset exceeds the movement threshold; reset on each press.
        /// </summary>
        private bool _moved;
        private bool _directInteraction;
        /// <summary>
        /// Copied from ShowTipWhenPressed at each press and passed to every event of that touch.
        /// </summary>
        private bool _tipShown;
        private bool _interactive;
        private float __movement_threshold;
        private bool _slideBackEnabled;
        private bool _anchoredVisuals;
        private bool _anchoredInteraction;
        private bool _moveToTouchPoint;
        private MovieClip _listenClip;
        private bool __interaction_relative_to_touch;
        private bool _showTipWhenPressed;
        private bool _alwaysVisible;
        private bool _enabled;
        private Rectangle _interactionArea;
        /// <summary>
        /// Stage point that offsets are measured from; set on each press.
        /// </summary>
        private Vector2 _origin;
        /// <summary>
        /// Last value sent in events; zeroed on press and kept after release.
        /// </summary>
        private Vector2 _value;

        public event ThumbstickEventHandler Pressed;
        public event ThumbstickEventHandler Moved;
        public event ThumbstickEventHandler Released;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Thumbstick()
        {

            // The base, arrow and tip are set not to take pointer input, either themselves or
            // through their children.
            this.thumbBase.mouseEnabled = false;
            this.thumbBase.mouseChildren = false;

            this.thumbArrow.mouseEnabled = false;
            this.thumbArrow.mouseChildren = false;

            this.thumbTip.mouseEnabled = false;
            this.thumbTip.mouseChildren = false;

            // Centring the pivot makes the tip rotate about its middle.
            this.thumbTip.pivotPoint = new Point(this.thumbTip.width * 0.5f, this.thumbTip.height * 0.5f);

            _radius = 68;

            _touchId = -1;

            _movementLength = 0;
            _directInteraction = true;

            _pressed = false;
            __movement_threshold = 0;

            _slideBackEnabled = false;
            _anchoredVisuals = true;
            _anchoredInteraction = false;
            _moveToTouchPoint = false;

            // Touch listeners follow stage membership through these two handlers.
            this.AddEventListener(MovieClip.EventType.ADDED_TO_STAGE, this.OnAddedToStage);
            this.AddEventListener(MovieClip.EventType.REMOVED_FROM_STAGE, this.OnRemovedFromStage);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            // A zero offset gives the tip and base rotation 0 and the arrow 90, and hides the
            // arrow.
            this.SetRotation(thumbTip, 0, 0);
        }

        /// <summary>Where on the stage a touch that no other control takes starts the stick.</summary>
        public Rectangle InteractionArea
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // OnDown compares this area with the touch's stage position for touches that land
                // on the bare stage.
                this._interactionArea = value;
            }
        }

        public float MovementThreshold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A drag counts as moved only when its offset length exceeds this value; 0 means
                // any non-zero offset counts.
                this.__movement_threshold = value;
            }
        }

        /// <summary>A fixed stick stays where it is; a free one follows the touch.</summary>
        public bool Fixed { get; set; }

        public bool AutoReset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // When true, OnRelease calls MoveBackToStart after raising Released.
                this._slideBackEnabled = value;
            }
        }

        public bool AnchoredVisuals
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._anchoredVisuals = value;
            }
        }

        public bool AnchoredInteraction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._anchoredInteraction = value;
            }
        }

        public bool MoveToTouchPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._moveToTouchPoint = value;
            }
        }

        public MovieClip ListenClip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Releases then come from the new clip's UP event instead of the stage's.
                if (_stage != null)
                    this._stage.RemoveEventListener(MovieClip.EventType.UP, this.OnRelease);

                this._listenClip = value;

                // A null value leaves no listen clip subscribed.
                if (value != null)
                    value.AddEventListener(MovieClip.EventType.UP, this.OnRelease);
            }
        }

        public bool InteractionRelativeToTouchPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.__interaction_relative_to_touch = value;
            }
        }

        public bool ShowTipWhenPressed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._showTipWhenPressed = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveBackToStart(Tween tween = null, object param = null)
        {
            // Only the rotation resets; _value keeps its last reading until the next press.
            this.SetRotation(thumbTip, 0, 0);
        }

        public bool AlwaysVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Turning this off only sets alpha to 0; part visibility stays as it was.
                this._alwaysVisible = value;
                if (value)
                {
                    this.alpha = 1.0f;
                    thumbBase.Visible = true;
                    thumbTip.Visible = true;
                    thumbArrow.Visible = false;
                }
                else
                {
                    this.alpha = 0f;
                }
            }
        }

        public bool Enabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Listeners are added or removed only when the state changes, so setting the same
                // value twice does not subscribe twice.
                if (value && !this._enabled)
                    AddTouchListeners();
                else if (!value && this._enabled)
                    RemoveTouchListeners();

                this._enabled = value;
            }
        }

        #region Private

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddedToStage(object sender, EventArgs e)
        {
            this.AddTouchListeners();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRemovedFromStage(object sender, EventArgs e)
        {
            this.RemoveTouchListeners();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddTouchListeners()
        {
            // Dragging starts from a DOWN on the tip, or on the free stage inside the interaction area.
            this.thumbTip.AddEventListener(MovieClip.EventType.DOWN, this.OnDown);
            // With no stage yet, only the tip listens for DOWN.
            this._stage?.AddEventListener(MovieClip.EventType.DOWN, this.OnDown);
            this.AddEventListener(MovieClip.EventType.REMOVED_FROM_STAGE, this.OnRemovedFromStage);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveTouchListeners()
        {
            this.thumbTip.RemoveEventListener(MovieClip.EventType.DOWN, this.OnDown);
            this.RemoveEventListener(MovieClip.EventType.DOWN, this.OnDown);
            this._stage?.RemoveEventListener(MovieClip.EventType.DOWN, this.OnDown);
            this.RemoveEventListener(MovieClip.EventType.REMOVED_FROM_STAGE, this.OnRemovedFromStage);

            // An active touch loses its stage MOVE listener and is forgotten, so the next DOWN
            // starts a fresh touch.
            if (this._touchId != -1)
            {

                if (this._stage != null)
                {
                    this._stage.RemoveEventListener(MovieClip.EventType.MOVE, this.OnMove);
                }

                this._touchId = -1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDown(object sender, TouchEventArgs e)
        {
            // The first finger down wins. Others are ignored until it is released. On the stage, only
            // a touch inside the interaction area that hit no other control counts.
            if (e.CurrentTarget == this._stage && (e.Target != this._stage || !this._interactionArea.ContainsPoint(e.StagePos)))
                return;
            // Later fingers are ignored while a touch is tracked; a touch that reaches both the
            // tip and the stage listener is taken only once, because the id is set on the first.
            if (this._touchId == -1)
            {
                this._touchId = e.touchInfo.Id;
                // A fixed stick measures from its centre, a free one from where the finger went down.
                this._origin = this.Fixed ? this.LocalToGlobal(Vector2.Zero) : e.StagePos;
                // Each press starts from a zero value and an unmoved state.
                this._value = Vector2.Zero;
                this._moved = false;
                this._pressed = true;
                this._tipShown = this._showTipWhenPressed;
                // UP and MOVE are heard on the tip's parent for touches that began on the tip.
                this.thumbTip.Parent.AddEventListener(MovieClip.EventType.UP, this.OnRelease);
                this.thumbTip.Parent.AddEventListener(MovieClip.EventType.MOVE, this.OnMove);
                if (e.CurrentTarget == this._stage)
                {
                    // A touch of the free stage moves and lifts there, outside the tip's parent.
                    this._stage.AddEventListener(MovieClip.EventType.UP, this.OnRelease);
                    this._stage.AddEventListener(MovieClip.EventType.MOVE, this.OnMove);
                }
                // Pressed reports a zero value with moved false.
                this.Pressed?.Invoke(this._value, e.StagePos, false, this._tipShown);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMove(object sender, TouchEventArgs e)
        {
            // The angle and the value come from the touch's stage point, measured from the origin; the
            // value is up-positive and at most 1 long (the stick's radius).
            if (this._touchId == e.touchInfo.Id)
            {
                Vector2 offset = e.StagePos - this._origin;
                // Once the threshold is passed, |= keeps _moved true for the rest of the drag.
                this._moved |= offset.Length > this.__movement_threshold;
                // Dividing by the larger of length and radius caps the value: offset (34, -51) has
                // length 61.3, under 68, so the value is (0.5, 0.75); offset (136, 0) gives (1,
                // 0). A zero offset is divided by 68 and gives zero.
                this._value = new Vector2(offset.X, -offset.Y) / System.Math.Max(offset.Length, this._radius);
                this.SetRotation(this.thumbTip, offset.X, offset.Y);
                this.Moved?.Invoke(this._value, e.StagePos, this._moved, this._tipShown);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetRotation(DisplayObject displayObject, float x, float y)
        {
            // - y because thumbstic's y axis is built in the opposite direction from movieclip's y axis
            double radians = Math.Atan2(-y, x);

            double degrees = radians * RadiansToDegreesFactor;

            // Example: x 0 and y -10, a finger above the origin, give Atan2(10, 0) = 90 degrees,
            // and the arrow gets 180.
            displayObject.rotation = ((float)degrees);

            // wheel and tips share this code
            this.thumbBase.rotation = ((float)degrees);

            this.thumbArrow.rotation = ((float)(degrees + 90));

            // The arrow hides at zero offset and shows for any other offset.
            this.thumbArrow.visible = x != 0 || y != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRelease(object sender = null, TouchEventArgs e = null)
        {
            // A call with no event args releases the tracked touch whatever its id; with no
            // tracked touch, nothing happens.
            if (this._touchId != -1 && (e == null || this._touchId == e.touchInfo.Id))
            {
                this._touchId = -1;
                this._pressed = false;
                this.thumbTip.Parent.RemoveEventListener(MovieClip.EventType.UP, this.OnRelease);
                this.thumbTip.Parent.RemoveEventListener(MovieClip.EventType.MOVE, this.OnMove);
                // Stage listeners are dropped too, which covers touches that began on the stage.
                this._stage?.RemoveEventListener(MovieClip.EventType.UP, this.OnRelease);
                this._stage?.RemoveEventListener(MovieClip.EventType.MOVE, this.OnMove);
                // Without event args, the reported position falls back to the origin. Released
                // fires before any slide back, so handlers see the tip still turned.
                this.Released?.Invoke(this._value, e?.StagePos ?? this._origin, this._moved, this._tipShown);

                if (this._slideBackEnabled)
                {
                    this.MoveBackToStart();
                }
            }
        }

        #endregion

        #region IFastAccess Related
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
        #endregion
    }
}
