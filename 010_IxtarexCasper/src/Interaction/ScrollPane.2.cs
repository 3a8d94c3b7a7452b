using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Animation.Easing;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Casper.Interaction
{
    /// <summary>
    /// ScrollPane is used to create API controlling ScrollPane with some contents or an entire MovieClip as the Content.<br/>
    /// We can dynamically determine the scroll position through API.<br/>
    /// 
    ///<list type="bullet">
    ///<item><description>Sample Hierarchy of ScrollPane: </description></item>
    /// </list>
    ///<para></para>
    ///Background<br/>
    /// |__ScrollPane<br/>
    ///            |___contentMask(alpha=1, non masking object)<br/>
    ///            |___content(contains dynamic contents)<br/>
    ///
    /// </summary>
    public partial class ScrollPane : MovieClip
    {

        /// <summary>
        /// Solid rectangle used as the default content mask when no mask object is supplied or
        /// found by name.
        /// </summary>
        private class Fill: Sprite
        {

            public Fill(float width, float height, uint color)
            {
                Graphics.BeginFill(color);
                Graphics.DrawRect(0f, 0f, width, height);
                Graphics.EndFill();
            }
        }


        /// <summary>
        /// Number of recent per-frame displacements kept to estimate release velocity; only the
        /// last three frames feed the fling.
        /// </summary>
        private const int BufferMaxLength = 3;
        /// <summary>
        /// Base animation length in milliseconds; the real duration is scaled by the arctangent of
        /// the distance, so it approaches but never reaches this value.
        /// </summary>
        private const int TweenDuration = 500;
        private static readonly Ticker ticker= Ticker.Instance;

        private readonly Sprite _hitZone;
        private readonly DisplayObject _contentMask;
        /// <summary>
        /// BackEaseOut overshoots its target; its amplitude is reset per release from the overdrag,
        /// so this starting value is replaced whenever elastic easing is used.
        /// </summary>
        private readonly BackEaseOut _backEaseOut = new BackEaseOut(1.70158f);
        private readonly QuadEaseOut _quadEaseOut = new QuadEaseOut();
        /// <summary>
        /// Newest displacement is added at the front and the oldest dropped from the back, so the
        /// list holds at most BufferMaxLength entries.
        /// </summary>
        private readonly LinkedList<float> _bufferX = new LinkedList<float>();
        private readonly LinkedList<float> _bufferY = new LinkedList<float>();

        private Vector2 _contentStartPos;
        private Vector2 _touchStartPos;
        private Vector2 _localTouchPos;
        private Vector2 _movement;
        private Vector2 _lastPos;
        /// <summary>
        /// Starts at -1 so the first DragUpdate after a press advances it to 0.
        /// </summary>
        private int _bufferIndex = -1;
        private bool _horizontalMovement;
        private bool _verticalMovement;
        private Tween _tween;
        private VerticalPosition _verticalAlign;
        private HorizontalPosition _horizontalAlign;
        private float _scrollX;
        private float _scrollY;
        protected DisplayObject _content;
        private bool _needsUpdate;
        private Vector2[] _snapPoints = new Vector2[0];
        private float _widthDifference;
        private float _heightDifference;
        private float _contentWidth;
        private float _contentHeight;
        private float _elasticFactor = 0.01f;
        /// <summary>
        /// Precomputed 1 / ln(1 + factor) so Logarithm maps a distance of 1 to an output of 1; it
        /// must be kept in step with _elasticFactor.
        /// </summary>
        private float _elasticFactorLog = (float)(1 / Math.Log(0.01f + 1));
        private Vector2 _closestSnapPoint;
        private int _closestSnapIndex;

        /// <summary>
        /// Axis is the local plane used when using LockAxis.
        /// </summary>
        public enum Axis
        {
            Horizontal,
            Vertical
        }

        /// <summary>
        /// HorizontalPosition specifies which Part of the screen would be used as the Anchor for displaying the Contents.
        /// </summary>
        public enum HorizontalPosition
        {
            Left,
            Center,
            Right
        }

        /// <summary>
        /// VerticalPosition specifies which Part of the screen would be used as the Anchor for displaying the Contents.
        /// </summary>
        public enum VerticalPosition
        {
            Top,
            Center,
            Bottom
        }


        /// <summary>
        /// Event with this signature will be triggered when the drag gesture is deemed to be a locked axis gesture.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="axis">The Axis chosen based on the gesture during the OnMove states.</param>
        public delegate void AxisLockedEventHandler(ScrollPane sender, Axis axis);
        /// <summary>
        /// Event with this signature will be triggered when the latest drag gesture is completed.
        /// </summary>
        /// <param name="scrollPane">The source of the event.</param>
        public delegate void ScrollPaneEventHandler(ScrollPane scrollPane);

        /// <summary>
        /// Event triggered when the active gesture is deemed to be a LockedAxis gesture.
        /// </summary>
        public event AxisLockedEventHandler AxisLocked;
        /// <summary>
        /// Event triggered when the ScrollPane's content has moved on stage.
        /// </summary>
        public ScrollPaneEventHandler Updated { get; set; }
        /// <summary>
        /// Event triggered when the ScrollPane's content animation has finished and the content has stopped moving onstage.
        /// </summary>
        public event ScrollPaneEventHandler Completed;

        /// <summary>
        /// Event triggered when the ScrollPane's animation has started playing.
        /// </summary>
        public event ScrollPaneEventHandler Started;			

        /// <summary>
        /// The destination SnapIndex during the scroll  animation.
        /// </summary>
        public int DestinationSnapIndex { get; private set; } = -1;
        public bool VerticalScroll { get; set; } = true;
        public bool HorizontalScroll { get; set; } = true;

        public float Inertia { get; set; } = 1;
        public float Sensitivity { get; set; } = 10;

        private float _width = 200;
        private float _height = 100;

        /// <summary>
        /// Constructor for ScrollPane.
        /// </summary>
        /// <param name="contentMask">The object which would be used to mask the Content. Most likely a Fill Sprite.</param>
        /// <param name="content">The display object which would be Masked by the contentMask.</param>
        public ScrollPane(DisplayObject contentMask, DisplayObject content = null)
        {
            _contentMask = contentMask;
            _hitZone = new Sprite();
            _content = content;
            AddedToStage += OnAddedToStage;
        }

        /// <summary>
        /// Constructor for ScrollPane
        /// </summary>
        /// <param name="content">The Display Object to be masked by the contentMask.</param>
        public ScrollPane(DisplayObject content)
        {
            // Mask sized to the 200 by 100 defaults, because no mask was given.
            _contentMask = new Fill(_width, _height, 0);
            _hitZone = new Sprite();
            _content = content;
            AddedToStage += OnAddedToStage;
        }

        /// <summary>
        /// Constructor for ScrollPane.
        /// </summary>
        public ScrollPane()
        {
            // Looks up named children so a timeline-authored clip can supply its own mask and
            // content; if the mask is missing, a default Fill is used instead.
            _contentMask = GetChildByName("contentMask");
            _hitZone = new Sprite();
            _content = GetChildByName("content");
            if(_contentMask == null)
            {
                _contentMask = new Fill(_width, _height, 0);
            }
            else
            {
                // The pane adopts the authored mask's size so that later resizes keep it.
                _width = _contentMask.Width;
                _height = _contentMask.Height;
            }
            AddedToStage += OnAddedToStage;
        }

        /// <summary>
        /// MaxJump defines the maximum allowed jump from the current SnapIndex.<br/>
        /// A value of 0 would indicate that scrollPane is not allowed to move anywhere.<br/>
        /// Example: A value of 1 would allow to move onto the immediate next SnapIndex on either side.<br/>
        /// Default Value: An non Negative number, A positive value for Natural scroll as per scroll velocity..
        /// </summary>
        public int MaxJump { get; set; }

        /// <summary>
        /// Gets or sets whether the scrolling is locked to a specific axis.
        /// </summary>
        public bool LockAxis { get; set; }

        /// <summary>
        /// Gets or sets whether the scrollPane can be interacted with.
        /// </summary>
        public bool Enabled
        {
            // Reads only MouseChildren; the setter keeps both flags equal, so either one reflects
            // the state as long as they are not set separately.
            get { return MouseChildren; }
            set { MouseEnabled = MouseChildren = value; }
        }

        /// <summary>
        /// SnapPoints define specific position on Stage where the content may be focused like primary points of attraction. Content moves to a specific snapPoint when closing the gesture.
        /// </summary>
        public Vector2[] SnapPoints
        {
            get { return _snapPoints; }
            // Null is stored as an empty array so the snap lookups can rely on Length without null
            // checks.
            set { _snapPoints = value ?? new Vector2[0]; }
        }

        /// <summary>
        /// The minimum distance required to snap.<br/>
        /// A Default Non-Negative number would be accepted.
        /// </summary>
        public float SnapDistance { get; set; }

        /// <summary>
        /// Vertical Alignment of the Content on stage.
        /// </summary>
        public VerticalPosition VerticalAlign
        {
            get { return _verticalAlign; }
            set { _verticalAlign = value; ComputeDifference(); }
        }

        /// <summary>
        /// HorizontalAlignment of the content onstage. 
        /// </summary>
        public HorizontalPosition HorizontalAlign
        {
            get { return _horizontalAlign; }
            set { _horizontalAlign = value; ComputeDifference(); }
        }

        /// <summary>
        /// LogarithmicFactor of how much could the content be dragged outside the scrollPane.
        /// </summary>
        public float Elasticity
        {
			// Stored inverted: Elasticity 100 gives a factor of 0.01. Zero or negative disables
			// the elastic stretch and reads back as 0.
			get { return _elasticFactor > 0 ? 1 / _elasticFactor : 0; }
			set
			{
				_elasticFactor = value > 0 ? 1 / value : 0;
				// With a factor of 0 this stays 0, and the elastic branch on release is skipped
				// because it tests _elasticFactor > 0.
				_elasticFactorLog = (float)(_elasticFactor > 0 ? 1 / Math.Log(1 + _elasticFactor) : 0);
			}
        }

        /// <summary>
        /// Holds the Pressed state of the ScrollPane.
        /// </summary>
        public bool Pressed { get; private set; }

        /// <summary>
        /// Destination Scroll for position X.
        /// </summary>
        public float DestinationScrollX                                    
        {
            get
            {
                // Normalises the destination against the scrollable range; when content fits
                // inside the mask the difference is 0 and the ratio is 0 instead of a division by
                // zero.
                return Math.Abs(_widthDifference) > 0 ? DestinationX / _widthDifference : 0f;
            }
        }

        /// <summary>
        /// Current scroll for position X
        /// </summary>
        public float ScrollX                                                                // scroll position for current object's X alignment
        {
            // The current content offset divided by (mask size - content size). For example, mask
            // 200 and content 600 give a difference of -400, so X = -200 reads as 0.5.
            get { return _content != null && Math.Abs(_widthDifference) > 0 ? _content.X / _widthDifference : _scrollX; }
            set
            {
                _scrollX = value;
                if (_content == null) return;
                // A running tween would overwrite the position assigned below, so it is stopped
                // first.
                if (_tween != null) { _tween.Kill(); _tween = null; }
                // LimitRight is the lower bound and LimitLeft the upper one, because the offsets
                // become more negative as content scrolls left.
                DestinationX = Limit(_scrollX * _widthDifference, LimitRight, LimitLeft);
                _content.X = DestinationX;

                Updated?.Invoke(this);
            }
        }

        /// <summary>
        ///  Destination scroll for position Y. 
        /// </summary>
        public float DestinationScrollY                                        
        {
            get
            {
                return Math.Abs(_heightDifference) > 0 ? DestinationY / _heightDifference : 0f;
            }
        }

        /// <summary>
        /// current scroll for position Y.
        /// </summary>
        public float ScrollY                                                                // scroll position for current object along the axis
        {
            get { return _content != null && Math.Abs(_heightDifference) > 0 ? _content.Y / _heightDifference : _scrollY; }
            set
            {
                _scrollY = value;
                if (_content == null) return;
                if (_tween != null) { _tween.Kill(); _tween = null; }
                DestinationY = Limit(_scrollY * _heightDifference, LimitBottom, LimitTop);
                _content.Y = DestinationY;

                Updated?.Invoke(this);
            }
        }

        public void SetScroll(float scrollX, float scrollY, bool animated = true)
        {
            _scrollX = scrollX;
            _scrollY = scrollY;
            // Scroll ratios are turned back into pixel offsets here; this path also snaps to the
            // nearest snap point.
            ScrollToPosition(_scrollX * _widthDifference, _scrollY * _heightDifference, animated);
        }

        /// <summary>
        /// Index of the snap point nearest the content's current position, measured by squared
        /// distance; -1 when there is no content or there are no snap points. On a tie, the lower
        /// index wins.
        /// </summary>
        public int SnapIndex
        {
            get
            {
                if (_content == null || SnapPoints.Length == 0)
                {
                    return -1;
                }

                float dx = _snapPoints[0].X - _content.X;
                float dy = _snapPoints[0].Y - _content.Y;
                int closest = 0;
                float d = dx*dx + dy*dy;
                float min=d;							// calculating distance of the current Snappoint from the destination in terms of X and Y coordinates of the stage..

                for (int i = 1; i < _snapPoints.Length; i++)
                {
                    dx = _snapPoints[i].X - _content.X;
                    dy = _snapPoints[i].Y - _content.Y;
                    d = dx * dx + dy * dy;

                    if (d >= min)
                    {
                        continue;
                    }

                    min = d;
                    closest = i;
                }

                return closest;
            }
        }


        public float DestinationX { get; private set; }										// X-Axis alignment for Content
        public float DestinationY { get; private set; }										// Y-Axis alignment for Content


        /// <summary>
        /// The public overload never limits the jump, so MaxJump applies only to gesture releases.
        /// </summary>
        public void ScrollToPosition(float x, float y, bool animated = true) { ScrollToPosition(x, y, animated, false); }

        /// <summary>
        /// The content which would be masked by the contentMask.
        /// </summary>
        public DisplayObject Content
        {
            get
            {
                return _content;
            }

            set
            {
                // Content would only be updates
                // if the previous content is no more valid or the new Content is Not valid
                // and either Content is Assigned as null. => It should be Hidden
                // or Content previous is not null =>It should be Displayed.
                if (_content != value)
                {
                    // Checking the Mask identifies content this pane has already attached; only
                    // that content is detached and has its handlers removed.
                    if (_content != null && _content.Mask == _contentMask)
                    {
                        // Revert Scroll Pane to it's default mode..
                        _hitZone.Parent.RemoveChild(_hitZone);
                        _contentMask.Parent.RemoveChild(_contentMask);
                        _content.Parent.RemoveChild(_content);
                        _content.Mask = null;

                        CaptureTouchTap -= CheckPropagation;
                        CaptureTouchBegin -= CheckPropagation;
                        TouchBegin -= OnDown;
                    }
                    // Reset recomputes sizes and limits for the new content and sets the scroll
                    // back to 0.
                    _content = value;
                    Reset(false);
                }

                // This also runs when the content is unchanged but not yet attached, which
                // OnAddedToStage relies on.
                if (_content != null && _content.Mask != _contentMask)
                {
                    // restore scroll Pane's default mode...
                    // Either new content has been added
                    // or previously removed content has been Added..
                    AddChild(_hitZone);
                    AddChild(_contentMask);
                    AddChild(_content);

                    _content.Mask = _contentMask;

                    // Capture-phase handlers see taps before the children do, so a tap that ended
                    // a drag can be stopped there.
                    CaptureTouchTap += CheckPropagation;
                    CaptureTouchBegin += CheckPropagation;
                    TouchBegin += OnDown;
                    Refresh(false);
                }
            }
        }

        /// <summary>
        /// Resets the ScrollPane to Default state. We can specify if we need to work this displayed content in an animated way.
        /// </summary>
        /// <param name="animated">Specifies if the Reset should be carried out in an Animated way. </param>
        public virtual void Reset(bool animated = false)
        {
            // Zeroed before Refresh, because Refresh reads the destination ratios back through
            // SetScroll.
            _scrollX = _scrollY = 0;
            DestinationX = DestinationY = 0;
            Refresh(animated);
        }

        /// <summary>
        /// This method can be utilized by DynamicScrollers and other inherited scrollPanes.<br/> 
        /// It recalculates the Destinations and Sizes of various Parts of the ScrollPane and Redraws.
        /// </summary>
        /// <param name="animated">Specifies if the redraw should be animated way.</param>
        public virtual void Refresh(bool animated = false)
        {
            // Sizes and limits must be recomputed before the ratios are turned into pixels again.
            GetSize();
            // The destination ratios are reapplied so the relative position survives a resize of
            // either the content or the mask.
            SetScroll(DestinationScrollX, DestinationScrollY, animated);
        }

        /// <summary>
        /// Minimum LeftX reachable by the ScrollPane.
        /// </summary>
        public float LimitLeft { get; private set; }

        /// <summary>
        /// Minimum TopY reachable.
        /// </summary>
        public float LimitTop { get; private set; }

        /// <summary>
        /// Maximum RightX reachable.
        /// </summary>
        public float LimitRight { get; private set; }

        /// <summary>
        /// Maximum Bottom Reachable. 
        /// </summary>
        public float LimitBottom { get; private set; }

        /// <summary>
        /// State if the ScrollPane/MovieClip Contained in it has reached its leftmost scroll point.
        /// </summary>
        public bool ReachedLeft { get { return DestinationX >= LimitLeft; } }

        /// <summary>
        /// State if the ScrollPane/MovieClip Contained in it has reached its Topmost scroll point.
        /// </summary>
        public bool ReachedTop { get { return DestinationY >= LimitTop; } }

        /// <summary>
        ///  State if the ScrollPane/MovieClip Contained in it has reached its Rightmost scroll point.
        /// </summary>
        public bool ReachedRight { get { return DestinationX <= LimitRight; } }

        /// <summary>
        /// State if the ScrollPane/MovieClip Contained in it has reached its Bottommost scroll point.
        /// </summary>
        public bool ReachedBottom { get { return DestinationY <= LimitBottom; } }

        /// <summary>
        /// State if the content is being dragged beyond left. =>OverdragX > 0
        /// </summary>
        public float OverdragX { get; private set; }										

        /// <summary>
        /// State if the content is being dragged beyond top. =>OverdragY > 0
        /// </summary>
        public float OverdragY { get; private set; }										


        /// <summary>
        /// ScrollPane Width. Setting it resizes the ScrollPane.
        /// </summary>
        public override float Width
        {
            get { return _width * ScaleX; }
            // The value is stored unscaled, so the mask and hit zone are sized in local units.
            set { _width = value/ScaleX; Resize(_width, _height, true); }
        }

        /// <summary>
        /// ScrollPane Height. Setting it resizes the ScrollPane.
        /// </summary>
        public override float Height
        {
            get { return _height*ScaleY; }
            set { _height = value/ScaleY; Resize(_width, _height, true); }
        }
        /// <summary>
        /// Stops currently active Gesture.
        /// </summary>
        public void StopDrag() { OnRelease(); }

        /// <summary>
        /// Event handler for Added To stage.
        /// </summary>
        protected virtual void OnAddedToStage(object sender, EventArgs e)
        {
            // Update everything when added to Stage and Remove the handler....
            if(_content != null && _content.Mask != _contentMask)
            {
                Resize(_width, _height);
                Content = _content;
            }
            else
            {
                Resize(_width, _height, true);
            }

            // Unsubscribed here and subscribed again on removal, so only one handler is ever
            // attached.
            AddedToStage -= OnAddedToStage;

            // OnceAdded add event Handlers to update when the current ScrollPane is Removed.
            RemovedFromStage += OnRemovedFromStage;
        }

        /// <summary>
        /// Event handler for Removed From Stage.
        /// </summary>
        protected virtual void OnRemovedFromStage(object sender, EventArgs e)
        {
            // Revert everything back to the previous state.
            if (Pressed) { OnRelease(); }
            // remove itself from the event handlers..
            AddedToStage += OnAddedToStage;
            RemovedFromStage -= OnRemovedFromStage;
        }

        /// <summary>
        /// Resize the ScrollPane to a new width and Height.
        /// </summary>
        /// <param name="width">new Width of the Scroll Pane.</param>
        /// <param name="height">new Height of the ScrollPane.</param>
        protected virtual void Resize(float width, float height)
        {
            _contentMask.Width = width;
            _contentMask.Height = height;

            SetHitZone(new Rectangle(0, 0, width, height));

            // kill the current Tween.
            if (_tween != null) { _tween.Kill(); _tween = null; }
        }

        /// <summary>
        /// Sets the hitzone as a rectangle.
        /// </summary>
        /// <param name="rectangle">Rectangle to be set as the hitZone for ScrollPane</param>
        protected virtual void SetHitZone(Rectangle rectangle)
        {
            _hitZone.HitRect = rectangle;
        }

        /// <summary>
        /// Sets the Scroll over a pair of X and Y Coordinates.
        /// </summary>
        /// <param name="x">Target X position of the content.</param>
        /// <param name="y">Target Y position of the content.</param>
        /// <param name="animated">Whether Animation is to be carried out?</param>
        /// <param name="limitJump">Whether Jump can be Limited to a certain amount</param>
        private void ScrollToPosition(float x, float y, bool animated, bool limitJump)
        {
            if (_content == null)
            {
                return;
            }

            if (_tween != null)
            {
                _tween.Kill();
                _tween = null;
            }

            // CalcualteFinal Destination For the Content;
            FindClosestSnapPoint(x, y, limitJump);

            DestinationSnapIndex = _closestSnapIndex;

            DestinationX = Limit(_closestSnapPoint.X, LimitRight, LimitLeft);
            DestinationY = Limit(_closestSnapPoint.Y, LimitBottom, LimitTop);

            if (animated)
            {
                // calcualte distance between content and Destination to set Animation Duration.
                float dx = _content.X - DestinationX;
                float dy = _content.Y - DestinationY;

                float distance = (float)Math.Sqrt(dx*dx + dy*dy);
                // The arctangent curve makes short moves quick and long moves capped: a distance
                // of 100 gives about 392 ms, and 1000 gives about 735 ms.
                var dur = (uint) (TweenDuration*Math.Atan(distance/100f));
                var tweenArgs = new Tween.Args
                {
                    OnComplete = TriggerCompleted,
                    OnUpdate = TriggerUpdated
                };

                // Axes that cannot scroll are left out of the tween so their position is not
                // touched.
                if (HorizontalScroll)
                {
                    tweenArgs.X = DestinationX;
                }

                if (VerticalScroll)
                {
                    tweenArgs.Y = DestinationY;
                }

                // Only gesture releases get elastic easing. Without an overdrag, tweenArgs.Ease stays
                // unset and the tween's default ease applies.
                if (limitJump && _elasticFactor > 0)
                {
                    // if final destination is within excess drag zone..
                    // Then we Take Elastic Effect into account.

                    // OverdragX =>+ve Excess Drag to LEFT OverdragX=> -ve Excess Drag to right
                    // OverdragY =>+ve Excess Drag to Top OverdragX=> -ve Excess Drag to Bottom
                    OverdragX = 0;

                    // If Horizontal Scroll is Allow then : Calculate the overdrag for X Axis
                    if (HorizontalScroll)
                    {
                        // An overdrag only counts when the clamped destination sits exactly on the
                        // limit the gesture went past.
                        if (x < LimitRight && Math.Abs(DestinationX - LimitRight)<0.0000001) // x < LimitRight If drag is more than right Limit..
                        {
                            // Log of distance excess from right Limit...
                            OverdragX =-Math.Max(Logarithm(LimitRight - x), OverdragX);
                        }
                        else if (x > LimitLeft && Math.Abs(DestinationX- LimitLeft)<0.0000001) // if x is greater then Left Limit....
                        {
                            // calculate Log of Distance Excess to the Left Limit..
                            OverdragX = Math.Max(Logarithm(x - LimitLeft), OverdragX);
                        }
                    }

                    // If Vertical Scroll is Allow then : Calculate the overdrag for Y Axis
                    OverdragY = 0;
                    if (VerticalScroll)
                    {
                        // If Y is greater than Bottom Limit => Scrolling towards the bottom. Can cross the bottom limit.
                        if (y < LimitBottom && Math.Abs(DestinationY - LimitBottom) < 0.0000001)
                        {
                            // Calculate the Log of Distance Excess to the Bottom
                            OverdragY =-Math.Max(Logarithm(LimitBottom - y), OverdragY);
                        }
                            // if Y is Less than Top Limit=> Scrolling towards the Top. Can Cross Limit Top.
                        else if (y > LimitTop && Math.Abs(DestinationY - LimitTop) < 0.0000001)
                        {
                            // Calculate the Log of Distance Excess the top.
                            OverdragY = Math.Max(Logarithm(y - LimitTop), OverdragY);
                        }
                    }

                    // There cannot be more than one Overdrag at a time => Overdrag can be either X or Y
                    float overdrag = Math.Max(Math.Abs(OverdragX), Math.Abs(OverdragY));

                    // if there is Overdraged Content=>Modify the Ease..
                    if (overdrag > 0)
                    {
                        // Ease is Back Ease: Overshoot and Come back On Axis Ease.
                        _backEaseOut.Amplitude = _elasticFactor * 0.2f * overdrag;
                        tweenArgs.Ease = _backEaseOut.Ease;
                    }
                }
                else
                {
                    // There is No Elasticity => Use Quad Ease Out.
                    tweenArgs.Ease = _quadEaseOut.Ease;
                }

                // Started fires only for animated scrolls; an instant scroll raises only Updated.
                Started?.Invoke(this);

                _tween = Tween.To(_content, dur, tweenArgs, null);							// Animate...
            }
            else
            {
                // no Animation.. simply set them...
                _content.X = DestinationX;
                _content.Y = DestinationY;

                Updated?.Invoke(this);
            }
        }

        /// <summary>
        /// Used as a latch, so DragUpdate is never subscribed to the ticker more than once.
        /// </summary>
        private bool NeedsUpdate
        {
            set
            {
                if (_needsUpdate != value)
                {
                    _needsUpdate = value;
                    if (_needsUpdate)
                    {
                        ticker.Tick += DragUpdate;
                    }
                    else
                    {
                        ticker.Tick -= DragUpdate;
                    }
                }
            }
        }

        private void Resize(float width, float height, bool refresh)
        {
            Resize(width, height);
            if (refresh)
            {
                Refresh();
            }
        }


        private static float Limit(float value, float min, float max)
        {
            // If min is greater than max, the result is always min.
            return value < min ? min : (value > max ? max : value);
        }

        private static int Limit(int value, int min, int max)
        {
            return value < min ? min : (value > max ? max : value);
        }

        /// <summary>
        /// Gets the width and Height of the Content.
        /// </summary>
        private void GetSize()
        {
            if (_content != null)
            {
                _contentWidth = _content.Width;
                _contentHeight = _content.Height;
            }
            else
            {
                _contentWidth = 0;
                _contentHeight = 0;
            }

            // Because Content Size Has Changed Update the SnapPoints and Limits of the ScrollPane
            ComputeDifference(); 
        }

        /// <summary>
        /// Once a drag is completed, or resizing has Occured.
        /// In addition to dynamic Change => Total Limits of the Scroll are calculated through ComputeDifference
        /// </summary>
        private void ComputeDifference()
        {
            // find the difference between maxScroll area and Content area - to determine scrolling amount.
            _widthDifference = _contentMask.Width - _contentWidth;												// difference between left most and right most snapPoints....
            _heightDifference = _contentMask.Height - _contentHeight;											// difference between top most and bottom most snapPoints...

            // LimitsPoints in terms for SnapPoints.
            // Calculate SnapPoint Limts.. 									
            FindClosestSnapPoint(0, 0);
            LimitLeft = Limit(_closestSnapPoint.X, _widthDifference, 0);
            LimitTop = Limit(_closestSnapPoint.Y, _heightDifference, 0);
            // Calcualte the Total Limit Extent of the Area Covered by the scroll...
            FindClosestSnapPoint(_widthDifference, _heightDifference);

            // If Width Difference lies Within MaxScroll Area..=< No Scrolling necessary..other than vertical
            // align Scrolling Area to the vertical Area as per the Settings.
            if (_widthDifference < 0)
            {
                LimitRight = Limit(_closestSnapPoint.X, _widthDifference, 0);
            }
            else
            {
				// When content fits, scrolling on that axis is fixed at the aligned offset: with a
				// mask of 200 and content of 100, Center gives 50.
				LimitLeft = LimitRight =  _horizontalAlign == HorizontalPosition.Center ? _widthDifference / 2 : (_horizontalAlign == HorizontalPosition.Right ? _widthDifference : 0);
                // Zeroed so that ScrollX and DestinationScrollX report 0 and the ratio conversions
                // stay finite.
                _widthDifference = 0;
            }

            // Vertical Scroll Area is Fine within the Max Scroll space.. Depending upon Vertical Align Settings.
            // Align as per the Vertical Alignment Settings
            if (_heightDifference < 0)
            {
                LimitBottom = Limit(_closestSnapPoint.Y, _heightDifference, 0);
            }
            else
            {
                LimitTop = LimitBottom = VerticalAlign == VerticalPosition.Center ? (_heightDifference / 2) : (VerticalAlign == VerticalPosition.Bottom ? _heightDifference : 0);
                _heightDifference = 0;
            }
        }

        private void FindClosestSnapPoint(float x, float y, bool limitJump=false)
        {
            if (_snapPoints.Length > 0)
            {
                int max = _snapPoints.Length - 1;
                int min = 0;
                // The search starts from the last destination index, clamped because that index is
                // -1 before any snap.
                int current = Limit(DestinationSnapIndex, min, max);
                // MaxJump of 0 or less means no limit, even though its doc says 0 forbids
                // movement.
                if (MaxJump>0 && limitJump)
                {
                    max = Math.Min(current + MaxJump, max);
                    min = Math.Max(current - MaxJump, min);
                }

                float dx = _snapPoints[current].X - x;
                float dy = _snapPoints[current].Y - y;
                float d = dx * dx + dy * dy;
                float closestSquaredDistance = d;

                // Searches upward and then downward from the current index. With a jump limit,
                // only indices within MaxJump of it are considered.
                for (int i = current + 1; i <= max; i++)
                {
                    dx = _snapPoints[i].X - x;
                    dy = _snapPoints[i].Y - y;

                    d = dx * dx + dy * dy;
                    if (d < closestSquaredDistance)
                    {
                        closestSquaredDistance = d;
                        current = i;
                    }
                }

                for (int i = current - 1; i >= min; i--)
                {
                    dx = _snapPoints[i].X - x;
                    dy = _snapPoints[i].Y - y;

                    d = dx * dx + dy * dy;
                    if (d < closestSquaredDistance)
                    {
                        closestSquaredDistance = d;
                        current = i;
                    }
                }

                // SnapDistance is compared with a squared distance, so a value of 100 allows
                // snapping within 10 units.
                if (SnapDistance <= 0 || closestSquaredDistance <= SnapDistance)
                {
                    _closestSnapPoint.X = _snapPoints[current].X;
                    _closestSnapPoint.Y = _snapPoints[current].Y;
                    _closestSnapIndex = current;
                    return;
                }
            }

			// If nothing is within the snap distance, the point itself is the target and no snap
			// index is reported.
			_closestSnapPoint.X = x;
            _closestSnapPoint.Y = y;
            _closestSnapIndex = -1;
        }

        private void TriggerCompleted(Tween tween, object o)
        {
	        Completed?.Invoke(this);
		}

        private void TriggerUpdated(Tween tween, object o)
        {
	        Updated?.Invoke(this);
		}

		private float Logarithm(float value)
		{
			// The stretch grows logarithmically with distance. With factor 0.01, a pull of 100
			// becomes about 69.7 units and a pull of 1000 about 240.
			return (float)(Math.Log(_elasticFactor * value + 1) *_elasticFactorLog);
		}

		/// <summary>
		/// Unlike Limit, values past the bounds are kept but compressed, which gives the
		/// rubber-band drag.
		/// </summary>
		private float LogLimit(float value, float min, float max)
		{
			if (value < min)
			{
				return min - Logarithm(min - value);
			}
			else if (value > max)
			{
				return max + Logarithm(value - max);
			}
			return value;
		}

        private void OnDown(object sender, TouchEventArgs e)
        {
            if (!Enabled) return;															// Do Not respond when mouseChildren are disabled..


            // kill any existing tween...
            if (_tween != null)
            {
                _tween.Kill();
                _tween = null;
            }

            // Content may have resized since the last gesture, so the limits are refreshed before
            // dragging.
            GetSize();            // refresh the content size and limits

            _bufferX.Clear(); _bufferY.Clear(); _bufferIndex = -1;
            _localTouchPos = GlobalToLocal(e.StagePos);
            _movement = Vector2.Zero;
            _lastPos = _localTouchPos;
            // The drag is measured from these start positions, not added up per event, so rounding
            // cannot build up.
            _contentStartPos = new Vector2(_content.X, _content.Y);
            _touchStartPos = _localTouchPos;
            _horizontalMovement = _verticalMovement = false;

            // Handlers are registered on Stage so the drag keeps tracking when the finger leaves
            // the pane.
            Stage.TouchEnd += OnRelease;
            Stage.TouchMove += OnMove;

            Stage.CaptureTouchMove += OnCaptureMove;

            Pressed = true;
            // From now on DragUpdate runs every ticker frame to sample velocity, even before the
            // movement threshold is reached.
            NeedsUpdate = true;
        }


        private void OnCaptureMove(object sender, TouchEventArgs e)
        {
            _localTouchPos = GlobalToLocal(e.StagePos);
        }

        private void CheckPropagation(object sender, TouchEventArgs e)
        {
            _localTouchPos = GlobalToLocal(e.StagePos);

            // if scrolling is not required then we need not propagate the event... Else Just Remove the Propagation irrespective of Onto which side we are scrolling.
            if (_content != null)
            {
                // A tap that ends a real drag is swallowed so children do not treat it as a click.
                if ((_horizontalMovement || _verticalMovement) && e.Type == TouchEventArgs.TouchType.TOUCH_TAP)
                {
                    e.StopImmediatePropaggation();
                }
            }
        }

        private void OnMove(object sender, TouchEventArgs e)
        {
            // to how much distance have we moved from th sent localTouchlocation..
            _movement.X += (HorizontalScroll || LockAxis) ? Math.Abs(_lastPos.X - _localTouchPos.X) : 0;
            _movement.Y += (VerticalScroll || LockAxis) ? Math.Abs(_lastPos.Y - _localTouchPos.Y) : 0;

            // if the whatever be the moved distance is greater than the defined sensitivity.. {the value by which the swipe can immediately follow the finger }
            if (_movement.X >= Sensitivity || _movement.Y >= Sensitivity)
            {
                // Once the threshold is crossed, this handler is no longer needed; the ticker
                // drives the drag from here.
                Stage.TouchMove -= OnMove;

                DragUpdate();       // immediately Update...

                // The start point is rebased to the current touch, so the content does not jump by
                // the threshold distance.
                _touchStartPos = _localTouchPos;

                if (LockAxis)
                {
					// On an equal split the horizontal axis wins.
					AxisLocked?.Invoke(this, _movement.X >= _movement.Y ? Axis.Horizontal : Axis.Vertical);
					_horizontalMovement = _movement.X >= _movement.Y;
                    _verticalMovement = !_horizontalMovement;
                }
                else
                {
                    _horizontalMovement = _verticalMovement = true;
                }
            }
            else
            {
                _lastPos = _localTouchPos;
            }
        }

        private void DragUpdate(object sender = null, EventArgs eventArgs=null)
        {
            bool hasMoved = false;

            _bufferIndex = (_bufferIndex + 1) %BufferMaxLength;

            // Will there be any Horizontal Scroll=> calculate possible move...
            if (HorizontalScroll)
            {
                // Apply Elastic Limit to the Distance Moved...
                float moved = LogLimit(_contentStartPos.X + _localTouchPos.X - _touchStartPos.X, LimitRight, LimitLeft);

                // The Buffer stores the velocity parameter along X Axis..
                if (_bufferX.Count >= BufferMaxLength)
                {
                    _bufferX.RemoveLast();
                }
                // The sample is recorded even when the axis is not yet moving, so the velocity
                // reflects the most recent frames.
                _bufferX.AddFirst(moved - _content.X);

                // If the mmoved is good enough.. Then Update....
                if (_horizontalMovement && Math.Abs(_content.X - moved) > 0.1f)
                {
                    _content.X = moved;
                    hasMoved = true;
                }
            }

            // if there is going to be any vertical scroll then..calcualte the distance to move...
            if (VerticalScroll)
            {
                // Apply Elastic Limit to the Distance Moved...
                float moved = LogLimit(_contentStartPos.Y + _localTouchPos.Y - _touchStartPos.Y, LimitBottom, LimitTop);
                if (_bufferY.Count >= BufferMaxLength)
                {
                    _bufferY.RemoveLast();
                }
                // the qbuffer stores the velocity of the scroll along Y Axis.
                _bufferY.AddFirst(moved - _content.Y);

                // if the move is good enough.. Then update...
                if (_verticalMovement && Math.Abs(_content.Y - moved) > 0.1f)
                {
                    _content.Y = moved;
                    hasMoved = true;
                }
            }

            // Update position only if there has been a move..
            if (hasMoved)
            {
                Updated?.Invoke(this);
            }
        }

        private void OnRelease(object sender = null, TouchEventArgs e = null)
        {
            Pressed = false;
            // Stops the per-frame DragUpdate subscription before any settle animation starts.
            NeedsUpdate = false;
            Stage.TouchEnd -= OnRelease;
            Stage.TouchMove -= OnMove;
            Stage.CaptureTouchMove -= OnCaptureMove;

            // Calls from StopDrag or stage removal carry no event, so they stop the drag without
            // settling.
            if (e == null) { return; }
            _localTouchPos = GlobalToLocal(e.StagePos);

            // Negative stage coordinates take the else branch, which settles from the current
            // position without any inertia.
            if (e.StagePos.X >= 0f && e.StagePos.Y >= 0f) 					//i.e. very likely not mouse release
            {
                // if no drag update has been recorded yet, record one now..
                if (_bufferX.Count == 0 && _bufferY.Count == 0)
                {
                    DragUpdate();
                }

                float destinationContentX = _content.X;
                float destinationContentY = _content.Y;
                float finalVelocity;

                // Initial Velocity Along the X axis..=> Initial VelocityX = V*R^1+ V*R^2 +V*R^3+ V*R^2 +........
                // we might offten have Overdrag in the event that the content has moved beyong left and right. This is plugged in Separately to adjust the returning direction accordingly..
                if (HorizontalScroll)
                {
                    finalVelocity = 0;
                    if (_horizontalMovement)
                    {
                        for (int i = 0; i < _bufferX.Count; i++)
                        {
                            // Weights 0.5, 0.25 and 0.125 are applied, newest sample first.
                            finalVelocity += _bufferX.ElementAt(i) * (float)Math.Pow(0.5, i + 1);
                        }
                    }

                    // so at this point of time Se have left over Velocity.. which we want to deaccelerate and At this moment we do not consider the overdrag.. 
                    // We will Secondarily Plug in the overdrag.. If needed. before Working out the final X coordinates of the Content.
                    destinationContentX = (finalVelocity < 0 ? -1 : 1) * (finalVelocity * finalVelocity )/ 2 * Inertia + destinationContentX;
                }

                // Initial Velocity Along the Y axis..
                if (VerticalScroll)
                {
                    finalVelocity = 0;

                    if (_verticalMovement)
                    {
                        for (int i = 0; i < _bufferY.Count; i++)
                        {
                            finalVelocity += _bufferY.ElementAt(i) * (float)Math.Pow(0.5, i + 1);
                        }
                    }

                    // Using the Value we Calcualkte the DeEccleration Required to finish at a certian point if there was not any drag..
                    // and Add that to the present value to dertmine the destination for the Content.
                    destinationContentY = (finalVelocity < 0 ? -1 : 1) * (finalVelocity * finalVelocity) / 2 * Inertia + destinationContentY;
                }

                // If the touch never passed Sensitivity, this was a tap and the content is left
                // where it is.
                if (_horizontalMovement || _verticalMovement)
                {
                    ScrollToPosition(destinationContentX, destinationContentY, true, true);
                }
            }
            else
            {
                // Released outside the stage: snap back within the limits and to the nearest snapPoint...
                ScrollToPosition(_content.X, _content.Y, true, true);
            }
        }
    }
}
