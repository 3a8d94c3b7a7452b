/*
 * Drag-scrolls a content display object behind an invisible hit-zone sprite, with the scroll
 * offset kept as the negated content position. A touch-down stops any running tween, records the
 * start point and hooks DragUpdate onto the shared ticker, which then moves the content on every
 * tick from the pointer position that the move handlers store. On release the handler unhooks the
 * ticker, turns the drag into a fling, clamps it to the limits from GetSize and ComputeDifference,
 * picks a nearby snap point and tweens there. Sizes can only be measured once the pane has an
 * AbsoluteParent; until then the _needsUpdate flag is left for Reset to act on. Started, Updated
 * and Completed report the start of a drag and each step and end of a tween.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Animation.Easing;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;

namespace UserInterface.Tools {
    public partial class NoMaskScrollPane : MovieClip {
        public delegate void ScrollPaneEventHandler(NoMaskScrollPane scrollPane);
        public delegate void AxisLockedEventHandler(NoMaskScrollPane sender, Axis axis);
        
        public event AxisLockedEventHandler AxisLocked;
        
        /// <summary>
        /// Raised from each tween's update callback through TriggerUpdated, for the tweens started
        /// by ScrollToPosition, Reset and OnRelease.
        /// </summary>
        public event ScrollPaneEventHandler Updated;
        
        /// <summary>
        /// Raised when any of those tweens completes, through TriggerCompleted.
        /// </summary>
        public event ScrollPaneEventHandler Completed;
        
        /// <summary>
        /// Raised at the end of OnDown, after the drag start has been recorded and the snap lookup
        /// has run.
        /// </summary>
        public event ScrollPaneEventHandler Started;

        /// <summary>
        /// Caps the rolling buffers of recent content positions; FindClosestSnapPoint drops the
        /// oldest entry past three and averages what is left.
        /// </summary>
        private const int BufferMaxLength = 3;
        /// <summary>
        /// Default length passed to Tween.Start for Reset and for animated ScrollToPosition calls
        /// when no earlier tween exists.
        /// </summary>
        private const int TweenDuration = 500;
        /// <summary>
        /// Receives the Down, Move and Up touch events; SetHitZone redraws it at the pane size and
        /// hides it.
        /// </summary>
        private readonly Sprite _hitZone;
        private readonly DisplayObject _contentMask;
        private readonly BackEaseOut _backEaseOut = new BackEaseOut();
        private readonly QuadEaseOut _quadEaseOut = new QuadEaseOut();
        /// <summary>
        /// Filled with content X and Y only while snap points exist, and cleared on every
        /// touch-down so the average starts fresh per drag.
        /// </summary>
        private readonly LinkedList<float> _bufferX = new LinkedList<float>();
        private readonly LinkedList<float> _bufferY = new LinkedList<float>();
        private int _bufferIndex;
        /// <summary>
        /// Shared by every pane and assigned in the static constructor; each pane hooks DragUpdate
        /// to its Tick on touch-down and removes it on release.
        /// </summary>
        private static readonly Ticker ticker;
        private bool _horizontalMovement;
        private bool _verticalMovement;
        private Tween _tween;
        /// <summary>
        /// Only compared with zero in OnRelease; any nonzero value lets a short fling use the snap
        /// timing.
        /// </summary>
        private int _snapInertia = 5;
        /// <summary>
        /// Snap points at this distance or farther are never picked, and a fling no longer than
        /// this uses the snap timing.
        /// </summary>
        private float _snapDistance = 100f;
        private float _snapInertiaTiming = 100.0f;
        /// <summary>
        /// Scales the release velocity; at 1/300, a 300-unit pointer travel over one tick gives 10
        /// * (1/300) * 300 = 10.
        /// </summary>
        private float _sensibility = 1f / 300.0f;
        private float _inertiaTiming = 0.75f;
        private bool _inertiaReverse;
        private float _initialScrollY;
        private VerticalPosition _verticalAlign = VerticalPosition.Top;
        private HorizontalPosition _horizontalAlign = HorizontalPosition.Left;
        /// <summary>
        /// Elasticity keeps _elasticFactorLog equal to one minus this value; the default of 0.5
        /// halves every release tween, so the clamped 50 to 500 range becomes 25 to 250.
        /// </summary>
        private float _elasticFactor = 1 / 2f;
        private float _elasticFactorLog = 1 - 0.5f;
        private bool _disableElasticity;
        private float _scrollX;
        private float _scrollY;
        private float _initialScrollX;
        private float _initialX;
        private float _initialY;
        /// <summary>
        /// Largest change in snap index allowed when a lookup asks for jump limiting; -1 or less
        /// turns the limit off.
        /// </summary>
        private int _maxJump = 1;
        
        private DisplayObject _content;
        private float _initialContentX;
        private float _initialContentY;
        /// <summary>
        /// Holds the stage X of the touch-down, while _bufferX2 holds its stage Y; drag offsets in
        /// DragUpdate are measured from both.
        /// </summary>
        private float _bufferX1;
        private float _bufferX2;
        private float _mouseScrollX;
        private float _mouseScrollY;
        /// <summary>
        /// Set once horizontal travel passes the touch threshold in CheckPropagation and reset on
        /// every touch-down.
        /// </summary>
        private bool _triggerX;
        private bool _triggerY;
        private bool _pivotXInversed;
        private bool _pivotYInversed;
        private float _width;
        private float _height;
        /// <summary>
        /// Set when sizes could not be measured because the pane had no AbsoluteParent; Reset
        /// re-measures while it is set.
        /// </summary>
        private bool _needsUpdate;
        /// <summary>
        /// How far the content overhangs the viewport on each axis, never below zero; the clamps
        /// use it as the scroll range, from minus this value to 0.
        /// </summary>
        private float _widthDifference;
        private float _heightDifference;
        private float _contentWidth;
        private float _contentHeight;
        /// <summary>
        /// Result of the previous snap lookup, kept so a jump-limited lookup can compare the new
        /// index against it.
        /// </summary>
        private int _closestSnapIndex;
        private bool _disableInertia;

        public NoMaskScrollPane(DisplayObject content) : this() {
            Content = content;
        }

        public NoMaskScrollPane() {
            DestinationSnapIndex = -1;
            GetSize();
            // The hit zone and mask take the larger of the stored sizes as width and the smaller
            // as height, so a stored 300 by 500 gives a 500 by 300 rectangle.
            var width = _width > _height ? _width : _height;
            var height = _width <= _height ? _width : _height;
            _hitZone = new Sprite();
            AddChild(_hitZone);
            SetHitZone(new Rectangle(0, 0, width, height));

            // A solid rectangle placed in its own child sprite and kept invisible.
            _contentMask = new Fill(width, height, 0xffff0000);
            _contentMask.Visible = false;

            var mask = new Sprite();
            AddChild(mask);
            mask.AddChild(_contentMask);

            ScrollToPosition(0, 0);
            ScrollX = 0;
            ScrollY = 0;

            // Move goes through OnCaptureMove here; setting Enabled adds OnMove beside it, and
            // Down and Up stay subscribed once.
            _hitZone.Down += OnDown;
            _hitZone.Move += OnCaptureMove;
            _hitZone.Up += OnRelease;

            AddedToStage += OnAddedToStage;
            // Runs the stage setup at once in case the pane is already on a stage; the handler
            // returns early while Stage is null.
            OnAddedToStage(null, null);
        }

        public int MaxJump {
            set => _maxJump = value;
        }

        /// <summary>
        /// A value of zero or less switches inertia off and keeps the previous timing; a positive
        /// value is used as the exponent in the release velocity and as the tween-duration factor.
        /// </summary>
        public float Inertia {
            set {
                if (value <= 0) _disableInertia = true;
                else {
                    _disableInertia = false;
                    _inertiaTiming = value;
                }
            }
        }

        /// <summary>
        /// Also passed to the hit zone as its hit-test threshold.
        /// </summary>
        public float Sensitivity {
            set {
                _sensibility = value;
                _hitZone.HitTestThreshold = value;
            }
        }

        /// <summary>
        /// When set, GetSize measures only one axis from the content bounds and sizes the other to
        /// the viewport, and OnMove stops updating the vertical pointer position.
        /// </summary>
        public bool LockAxis { set; get; }

        public bool Enabled {
            set {
                // Assigning true subscribes the Down, Move and Up handlers once; false removes
                // one of each.
                if (value) {
                    _hitZone.Down -= OnDown;
                    _hitZone.Down += OnDown;
                    _hitZone.Move -= OnMove;
                    _hitZone.Move += OnMove;
                    _hitZone.Up -= OnRelease;
                    _hitZone.Up += OnRelease;
                }
                else {
                    _hitZone.Down -= OnDown;
                    _hitZone.Move -= OnMove;
                    _hitZone.Up -= OnRelease;
                    // Releasing an active drag here unhooks DragUpdate from the ticker, which
                    // would otherwise keep moving the content after the handlers are gone.
                    if (Pressed) OnRelease();
                }
            }
        }

        public Vector2[] SnapPoints { set; get; }

        public float SnapDistance {
            set => _snapDistance = value;
        }

        public VerticalPosition VerticalAlign {
            set => _verticalAlign = value;
        }

        public HorizontalPosition HorizontalAlign {
            set => _horizontalAlign = value;
        }

        /// <summary>
        /// Stores the factor and its complement together, because only the complement is read when
        /// release tweens are timed.
        /// </summary>
        public float Elasticity {
            set {
                _elasticFactor = value;
                _elasticFactorLog = 1 - _elasticFactor;
            }
        }

        public bool Pressed { private set; get; }

        public float DestinationScrollX { get; private set; }

        /// <summary>
        /// Scroll is the negated content position, so content at X -120 reads as ScrollX 120;
        /// without content it reads 0, and assigning it jumps without animation while keeping
        /// ScrollY.
        /// </summary>
        public float ScrollX {
            set => ScrollToPosition(value, ScrollY, false);
            get => _content == null ? 0 : -_content.X;
        }

        public float DestinationScrollY { get; private set; }

        public float ScrollY {
            set => ScrollToPosition(ScrollX, value, false);
            get => _content == null ? 0 : -_content.Y;
        }

        /// <summary>
        /// The arguments are offsets: with ScrollX at 40, passing 10 scrolls to 50.
        /// </summary>
        public void SetScroll(float scrollX, float scrollY, bool animated = true) {
            scrollX = ScrollX + scrollX;
            scrollY = ScrollY + scrollY;

            ScrollToPosition(scrollX, scrollY, animated);
        }

        public int SnapIndex { get; private set; }

        public float DestinationX { get; private set; }

        public float DestinationY { get; private set; }

        public int DestinationSnapIndex { get; private set; }

        /// <summary>
        /// Public entry point that always skips snap-jump limiting.
        /// </summary>
        public void ScrollToPosition(float x, float y, bool animated = true) {
            ScrollToPosition(x, y, animated, false);
        }

        /// <summary>
        /// Only stores the object and flags the sizes as stale; nothing is measured until a resize
        /// or Reset.
        /// </summary>
        public DisplayObject Content {
            set {
                _content = value;
                NeedsUpdate = true;
            }
        }

        /// <summary>
        /// Re-measures if sizes are stale, then works out a starting destination from the vertical
        /// alignment and the nearest snap point, clamps it into the scroll range, records the
        /// destination properties and snap indexes, and stops any running tween before moving.
        /// </summary>
        public virtual void Reset(bool animated = false)
        {
            if (_needsUpdate) {
                GetSize();
                ComputeDifference();
            }

            var destX = 0f;
            var destY = _verticalAlign == VerticalPosition.Bottom ? _heightDifference : 0f;

            Pressed = false;
            SnapIndex = -1;
            FindClosestSnapPoint(destX, destY);
            var closestSnap = DestinationSnapIndex;

            if (SnapIndex != -1 && SnapPoints != null) {
                var point = SnapPoints[SnapIndex];
                destX += point.X;
                destY += point.Y;
            }

            // Keeps the destination inside the scroll range; with a width difference of 200, X
            // stays between -200 and 0.
            destX = MathExtend.Clamp(destX, -_widthDifference, 0);
            destY = MathExtend.Clamp(destY, -_heightDifference, 0);

            DestinationX = destX;
            DestinationY = destY;
            DestinationScrollX = -destX;
            DestinationScrollY = -destY;

            DestinationSnapIndex = closestSnap;
            SnapIndex = DestinationSnapIndex;

            _tween?.Stop();

            DestinationX = DestinationScrollY = 0;

            if (!animated) {
                // The non-animated branch moves the content straight to the origin and updates
                // both destination scrolls there.
                ScrollToPosition(0, 0, false);
            }
            else {
                // The animated branch tweens only ScrollY, with quad ease-out over TweenDuration.
                var actions = new Dictionary<object, Dictionary<string, float>> {
                    {this, new Dictionary<string, float> {{"ScrollY", DestinationScrollY}, }}
                };

                _tween = new Tween(_quadEaseOut, actions) {
                    OnUpdate = TriggerUpdated,
                    OnComplete = TriggerCompleted
                };

                _tween.Start(TweenDuration);
            }
        }

        /// <summary>
        /// Does nothing while a finger is down, so it never fights an active drag.
        /// </summary>
        public virtual void Refresh(bool animated = false)
        {
            if (!Pressed) {
                ScrollToPosition(0, 0, animated);
            }
        }

        public float LimitLeft { get; private set; }

        public float LimitTop { get; private set; }

        public float LimitRight { get; private set; }

        public float LimitBottom { get; private set; }

        /// <summary>
        /// Each Reached check allows a tolerance of 2 units, so ScrollX 1.5 with LimitLeft 0
        /// already counts as reached.
        /// </summary>
        public bool ReachedLeft => Math.Abs(ScrollX - LimitLeft) < 2;

        public bool ReachedTop => Math.Abs(ScrollY - LimitTop) < 2;

        public bool ReachedRight => Math.Abs(ScrollX - LimitRight) < 2;

        public bool ReachedBottom => Math.Abs(ScrollY - LimitBottom) < 2;

        public bool VerticalScroll {
            set => _verticalMovement = value;
        }

        public bool HorizontalScroll {
            set => _horizontalMovement = value;
        }

        /// <summary>
        /// Set on release to the horizontal offset still left between the content and its
        /// destination after clamping.
        /// </summary>
        public float OverdragX { get; private set; }

        public float OverdragY { get; private set; }


        /// <summary>
        /// Only the setter is overridden; it goes through Resize, which re-measures and resets when
        /// content is present.
        /// </summary>
        public override float Width {
            set => Resize(value, Height);
        }


        public override float Height {
            set => Resize(Width, value);
        }

        public void StopDrag()
        {
            OnRelease();
        }

        /// <summary>
        /// Turns on touch propagation for the stage, reapplies the stored size (which resets the
        /// content when present) and then zeroes the vertical destination.
        /// </summary>
        protected virtual void OnAddedToStage(object sender, EventArgs e) {
            if (Stage == null) return;
            Stage.PropagateTouches = true;
            Resize(_width, _height);
            DestinationScrollY = 0;
            // Jumps straight to the scroll origin, without animation.
            ScrollY = 0;
        }

        protected virtual void OnRemovedFromStage(object sender, EventArgs e) {
            
        }

        /// <summary>
        /// Stores the size and redraws the hit zone; with content present it re-measures,
        /// recomputes the limits and resets without animation.
        /// </summary>
        protected virtual void Resize(float width, float height) {
            this._width = width;
            this._height = height;
            SetHitZone(new Rectangle(0, 0, width, height));

            if (_content == null) return;
            GetSize();
            ComputeDifference();
            Reset();
        }

        protected virtual void SetHitZone(Rectangle rectangle) {
            // Clearing first stops repeated resizes from stacking rectangles in the same graphics.
            _hitZone.Graphics.Clear();
            _hitZone.Graphics.BeginFill(0xff0000);
            _hitZone.Graphics.DrawRect(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
            _hitZone.Graphics.EndFill();
            _hitZone.Visible = false;
        }

        /// <summary>
        /// Without animation the content position is written directly and any tween stops, so a
        /// running animation cannot pull it back. With animation a back ease-out tween replaces the
        /// current one.
        /// </summary>
        private void ScrollToPosition(float x, float y, bool animated, bool limitJump) {
            if (_content == null) return;

            if (!animated) {
                DestinationScrollX = x;
                DestinationScrollY = y;

                _content.X = -DestinationScrollX;
                _content.Y = -DestinationScrollY;
                _tween?.Stop();
            }
            else {
                DestinationScrollX = x;
                DestinationScrollY = y;

                var xValues = new List<float> {
                    DestinationScrollX
                };

                var yValues = new List<float> {
                    DestinationScrollY
                };

                if (_tween != null) {
                    xValues.Insert(0, -_content.X);
                    yValues.Add(-_content.Y);
                }

                // Both ScrollX and ScrollY are tweened toward the recorded destination.
                var actions = new Dictionary<object, Dictionary<string, float>> {
                    {this, new Dictionary<string, float> {{"ScrollX", DestinationScrollX}, {"ScrollY", DestinationScrollY}, }}  
                };

                _tween = new Tween(_backEaseOut, actions) {
                    OnUpdate = TriggerUpdated,
                    OnComplete = TriggerCompleted
                };

                // The value lists grow to two entries only when an earlier tween exists, so
                // retargeting mid-flight runs for 200 instead of TweenDuration.
                _tween.Start(xValues.Count > 1 || yValues.Count > 1 ? 200 : TweenDuration);
            }
        }

        private bool NeedsUpdate {
            set => _needsUpdate = value;
        }

        private void Resize(float width, float height, bool refresh) {
            _width = width;
            _height = height;
            FindClosestSnapPoint((int)-ScrollX, (int) -ScrollY, true);

            SetHitZone(new Rectangle(0, 0, width, height));

            if (_content == null)
                return;

            if (AbsoluteParent == null) {
                NeedsUpdate = true;
                return;
            }

            GetSize();
            ComputeDifference();

            if (refresh) {
                Refresh(false);
            }
        }

        /// <summary>
        /// Needs an AbsoluteParent for the bounds to be meaningful; without one it only flags the
        /// sizes as stale.
        /// </summary>
        private void GetSize() {
            if (AbsoluteParent == null) {
                NeedsUpdate = true;
                return;
            }

            var bounds = _content.GetBounds();
            if (!LockAxis) {
                _contentWidth = bounds.Width;
                _contentHeight = bounds.Height;
            }
            else {
                // Under axis lock, the axis whose stored pointer coordinate is larger after
                // Magnitude.ToContent with the content scale keeps its measured size, and the
                // other axis is sized to the viewport.
                if (Magnitude.ToContent(_mouseScrollX, _content.ScaleX) > Magnitude.ToContent(_mouseScrollY, _content.ScaleY)) {
                    _contentHeight = _height;
                    _contentWidth = bounds.Width;
                }
                else {
                    _contentWidth = _width;
                    _contentHeight = bounds.Height;
                }
            }
        }

        /// <summary>
        /// With content 800 high in a 500 viewport the difference is 300: Top alignment gives
        /// limits 0 and -300, Center gives 150 and -150, and Bottom gives 300 and 0. Content that
        /// fits gives a difference of 0, so every limit on that axis is 0.
        /// </summary>
        private void ComputeDifference() {
            _heightDifference = Math.Max(0, _contentHeight - _height);
            _widthDifference = Math.Max(0, _contentWidth - _width);

            switch (_verticalAlign) {
                case VerticalPosition.Center:
                    LimitTop = _heightDifference / 2;
                    LimitBottom = -_heightDifference / 2;
                    break;
                case VerticalPosition.Bottom:
                    LimitTop = _heightDifference;
                    LimitBottom = 0;
                    break;
                default:
                    LimitTop = 0;
                    LimitBottom = -_heightDifference;
                    break;
            }

            switch (_horizontalAlign) {
                case HorizontalPosition.Center:
                    LimitRight = -_widthDifference / 2;
                    LimitLeft = _widthDifference / 2;
                    break;
                case HorizontalPosition.Right:
                    LimitRight = 0;
                    LimitLeft = _widthDifference;
                    break;
                default:
                    LimitRight = -_widthDifference;
                    LimitLeft = 0;
                    break;
            }
        }

        /// <summary>
        /// Does nothing without snap points, leaving DestinationSnapIndex unchanged. Otherwise it
        /// records the content position in the rolling buffers and measures each snap point from
        /// (x, y) when y is below the content Y, or else from the buffer average. The nearest point
        /// strictly closer than _snapDistance wins, the first on ties, and -1 means none is close
        /// enough.
        /// </summary>
        private void FindClosestSnapPoint(float x, float y, bool limitJump = false) {
            if (SnapPoints == null || SnapPoints.Length == 0) return;

            _bufferX.AddLast(_content.X);
            _bufferY.AddLast(_content.Y);

            if (_bufferX.Count > BufferMaxLength) _bufferX.RemoveFirst();
            if (_bufferY.Count > BufferMaxLength) _bufferY.RemoveFirst();


            var xMedian = 0f;
            var yMedian = 0f;

            foreach (var bufferValue in _bufferX) xMedian += bufferValue;
            foreach (var bufferValue in _bufferY) yMedian += bufferValue;

            xMedian /= _bufferX.Count;
            yMedian /= _bufferY.Count;

            var dists = new List<float>();

            foreach (var t in SnapPoints)
                dists.Add(t.Distance(y < _content.Y ? new Vector2(x, y) : new Vector2(xMedian, yMedian)));

            var closestDist = _snapDistance;
            var closestSnapIndex = -1;
            for (var j = 0; j < dists.Count; j++) {
                if (dists[j] >= closestDist) continue;
                closestDist = dists[j];
                closestSnapIndex = j;
            }

            // With jump limiting on and _maxJump at 1, a move from index 2 to 5 keeps 2; a
            // _maxJump of -1 or less always takes the new index.
            DestinationSnapIndex = _closestSnapIndex = _maxJump <= -1
                ? closestSnapIndex
                : Math.Abs(_closestSnapIndex - closestSnapIndex) > _maxJump && limitJump
                    ? _closestSnapIndex
                    : closestSnapIndex;
        }

        /// <summary>
        /// Both Trigger methods adapt the tween callback signature to the pane's events.
        /// </summary>
        private void TriggerCompleted(Tween tween, object o) {
            Completed?.Invoke(this);
        }

        private void TriggerUpdated(Tween tween, object o) {
            Updated?.Invoke(this);
        }

        /// <summary>
        /// Stops any tween so the finger takes over from the current spot, hooks DragUpdate onto
        /// the ticker for per-frame movement, and records the pointer and content positions that
        /// the drag and the release fling are measured from.
        /// </summary>
        private void OnDown(object sender, TouchEventArgs e) {
            _bufferX.Clear();
            _bufferY.Clear();
            _tween?.Stop();
            ticker.Tick += DragUpdate;
            _initialY = ScrollY;
            _initialX = ScrollX;
            _bufferX1 = e.StageX;
            _bufferX2 = e.StageY;
            _mouseScrollX = e.StageX;
            _mouseScrollY = e.StageY;
            _triggerX = _triggerY = false;
            _initialScrollX = _content.X;
            _initialScrollY = _content.Y;
            _pivotXInversed = ScrollX == -LimitRight || _initialScrollX > LimitLeft || ReachedBottom;
            _pivotYInversed = ReachedTop || _initialScrollY < LimitBottom;
            Pressed = true;

            FindClosestSnapPoint(-ScrollX, -ScrollY);

            Started?.Invoke(this);
        }

        private void OnCaptureMove(object sender, TouchEventArgs e) {
            CheckPropagation(sender, e);
        }

        /// <summary>
        /// Once horizontal travel exceeds 12 units it marks the X trigger, re-measures and, unless
        /// axis lock applies to content no wider than the viewport and not at an edge, stops the
        /// event from propagating. Without axis lock, later moves return early once a trigger is
        /// set.
        /// </summary>
        private void CheckPropagation(object sender, TouchEventArgs e) {
            const int TouchThreshold = 12;
            if (!LockAxis && (_triggerX || _triggerY)) return;
            var difference = e.StageX - _bufferX1;
            if (!_triggerX && Math.Abs(difference) > TouchThreshold) {
                _mouseScrollX = e.StageX;
                _triggerX = true;

                GetSize();
                ComputeDifference();

                if (ReachedLeft || ReachedRight || !LockAxis || _contentWidth > _width) {
                    e.StopPropagation();
                }
            }

            // Under axis lock, content that overhangs the viewport by no more than the threshold
            // lets its own events propagate again.
            if (_triggerX && LockAxis && _contentWidth - _width <= TouchThreshold) _content.PropagateEvents = true;
            else if (_triggerY && LockAxis && _contentHeight - _height <= TouchThreshold)
                _content.PropagateEvents = true;
        }

        /// <summary>
        /// Only subscribed through Enabled = true; it stores the pointer position that DragUpdate
        /// reads on the next tick.
        /// </summary>
        private void OnMove(object sender, TouchEventArgs e) {
            if (!LockAxis)
                _mouseScrollY = e.StageY;

            _mouseScrollX = e.StageX;
        }

        /// <summary>
        /// Runs on every ticker tick from touch-down to release and moves the content on each axis
        /// that has movement turned on.
        /// </summary>
        private void DragUpdate(object sender = null, EventArgs eventArgs = null) {
            _bufferIndex++;

            if (_bufferIndex >= _bufferX.Count || _bufferIndex >= _bufferY.Count) {
                _bufferIndex = 0;
            }

            if (_horizontalMovement) {
                // The step to where the finger puts the content: its place at the touch-down plus the
                // finger's move since then, so a finger held still leaves it where it is.
                var amount = _initialScrollX + _mouseScrollX - _bufferX1 - _content.X;
                if (ReachedLeft || ReachedRight || ShouldLimitX()) {
                    var mss = _mouseScrollX;
                    // When the content is no wider than the viewport, the pointer value is
                    // replaced by 0 before clamping.
                    mss = _content.Width > _width ? mss : 0;
                    var position = MathExtend.Clamp(mss, -_widthDifference, 0);

                    DestinationScrollX = position;
                    amount = Math.Abs(DestinationScrollX - _content.X);
                }

                DestinationScrollX = MathExtend.Clamp(_mouseScrollX + _initialScrollX, -_widthDifference, 0);

                // From content at -100, a touch-down at stage X 50, the finger now at 80 and the
                // content at -90, the step is -100 + 80 - 50 + 90 = 20, which moves the content to
                // -70.
                _content.X = _content.X + amount;
            }

            if (_verticalMovement) {
                var amount = _initialScrollY + _mouseScrollY - _bufferX2 - _content.Y;
                if (ReachedBottom || ReachedTop || ShouldLimitY()) {
                    var mss = _mouseScrollY;
                    mss = _content.Height > _height ? mss : 0;
                    mss = ReachedTop ? mss : mss -= _heightDifference;
                    var position = MathExtend.Clamp(mss, -_heightDifference, 0);

                    DestinationScrollY = position;
                    amount = Math.Abs(DestinationScrollY - _content.Y);
                }

                DestinationScrollY = MathExtend.Clamp(_mouseScrollY + _initialScrollY, -_heightDifference, 0);

                _content.Y = _content.Y + amount;
            }
        }

        /// <summary>
        /// Unhooks the per-frame drag and turns the drag into a fling. A null event, as passed by
        /// StopDrag or by disabling, makes the divisor 1, and so does a stage-time difference under
        /// 50.
        /// </summary>
        private void OnRelease(object sender = null, TouchEventArgs e = null) {
            Pressed = false;
            ticker.Tick -= DragUpdate;
            var inertiaTiming = e == null || e.StageTime - _initialScrollY < 50 ? 1f : e.StageTime - _initialScrollY;

            var ticks = (double) inertiaTiming;
            // The fling strength is the distance from the scroll at touch-down to the current
            // pointer, times 10 * _sensibility, divided by the timing value.
            var sensibleY = 10 * _sensibility * (_initialY - _mouseScrollY) / ticks;
            var sensibleX = 10 * _sensibility * (_initialX - _mouseScrollX) / ticks;

            var powX = Magnitude.Abs(sensibleX, Magnitude.Pow((float) sensibleX, _inertiaTiming, false));
            powX = sensibleX > 0 && powX < 1 ? 0 : Math.Min(0, powX);
            var powY = Magnitude.Abs(sensibleY, Magnitude.Pow((float) sensibleY, _inertiaTiming, false));
            powY = sensibleY > 0 && powY < 1 ? 0 : Math.Min(0, powY);

            float difX;
            float difY;

            // While inertia is on, the fling keeps 75 percent of its strength.
            powX *= _inertiaTiming == 0 || _disableInertia ? 1 : 0.75f;
            powY *= _inertiaTiming == 0 || _disableInertia ? 1 : 0.75f;

                // At a horizontal limit, or when the measured content is narrower than the
                // viewport, the destination is clamped into the range and held on the side of zero
                // that matches the sign of LimitLeft.
                if (ReachedLeft || ReachedRight || ShouldLimitX()) {
                    var mss = DestinationScrollX + powX;
                    var tmp = MathExtend.Clamp(mss, -_widthDifference, 0);
                    var position = LimitLeft < 0 ? Math.Min(0, tmp) : Math.Max(0, tmp);

                    DestinationScrollX = position;
                    difX = -DestinationScrollX - _content.X;
                }
                else {
                    var tmp = DestinationScrollX + powX;
                    DestinationScrollX = MathExtend.Clamp(DestinationScrollX + powX, -_widthDifference, 0);
                    if (Math.Abs(-DestinationScrollX - _content.X) < 10) DestinationScrollX = _content.X;
                    difX = -DestinationScrollX - _content.X;
                }

                if (ReachedBottom || ReachedTop || ShouldLimitY()) {
                    var tmp = DestinationScrollY + powY;
                    var position = LimitBottom < 0 ? Math.Min(0, tmp) : Math.Max(0, tmp);

                    DestinationScrollY = position;
                    difY = DestinationScrollY - _content.Y;
                }
                else {
                    DestinationScrollY = MathExtend.Clamp(DestinationScrollY + powY, -_heightDifference, 0);
                    if(Math.Abs(DestinationScrollY - _content.Y) < 10) DestinationScrollY = _content.Y;
                    difY = DestinationScrollY - _content.Y;
                }
            
            var dist = (float) Math.Sqrt(difX * difX + difY * difY);

            // The snap lookup runs on the fling destination before the final clamps below.
            FindClosestSnapPoint(DestinationScrollX, DestinationScrollY);
            var snapIndex = DestinationSnapIndex;

            // While inertia is on, destinations past the limits are clamped back into range and
            // the remaining offsets are recomputed. With inertia off, both destinations are first
            // set from the right and top limits.
            if (!_disableInertia) {
                if ((ReachedRight || DestinationScrollX < LimitRight)
                    || _content.Width > _width &&
                       _content.Width > _width && (ReachedRight || DestinationScrollX < LimitRight) ||
                    ReachedLeft || DestinationScrollX > 0) {
                    DestinationScrollX = MathExtend.Clamp(DestinationScrollX, -_widthDifference, 0);
                    if (Math.Abs(-DestinationScrollX - _content.X) < 10) DestinationScrollX = _content.X;
                    difX = -DestinationScrollX - _content.X;
                }

                var cond = (ReachedTop || DestinationScrollY > 0);
                if (cond || ((ReachedBottom || DestinationScrollY < LimitBottom) && _content.Height > _height)) {
                    DestinationScrollY = MathExtend.Clamp(DestinationScrollY, -_heightDifference, 0);
                    if (Math.Abs(DestinationScrollY - _content.Y) < 10) DestinationScrollY = _content.Y;

                    difY = DestinationScrollY - _content.Y;
                }
             } else {
                DestinationScrollX = -LimitRight;
                DestinationScrollY = -LimitTop;
             }

            OverdragX = difX;
            OverdragY = difY;

            dist = (float) Math.Sqrt(difX * difX + difY * difY);

            DestinationX = -DestinationScrollX;
            DestinationY = -DestinationScrollY;

            _tween?.Stop();
            // With inertia off, the destination fields are overwritten again with values taken
            // from the content's current position.
            if (_disableInertia) {
                DestinationX = -(DestinationScrollX = -_content.X);
                DestinationY = -(DestinationScrollY = -_content.Y);
            }
            // A short fling toward available snap points uses the snap timing, otherwise the
            // inertia timing: a distance of 3 with snapping gives 300, which the clamp leaves at
            // 300 and the default elasticity halves to 150.
            var tweenDuration = !_snapInertia.Equals(0) && SnapPoints != null && SnapPoints.Length > 0 &&
                                dist <= _snapDistance
                ? dist * _snapInertiaTiming
                : _inertiaTiming * dist;

            // When there is no duration, or the destination equals the recorded start, no tween
            // runs; the destination mirrors the content and the snap index is recomputed with jump
            // limiting.
            if (tweenDuration > 0 &&
                (DestinationScrollY != _initialScrollY ||
                 DestinationScrollX != _initialScrollX)) {
                var actions = new Dictionary<object, Dictionary<string, float>> {
                    {this, new Dictionary<string, float> {{"ScrollX", -DestinationScrollX}, {"ScrollY", DestinationScrollY}}}
                };

                _tween = new Tween(_quadEaseOut, actions) {
                    OnUpdate = TriggerUpdated,
                    OnComplete = TriggerCompleted
                };

                _tween.Start((int) (MathExtend.Clamp((float) tweenDuration, 50, 500) * _elasticFactorLog));
            }
            else {
                DestinationX = -(DestinationScrollX = -_content.X);
                DestinationY = -(DestinationScrollY = -_content.Y);
                FindClosestSnapPoint(ScrollX, ScrollY, true);
            }
        }

        /// <summary>
        /// Both ShouldLimit checks compare the sizes last stored by GetSize, not the live content
        /// bounds.
        /// </summary>
        private bool ShouldLimitX() {
            return _contentWidth < _width;
        }
        
        private bool ShouldLimitY() {
            return _contentHeight < _height;
        }

        /// <summary>
        /// Resolves the shared ticker once, before any pane is built.
        /// </summary>
        static NoMaskScrollPane() {
            ticker = Ticker.Instance;
        }

        /// <summary>
        /// A solid rectangle anchored at the origin, used as the hidden mask.
        /// </summary>
        private class Fill : Sprite {
            public Fill(float width, float height, uint color) {
                Graphics.BeginFill(color);
                Graphics.DrawRect(0, 0, width, height);
                Graphics.EndFill();
            }
        }

        /// <summary>
        /// The axis type carried by the AxisLocked event signature.
        /// </summary>
        public enum Axis {
            Horizontal,
            
            Vertical
        }

        /// <summary>
        /// Chooses the vertical limits in ComputeDifference and the starting Y in Reset.
        /// </summary>
        public enum VerticalPosition {
            Top,
            Center,
            Bottom
        }

        /// <summary>
        /// Chooses the horizontal limits in ComputeDifference.
        /// </summary>
        public enum HorizontalPosition {
            Left,
            Center,
            Right
        }
    }
}
