/*
 * Scrolls one content display object inside a masked viewport by touch drag, with optional
 * overdrag, fling and snap points. A touch down resets three-sample position buffers and stops any
 * running tween. Each move turns the touch position plus a stored offset into a scroll
 * destination, then either applies it or clamps or damps it past the limits. Release either snaps
 * to the nearest snap point or extends the last buffered motion into a fling, and ScrollToPosition
 * then tweens or jumps there. Scroll limits come from GetSize followed by ComputeDifference, so
 * both must rerun after content, size or alignment changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Animation.Easing;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Util;

namespace Ixtarex.Casper.Interaction
{
	public class ScrollPane : MovieClip
	{
		public enum Axis
		{
			Horizontal,
			Vertical
		}

		public enum HorizontalPosition
		{
			Left,
			Center,
			Right,
		}

		public enum VerticalPosition
		{
			Top,
			Center,
			Bottom,
		}
		
		public delegate void AxisLockedEventHandler(ScrollPane sender, Axis axis);
		public delegate void ScrollPaneEventHandler(ScrollPane scrollPane);
		
		public event AxisLockedEventHandler AxisLocked;
		public event ScrollPaneEventHandler Updated;
		public event ScrollPaneEventHandler Completed;
		public event ScrollPaneEventHandler Started;

		/// <summary>
		/// Each write removes one sample and adds one, so both buffers keep exactly this many
		/// entries.
		/// </summary>
		private const int BufferMaxLength = 3;
		private const int TweenDuration = 500;

		private static readonly Ticker ticker;

		private readonly Sprite _hitZone;
		private readonly DisplayObject _contentMask;

		private readonly BackEaseOut _backEaseOut;
		private readonly QuadEaseOut _quadEaseOut;

		/// <summary>
		/// Recent stage positions per axis, newest first; index 0 is the latest sample and index 2
		/// the oldest.
		/// </summary>
		private readonly LinkedList<float> _bufferX;
		private readonly LinkedList<float> _bufferY;
		
		/// <summary>
		/// Set to 2 in OnDown; OnRelease uses it as the index of the oldest sample, and one less as
		/// the previous sample.
		/// </summary>
		private int _bufferIndex;
		private bool _horizontalMovement;
		private bool _verticalMovement;
		private Tween _tween;
		private int _touchID;
		/// <summary>
		/// Added to a touch coordinate to get the drag destination; OnDown sets it to X minus the
		/// touch x, so the destination starts equal to X.
		/// </summary>
		private float _dragLeft;
		private float _dragTop;
		private bool _dragging;
		private float _oldMouseX;
		private VerticalPosition _verticalAlign;
		private HorizontalPosition _horizontalAlign;
		/// <summary>
		/// Derived from Elasticity: _elasticFactor only selects damping over hard clamping, and
		/// _elasticFactorLog scales the overdrag distance.
		/// </summary>
		private float _elasticFactor;
		private float _elasticFactorLog;
		private bool _pressed;
		private float _scrollX;
		private float _scrollY;
		private float _newValue;
		private float _oldValue;
		private int _maxJump;
		private DisplayObject _content;
		private float _limitRight;
		private float _limitBottom;
		private float _limitLeft;
		private float _limitTop;
		private bool _reachedRight;
		private bool _reachedBottom;
		private float _overdragX;
		private float _overdragY;
		private float _width;
		private float _height;
		private bool _needsUpdate;
		private float _widthDifference;
		private float _heightDifference;
		private bool _horizontalScroll;
		private bool _verticalScroll;
		private float _contentWidth;
		private float _contentHeight;
		private int _closestSnapIndex;
		private Vector2 _closestSnapPoint;
		private float _sensitivity;
		private float _inertia;
		private float _oldMouseY;
		private bool _lockAxis;
		private bool _enabled;
		private bool _axisLocked;
		
		static ScrollPane()
		{
			ticker = Ticker.Instance;
		}

		public ScrollPane(DisplayObject content, DisplayObject contentMask = null)
		{
			// Display-list order is hit zone, then content, then mask, so the mask sits above the
			// content it clips.
			AddEventListener<DisplayObject.AddedEventArgs>(AddedEventArgs.ADDED, OnAddedToStage);
			AddEventListener<DisplayObject.RemovedEventArgs>(RemovedEventArgs.REMOVED, OnRemovedFromStage);

			_content = content;
			_enabled = true;
			_hitZone = new Fill(Width, Height, 0xFFFFFFFF);
			AddChild(_hitZone);
			AddEventListener<TouchEventArgs>(TouchEventArgs.BEGAN, OnDown);
			AddEventListener<TouchEventArgs>(TouchEventArgs.MOVED, OnMove);
			AddEventListener<TouchEventArgs>(TouchEventArgs.ENDED, OnRelease);
			AddEventListener<TouchEventArgs>(TouchEventArgs.TAP, CheckPropagation);

			if (content != null)
				AddChild(content);
			
			_contentMask = contentMask ?? new Fill(Width, Height, 0xFF000000);
			AddChild(_contentMask);

			mask = _contentMask;

			// 500 / 3, about 166.7, shared by both easing curves.
			const float easingTime = 500 / (float) BufferMaxLength;

			_backEaseOut = new BackEaseOut(100, easingTime);
			_quadEaseOut = new QuadEaseOut(100, easingTime);
			_quadEaseOut.Second *= 1.75f;
			_tween = new Tween();

			// Both buffers start as three zeros, so the remove-and-add calls always have an
			// element to remove.
			_bufferX = new LinkedList<float>(new float[BufferMaxLength]);
			_bufferY = new LinkedList<float>(new float[BufferMaxLength]);

			// Set default values
			MaxJump = 100;
			Elasticity = 0.0f;
			Sensitivity = 1.0f;
			Inertia = 0.92f;
			VerticalScroll = true;
			HorizontalScroll = true;
			VerticalAlign = VerticalPosition.Top;
			HorizontalAlign = HorizontalPosition.Left;
			
			// Runs after the defaults above, because ComputeDifference reads the scroll flags and
			// alignments they set.
			Reset();
		}

		public ScrollPane() : this(null)
		{
		}

		public int MaxJump
		{
			set
			{
				_maxJump = value;
			}
		}
		
		public float Inertia
		{

			set
			{
				_inertia = value;
			}
		}

		public float Sensitivity
		{

			set
			{
				_sensitivity = value;
			}
		}

		public bool LockAxis
		{
			set
			{
				_lockAxis = value;
			}
		}
		
		/// <summary>
		/// Disabling stops the tween and clears overdrag; enabling only sets the flag, which the
		/// touch handlers check.
		/// </summary>
		public bool Enabled
		{
			set
			{
				_enabled = value;

				if (!_enabled)
				{
					if (_tween != null)
						_tween.Reset();

					OverdragX = 0.0f;
					OverdragY = 0.0f;

					Update();
				}
			}
		}

		public Vector2[] SnapPoints {set; private get;}
		public float SnapDistance { set; private get; }
		
		public VerticalPosition VerticalAlign
		{
			set
			{
				_verticalAlign = value;
			}
		}

		public HorizontalPosition HorizontalAlign
		{
			set
			{
				_horizontalAlign = value;
			}
		}

		/// <summary>
		/// Example: 0.325 gives _elasticFactor 0.675 and _elasticFactorLog 0.5, so overdrag is
		/// halved. The default 0 gives 1 and 1, meaning no damping, and 1 gives _elasticFactor 0,
		/// which switches OnMove to a hard clamp.
		/// </summary>
		public float Elasticity
		{
			set
			{
				_elasticFactor = (1.0f - value);
				_elasticFactorLog = 1.0f - (value / 0.65f);
			}
		}

		public bool Pressed
		{
			get
			{
				return _pressed;
			}
			// Only fires on a change: false to true raises Started, true to false raises Updated
			// then Completed.
			private set
			{
				if (_pressed == value)
					return;

				_pressed = value;

				if (_pressed)
				{
					Started?.Invoke(this);
				}
				else
				{
					Updated?.Invoke(this);
					Completed?.Invoke(this);
				}
			}
		}

		/// <summary>
		/// While a tween plays, reads the x of its end array; otherwise it returns the current
		/// scroll.
		/// </summary>
		public float DestinationScrollX
		{
			get
			{
				if (_tween != null && _tween.IsPlaying)
					return ((float[])_tween.End)[0];

				return ScrollX;
			}
		}

		public float ScrollX 
		{ 
			get 
			{ 
				return _scrollX;
			}
			// Goes through SetScroll without animation, so when snap points exist the pane lands
			// on the nearest snap point to (value, ScrollY), not on value itself.
			set
			{
				if (_scrollX == value)
					return;
				
				SetScroll(value, ScrollY, false);
			}
		}

		public float DestinationScrollY
		{
			get
			{
				if (_tween != null && _tween.IsPlaying)
					return ((float[])_tween.End)[1];

				return ScrollY;
			}
		}

		public float ScrollY 
		{ 
			get 
			{ 
				return _scrollY;
			}
			set
			{
				if (_scrollY == value)
					return;
				
				SetScroll(ScrollX, value, false);
			}
		}
		
		/// <summary>
		/// ScrollToPosition resets the tween first, so a playing tween is replaced rather than
		/// continued.
		/// </summary>
		public void SetScroll(float scrollX, float scrollY, bool animated = true)
		{
			if (_tween != null && _tween.IsPlaying)
				_tween.End = new[] { scrollX, scrollY };

			ScrollToPosition(scrollX, scrollY, animated, false);
		}

		public int SnapIndex { get; private set; }

		public float DestinationX
		{
			get;
			private set;
		}

		public float DestinationY
		{
			get;
			private set;
		}

		public int DestinationSnapIndex
		{
			get;
			private set;
		}

		public void ScrollToPosition(float x, float y, bool animated = true)
		{
			ScrollToPosition(x, y, animated, false);
		}

		/// <summary>
		/// Only swaps the child; the limits keep their old values until Reset or Refresh runs.
		/// </summary>
		public DisplayObject Content
		{
			set
			{
				if (_content == value)
					return;

				if (_content != null)
					RemoveChild(_content);

				_content = value;

				if (_content != null)
					AddChild(_content);
			}
		}

		/// <summary>
		/// Remeasures the content and returns to (0, 0), or to the snap point nearest the origin.
		/// </summary>
		public virtual void Reset(bool animated = false)
		{
			GetSize();

			ComputeDifference();

			SetScroll(0.0f, 0.0f, animated);
		}
		
		/// <summary>
		/// Clearing NeedsUpdate detaches the drag tick handler before the current position is
		/// reapplied against the new limits.
		/// </summary>
		public virtual void Refresh(bool animated = false)
		{
			NeedsUpdate = false;

			GetSize();

			ComputeDifference();
			
			ScrollToPosition(_scrollX, _scrollY, animated, false);
		}

		public float LimitLeft { get; private set; }
		public float LimitTop { get; private set; }
		public float LimitRight { get; private set; }
		public float LimitBottom { get; private set; }

		public bool ReachedLeft { get; private set; }
		public bool ReachedTop { get; private set; }
		public bool ReachedRight { get; private set; }
		public bool ReachedBottom { get; private set; }

		public bool VerticalScroll
		{
			set
			{
				if (_verticalScroll == value)
					return;
				
				_verticalScroll = value;

				ComputeDifference();
			}
		}

		public bool HorizontalScroll
		{
			set
			{
				if (_horizontalScroll == value)
					return;
				
				_horizontalScroll = value;

				ComputeDifference();
			}
		}

		public float OverdragX
		{
			get
			{
				return _overdragX;
			}
			// Negative values are stored as 0. ReachedLeft and ReachedRight are computed from
			// _scrollX at the moment of assignment, so the scroll must be updated before the
			// overdrag is set.
			private set
			{
				var val = value > 0.0f ? value : 0.0f;

				if (_overdragX == val)
					return;

				_overdragX = val;

				ReachedLeft = val > 0.0f && _scrollX < LimitLeft;
				ReachedRight = val > 0.0f && _scrollX > LimitRight;
			}
		}
		
		public float OverdragY
		{
			get
			{
				return _overdragY;
			}
			private set
			{
				var val = value > 0.0f ? value : 0.0f;

				if (_overdragY == val)
					return;

				_overdragY = val;

				ReachedTop = val > 0.0f && _scrollY < LimitTop;
				ReachedBottom = val > 0.0f && _scrollY > LimitBottom;
			}
		}

		/// <summary>
		/// Resize runs only on an actual change, and it remeasures the content and recomputes the
		/// limits.
		/// </summary>
		public override float Width
		{
			set
			{
				if (_width == value)
					return;

				Resize(value, _height);
			}
		}
		
		public override float Height
		{
			set
			{
				if (_height == value)
					return;

				Resize(_width, value);
			}
		}

		/// <summary>
		/// Removes both move listeners for the current touch; the touch id is the one stored in
		/// OnDown.
		/// </summary>
		public void StopDrag()
		{
			Touch.RemoveEventListener(_touchID, TouchEventArgs.MOVED, CheckPropagation);
			Touch.RemoveEventListener(_touchID, TouchEventArgs.MOVED, OnCaptureMove);
		}

		protected virtual void OnAddedToStage(object sender, EventArgs e)
		{
			ticker.HighTick += DragUpdate;
		}

		protected virtual void OnRemovedFromStage(object sender, EventArgs e)
		{
			ticker.HighTick -= DragUpdate;

			OverdragX = 0.0f;
			OverdragY = 0.0f;
		}
		
		/// <summary>
		/// The hit zone, the mask and _width share one value, so the clip area and the hit area
		/// always match the viewport.
		/// </summary>
		protected virtual void Resize(float width, float height)
		{
			_hitZone.Width = _contentMask.Width = _width = width;
			_hitZone.Height = _contentMask.Height = _height = height;

			Resize(width, height, true);
		}

		protected virtual void SetHitZone(Rectangle rectangle)
		{
		}

		/// <summary>
		/// With no snap points, FindClosestSnapPoint returns (x, y) unchanged, so no clamping to
		/// the limits happens here.
		/// </summary>
		private void ScrollToPosition(float x, float y, bool animated, bool limitJump)
		{
			FindClosestSnapPoint(x, y, limitJump);
			
			var destinationScrollX = _closestSnapPoint.x;
			var destinationScrollY = _closestSnapPoint.y;
			
			// Detaching before any attach keeps each tween handler subscribed at most once.
			if (_tween != null)
			{
				_tween.Reset();

				_tween.OnComplete -= TriggerCompleted;
				_tween.OnUpdate -= TriggerUpdated;
			}

			if (animated)
			{
				// 2.5 ms per pixel of the larger axis move: 120 px takes 300 ms.
				float duration = Math.Max(Math.Abs(destinationScrollX - _scrollX), Math.Abs(destinationScrollY - _scrollY)) / 300 * 750;

				// A zero duration means both axes are already at the target, so it returns without
				// resetting overdrag or raising events.
				if (duration == 0.0f)
					return;

				float[] source = { _scrollX, _scrollY };
				float[] destination = { destinationScrollX, destinationScrollY };

				_quadEaseOut.Tween(source, destination, duration);
				
				_tween.Ease = _quadEaseOut;
				_tween.OnComplete += TriggerCompleted;
				_tween.OnUpdate += TriggerUpdated;
				_tween.Start();
			}
			else
			{
				_scrollX = destinationScrollX;
				_scrollY = destinationScrollY;
				
				OverdragX = OverdragY = 0.0f;
				
				Update();
			}
		}

		/// <summary>
		/// The equality guard stops DragUpdate from being added to the ticker twice through this
		/// setter.
		/// </summary>
		private bool NeedsUpdate
		{
			set
			{
				if (_needsUpdate == value)
					return;

				_needsUpdate = value;
				
				if (_needsUpdate)
					ticker.HighTick += DragUpdate;
				else
					ticker.HighTick -= DragUpdate;
			}
		}
		
		private void Resize(float width, float height, bool refresh)
		{
			if (refresh)
				GetSize();
			
			ComputeDifference();
		}

		/// <summary>
		/// Uses the right and bottom edges of the content bounds in this clip's space, rounded to
		/// 0.1. Example: x 10 and width 500.04 give 510.0. With no content, both sizes are 0.
		/// </summary>
		private void GetSize()
		{
			Bounds bounds;
			
			if (_content != null)
				bounds = _content.GetBounds(this);
			else
				bounds = new Bounds(0.0f, 0.0f, 0.0f, 0.0f);

			_contentWidth = (float)Math.Round(bounds.x + bounds.width, 1);

			_contentHeight = (float)Math.Round(bounds.y + bounds.height, 1);
		}

		/// <summary>
		/// Example: content 800 wide in a 300 viewport gives a difference of 500. Left alignment
		/// gives limits 0 to 500, Center pins both limits at 250, and Right gives LimitLeft 500
		/// with LimitRight 0. A difference of 0 applies when the axis scroll is off or the content
		/// fits.
		/// </summary>
		private void ComputeDifference()
		{
			_widthDifference = !_horizontalScroll || _contentWidth <= _width ? 0.0f : _contentWidth - _width;
			
			switch (_horizontalAlign)
			{
				case HorizontalPosition.Left:
					LimitLeft = 0.0f;
					LimitRight = _widthDifference;
				break;
				
				case HorizontalPosition.Center :
					LimitLeft = _widthDifference / 2.0f;
					LimitRight = LimitLeft;
				break;
				
				case HorizontalPosition.Right:
					LimitLeft = _widthDifference;
					LimitRight = 0.0f;
				break;
			}
			
			_heightDifference = !_verticalScroll || _contentHeight <= _height ? 0.0f : _contentHeight - _height;
			
			switch (_verticalAlign)
			{
				case VerticalPosition.Top:
					LimitTop = 0.0f;
					LimitBottom = _heightDifference;
				break;
				
				case VerticalPosition.Center :
					LimitTop = _heightDifference / 2.0f;
					LimitBottom = LimitTop;
				break;
				
				case VerticalPosition.Bottom:
					LimitTop = _heightDifference;
					LimitBottom = 0.0f;
				break;
			}
		}

		/// <summary>
		/// Measures the Euclidean distance to each snap point and keeps both the nearest and the
		/// farthest. With no snap points, one pass at the origin runs unless limitJump is set, and
		/// SnapIndex ends at 0.
		/// </summary>
		private void FindClosestSnapPoint(float x, float y, bool limitJump = false )
		{
			var minDistance	= float.MaxValue;
			var maxDistance = 0.0f;
			var minSnapIndex = 0;
			var maxSnapIndex = 0;
			
			int snapCount;
			
			var snapPointCount = SnapPoints != null ? SnapPoints.Length : 0 ;
			
			if (SnapPoints != null && snapPointCount > 0)
				snapCount = snapPointCount;
			else
				snapCount = 1;

			float currentDistance;

			for (var i = 0; i < snapCount; i++)
			{
				var currentSnapPoint = snapPointCount > 0 ? SnapPoints[i] : new Vector2();

				if (snapPointCount > 0 || !limitJump)
				{
					currentDistance	= (float)Math.Sqrt(Math.Pow(x - currentSnapPoint.x, 2) + Math.Pow(y - currentSnapPoint.y, 2));

					if (currentDistance < minDistance)
					{
						minDistance = currentDistance;

						minSnapIndex = i;
					}
					
					if (currentDistance > maxDistance)
					{
						maxDistance = currentDistance;
						
						maxSnapIndex = i;
					}
				}
			}
				
			_closestSnapPoint = snapPointCount > 0 ? new Vector2(SnapPoints[minSnapIndex].x, SnapPoints[minSnapIndex].y) : new Vector2(x, y);
			
			SnapIndex = minSnapIndex;

			if (!limitJump)
				return;
			
			// Example: points (0,0) and (300,0), target (100,0) and SnapDistance 150 give nearest
			// 0 and farthest 1 at distance 200, so _closestSnapIndex is 1. _closestSnapPoint stays
			// the nearest.
			_closestSnapIndex = maxDistance > SnapDistance ? maxSnapIndex : minSnapIndex ;
		}
		
		private void TriggerCompleted(Tween tween, object o)
		{
			Updated?.Invoke(this);
			
			Completed?.Invoke(this);
		}

				
		private void TriggerUpdated(Tween tween, object o)
		{
			Updated?.Invoke(this);
		}

		/// <summary>
		/// A lock from the previous gesture is undone first, so each touch starts with both axes
		/// scrollable.
		/// </summary>
		private void OnDown(object sender, TouchEventArgs e)
		{
			if (!_enabled)
				return;

			if (_axisLocked)
			{
				_axisLocked = false;
				VerticalScroll = true;
				HorizontalScroll = true;
			}

			// Reset the values
			_touchID = e.TouchId;

			var x = e.StageX;
			var y = e.StageY;

			_dragLeft = X - x;
			_dragTop = Y - y;

			if (_tween != null)
			{
				_tween.Reset();
				_horizontalMovement = false;
				_verticalMovement = false;

				ScrollX = DestinationScrollX;
				ScrollY = DestinationScrollY;

				_tween.OnComplete -= TriggerCompleted;
				_tween.OnUpdate -= TriggerUpdated;

				_oldMouseY = _oldMouseX = 0.0f;
			}
			
			_bufferIndex = 0;
			
			// Filling all three slots with the touch point makes the first release velocity zero
			// instead of a jump from stale samples.
			_bufferX.RemoveLast();
			_bufferX.AddFirst(x);
			_bufferX.RemoveLast();
			_bufferX.AddFirst(x);
			_bufferX.RemoveLast();
			_bufferX.AddFirst(x);
			
			_bufferY.RemoveLast();
			_bufferY.AddFirst(y);
			_bufferY.RemoveLast();
			_bufferY.AddFirst(y);
			_bufferY.RemoveLast();
			_bufferY.AddFirst(y);

			_bufferIndex = 2;

			// OnCaptureMove is hooked only when the content's displayed size exceeds the viewport
			// on a scrollable axis.
			if (_horizontalScroll)
			{
				if (_content.Width > _width)
					Touch.AddEventListener(_touchID, TouchEventArgs.MOVED, OnCaptureMove);
			}

			if (_verticalScroll)
			{
				if (_content.Height > _height)
					Touch.AddEventListener(_touchID, TouchEventArgs.MOVED, OnCaptureMove);
			}
		}
		
		/// <summary>
		/// Ties go to horizontal. Removing itself makes this run once per touch; later moves reach
		/// OnMove directly.
		/// </summary>
		private void OnCaptureMove(object sender, TouchEventArgs e)
		{
			if (_horizontalScroll && _verticalScroll && _lockAxis)
			{
				var deltaX = Math.Abs(e.StageX - _bufferX.First.Value);
				var deltaY = Math.Abs(e.StageY - _bufferY.First.Value);

				var isHorizontal = deltaX >= deltaY;
				Axis axis = isHorizontal ? Axis.Horizontal : Axis.Vertical;

				AxisLocked?.Invoke(this, axis);
				_axisLocked = true;
				
				if (axis == Axis.Vertical)
				{
					VerticalScroll = true;
					HorizontalScroll = false;
				}
				else
				{
					VerticalScroll = false;
					HorizontalScroll = true;
				}
			}

			Touch.RemoveEventListener(_touchID, TouchEventArgs.MOVED, OnCaptureMove);

			OnMove(sender, e);
		}
		
		private void CheckPropagation(object sender, TouchEventArgs e)
		{
			// Stops propagation whenever the scroll is beyond any limit.
			StopPropagation = ScrollX < LimitLeft || ScrollX > LimitRight || ScrollY < LimitTop || ScrollY > LimitBottom;
		}

		/// <summary>
		/// Within limits, the scroll follows the touch one pixel per pixel. Outside them, OnMove
		/// checks ScrollX and ScrollY against the limits before assigning the new destination, then
		/// damps or clamps.
		/// </summary>
		private void OnMove(object sender, TouchEventArgs e)
		{
			if (e == null)
				return;

			Pressed = true;
			_dragging = true;
			NeedsUpdate = true;

			var x = e.StageX;
			var y = e.StageY;

			var destX = (x + _dragLeft);
			var destY = (y + _dragTop);

			var difX = destX - _scrollX;
			var difY = destY - _scrollY;
				
			_bufferX.RemoveLast();
			_bufferX.AddFirst(x);
			_bufferY.RemoveLast();
			_bufferY.AddFirst(y);
				
			// With _bufferIndex 2 this selects index 1, the previous sample; with 0 it would wrap
			// to the last index.
			var bufferSelect = _bufferIndex - 1 < 0 ? _bufferX.Count - 1 : _bufferIndex - 1;

			_newValue = _bufferX.First.Value;
			_oldValue = _bufferX.ElementAt(bufferSelect);
				

			if (_newValue == _oldValue && _newValue != x)
			{
				_oldMouseX = x + _overdragX;
			}
			else if (difX > 0)
			{
				if (_scrollX < LimitLeft)
				{
					if (_newValue > _oldValue)
						_oldMouseX = x + _overdragX;
				}
				else
				{
					if (!_horizontalMovement)
					{
						_dragLeft = X - _oldMouseX;

						destX = (x + _dragLeft);
					}
					else
						_oldMouseX = x - _overdragX;
				}
			}
			else
			{
				if (_scrollX > LimitRight)
				{
					if (_newValue < _oldValue)
						_oldMouseX = x + _overdragX;
				}
				else
				{
					if (!_horizontalMovement)
					{
						_dragLeft = X - _oldMouseX;

						destX = (x + _dragLeft);
					}
					else
						_oldMouseX = x - _overdragX;
				}
			}
				
			// The first move that differs from the buffered points starts horizontal movement and
			// re-anchors _dragLeft. From then on, destX equals X again at the current touch point.
			if (!_horizontalMovement && _dragging)
			{
				for (var i = 0; i < _bufferX.Count; i++)
				{
					var current = _bufferX.ElementAt(i);

					if (current != x)
					{
						_horizontalMovement = true;
						_verticalMovement = false;

						_dragLeft = X - x;

						destX = x + _dragLeft;
						
						Touch.RemoveEventListener(_touchID, TouchEventArgs.MOVED, OnCaptureMove);
						StopPropagation = true;
						CheckPropagation(sender, e);
						
						break;
					}
				}
			}

			_newValue = _bufferY.First.Value;
			_oldValue = _bufferY.ElementAt(bufferSelect);
				

			if (_newValue == _oldValue && _newValue != y)
			{
				_oldMouseY = y + _overdragY;
			}
			else if (difY > 0)
			{
				if (_scrollY < LimitTop)
				{
					if (_newValue > _oldValue)
						_oldMouseY = y + _overdragY;
				}
				else
				{
					if (!_verticalMovement)
					{
						_dragTop = Y - _oldMouseY;

						destY = (y + _dragTop);
					}
					else
						_oldMouseY = y - _overdragY;
					
				}
			}
			else
			{
				if (_scrollY > LimitBottom)
				{
					if (_newValue < _oldValue)
						_oldMouseY = y + _overdragY;
				}
				else
				{
					if (!_verticalMovement)
					{
						_dragTop = Y - _oldMouseY;

						destY = (y + _dragTop);
					}
					else
						_oldMouseY = y - _overdragY;
				}
			}

			// When both axes change in one event, this pass runs last and clears
			// _horizontalMovement, so vertical movement is the flag left set.
			if (!_verticalMovement && _dragging)
			{
				for (var i = 0; i < _bufferY.Count; i++)
				{
					var current = _bufferY.ElementAt(i);
					
					if (current != y)
					{
						_verticalMovement = true;
						_horizontalMovement = false;
						
						_dragTop = Y - y;
						
						destY = y + _dragTop;
						
						Touch.RemoveEventListener(_touchID, TouchEventArgs.MOVED, OnCaptureMove);
						StopPropagation = true;
						CheckPropagation(sender, e);
						
						break;
					}
				}
			}

			// Starts at 2; x in range sets it to 0 and y in range subtracts 1. The final values
			// are 2 for both overdragged, 1 for y only in range, 0 for x only in range and -1 for
			// both in range.
			var destination = 2;
			
			bool overdragX = false;
			bool overdragY = false;

			if (_horizontalScroll && _content.Width > _width)
				overdragX = ScrollX < LimitLeft || ScrollX > LimitRight;

			if (overdragX)
			{
				if (_elasticFactor != 0.0f)
				{
					if (ScrollX > LimitRight)
					{
						// Example with Elasticity 0.325: ScrollX 120 and LimitRight 100 give
						// difference 20, destX 110 and OverdragX 10.
						var difference = ScrollX - LimitRight;

						destX = (float) Math.Round(LimitRight + (difference * _elasticFactorLog), 2);

						ScrollX = destX;

						OverdragX = ScrollX - LimitRight;
					}
					else
					{
						var difference = LimitLeft - ScrollX;

						destX = (float) Math.Round(LimitLeft - (difference * _elasticFactorLog), 2);

						ScrollX = destX;

						var overdrag = ScrollX - LimitLeft;

						OverdragX = -overdrag;
					}
				}
				else
				{
					// Hard clamp: only the first overdrag snaps to the limit. Clearing the
					// movement flag makes the next move re-anchor the drag offset.
					if (OverdragX == 0.0f)
					{
						if (ScrollX > LimitRight)
						{
							destX = LimitRight;
							
							ScrollX = LimitRight;
							
							OverdragX = ScrollX - LimitRight;
							
							_horizontalMovement = false;
						}
						else
						{
							destX = LimitLeft;
							
							ScrollX = LimitLeft;

							OverdragX = ScrollX - LimitLeft;
							
							_horizontalMovement = false;
						}
					}
				}
			}
			else
			{
				OverdragX = 0.0f;

				// Written to the field, not the property, so SetScroll and snapping are bypassed
				// while dragging.
				_scrollX = destX;

				destination = 0;
			}

			if (_verticalScroll && _content.Height > _height)
				overdragY = ScrollY < LimitTop || ScrollY > LimitBottom;

			if (overdragY)
			{
				if (_elasticFactor != 0.0f)
				{
					if (ScrollY > LimitBottom)
					{
						var difference = ScrollY - LimitBottom;

						destY = (float)Math.Round(LimitBottom + (difference * _elasticFactorLog), 2);
						
						ScrollY = destY;
						
						OverdragY = ScrollY - LimitBottom;
					}
					else
					{
						var difference = LimitTop - ScrollY;
						
						destY = (float)Math.Round(LimitTop - (difference * _elasticFactorLog), 2);
						
						ScrollY = destY;
						
						var overdrag = ScrollY - LimitTop;

						OverdragY = -overdrag;
					}
				}
				else
				{
					if (OverdragY == 0.0f)
					{
						if (ScrollY > LimitBottom)
						{
							destY = LimitBottom;
							
							ScrollY = LimitBottom;

							OverdragY = ScrollY - LimitBottom;
							
							_verticalMovement = false;
						}
						else
						{
							destY = LimitTop;
							
							ScrollY = LimitTop;

							OverdragY = ScrollY - LimitTop;
							
							_verticalMovement = false;
						}
					}
				}
			}
			else
			{
				OverdragY = 0.0f;

				_scrollY = destY;
				
				--destination;
			}

			Update();

			_tween.Start();
			
			// DestinationX keeps one decimal only when the counter is 0, and DestinationY keeps
			// one unless it is 2. Example: both in range gives -1, so x is rounded to a whole
			// number and y to 0.1.
			DestinationX = (float)Math.Round(destX, destination == 0 ? 1 : 0);
			DestinationY = (float)Math.Round(destY, destination < 2 ? 1 : 0);
		}
		
		private void DragUpdate(object sender = null, EventArgs eventArgs = null)
		{
			OnMove(null, null);
		}

		/// <summary>
		/// Listeners are removed and propagation is cleared even when disabled.
		/// </summary>
		private void OnRelease(object sender = null, TouchEventArgs e = null)
		{
			StopDrag();
			
			StopPropagation = false;
			
			if (!_enabled)
				return;
			
			_dragging = false;
			NeedsUpdate = false;
			
			float distX = 0.0f;
			float distY = 0.0f;
			
			if (_tween != null)
			{
				var current = (float[])_tween.Start();

				_scrollX = current[0];
				_scrollY = current[1];
			}

			if (SnapPoints != null)
			{
				// Raises Updated when resting within 0.1 of the top-left limits, then animates to
				// the snap point nearest the last drag destination, with the far-jump check
				// enabled.
				if ((_horizontalScroll || _verticalScroll) && Math.Abs(_scrollX - LimitLeft) < 0.1f && Math.Abs(_scrollY - LimitTop) < 0.1f)
					Updated?.Invoke(this);

				OverdragX = 0.0f;
				OverdragY = 0.0f;

				ScrollToPosition(DestinationX, DestinationY, true, true);
				
				return;
			}

			var destinationScrollX = DestinationScrollX;
			var destinationScrollY = DestinationScrollY;
			
			if (_horizontalScroll && _content.Width > _width)
			{
				// Example: newest 400, previous 370 and oldest 340 give direction +1 and a
				// distance of 60. Dividing by 100/15 gives 9, clamped to 7.5, so with Sensitivity
				// 1 and Inertia 0.92 the target is ScrollX + 7.5.
				var direction = (float)Math.Sign(_bufferX.First.Value - _bufferX.ElementAt(_bufferIndex - 1));

				if (!ReachedLeft && !ReachedRight)
				{
					distX = Math.Abs(_bufferX.ElementAt(_bufferIndex) - _bufferX.First.Value);

					distX *= direction;

					const float valModifier = 15.0f;

					distX /= 100.0f / valModifier;

					distX = distX < -7.5f ? -7.5f : distX > 7.5f ? 7.5f : distX;
					distX *= _sensitivity;

					distX = (float) Math.Round(distX, 1);

					destinationScrollX = ScrollX + (_inertia / 0.92f) * distX;
				}
				else
				{
					// At an edge, the target is capped to the limit in the release direction,
					// unless the overdrag already spans the whole scroll range.
					if (Math.Abs(_overdragX) >= LimitRight - LimitLeft)
						distX = 0.0f;
					else
					{
						if (direction == 1)
							destinationScrollX = destinationScrollX > LimitRight ? LimitRight : destinationScrollX;
						else
							destinationScrollX = destinationScrollX < LimitLeft ? LimitLeft : destinationScrollX;
					}
				}
			}

			if (_verticalScroll && _content.Height > _height)
			{
				// Uses the last y pair stored by OnMove rather than the buffer, unlike the x axis.
				var direction = (float)Math.Sign(_newValue - _oldValue);
				
				if (!ReachedTop && !ReachedBottom)
				{
					distY = Math.Abs(_bufferY.ElementAt(_bufferIndex) - _bufferY.First.Value);

					distY *= direction;

					const float valModifier = 15.0f;

					distY /= 100.0f / valModifier;

					distY = distY < -7.5f ? -7.5f : distY > 7.5f ? 7.5f : distY;
					distY *= _sensitivity;

					distY = (float) Math.Round(distY, 1);

					destinationScrollY = ScrollY + (_inertia / 0.92f) * distY;
				}
				else
				{
					if (Math.Abs(_overdragY) >= LimitBottom - LimitTop)
						distY = 0.0f;
					else
					{
						if (direction == 1)
							destinationScrollY = destinationScrollY > LimitBottom ? LimitBottom : destinationScrollY;
						else
							destinationScrollY = destinationScrollY < LimitTop ? LimitTop : destinationScrollY;
					}
				}
			}
			
			// Overdrag is cleared before the animated move, so the Reached flags drop to false.
			OverdragX = 0.0f;
			OverdragY = 0.0f;

			ScrollToPosition(destinationScrollX, destinationScrollY);
		}

		private class Fill : Sprite
		{
			public Fill(float width, float height, uint color)
			{
			}
		}
	}
}
