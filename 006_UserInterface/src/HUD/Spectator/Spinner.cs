/*
 * Rotates a content clip about its Z axis by touch drag, then lets it coast with an eased fling
 * after release. A touch begin records the finger and hooks stage move and end events plus a
 * per-tick DragUpdate. The move handler only stores the latest touch position. DragUpdate turns
 * that position into an angle step from the previous one, adds it to spinValue (radians) and keeps
 * the last three steps. On release the weighted steps set a target angle, which can be snapped,
 * and a ProgressTimer tweens toward it through Update. Update writes the angle in degrees and
 * raises Updated.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Ixtarex.Engine;
using Math = System.Math;
using Easing = Ixtarex.Casper.Animation.Easing;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Animation;

namespace UserInterface.Hud.Spectator
{
	public class Spinner : Ixtarex.Engine.UI.Flash.Display.MovieClip
	{
		/// <summary>
		/// Number of per-tick angle steps kept for the release fling.
		/// </summary>
		const int BufferMaxLength = 3;
		private int _bufferIndex = -1;
		const int TweenDuration = 500;
		protected double spinValue;

		/// <summary>
		/// Ticker that drives DragUpdate while a press is active; see NeedsUpdate.
		/// </summary>
		static readonly Ticker ticker = Ticker.Instance;

		Vector2 _touchPos = new Vector2();
		bool _dragging = false;

		double newValue, oldValue;

		private int _touchId = -1;

		bool _moved = false;
		bool _pressed = false;

		readonly LinkedList<double> _buffer = new LinkedList<double>();
		private MovieClip _content;

		public float Sensitivity { get; set; } = 10;

		public float SnapOffset { get; set; } = 0;
		public float SnapInterval { get; set; } = 0;

		/// <summary>
		/// Previous touch point relative to the content origin, in the content parent's space;
		/// DragUpdate measures each angle step from here.
		/// </summary>
		float ox, oy;

		public Spinner(MovieClip content)
		{
			
            _content = content;
            AddedToStage += OnAddedToStage;
		}

		public Spinner()
		{
			_content = GetChildByName("content") as MovieClip;
            AddedToStage += OnAddedToStage;
		}

		public MovieClip Content
		{
			get { return _content; }

			set
			{
				if (_content != value)
				{
					if (_content != null)
					{
						_content.Parent.RemoveChild(_content);
						CaptureTouchTap -= CheckPropagation;
						CaptureTouchBegin -= CheckPropagation;

						RemoveListeners();
					}

					_content = value;
				}

				if (_content != null)
				{
					// The capture handlers and touch listeners are removed before being added, so
					// assigning the same clip again (as OnAddedToStage does) leaves one
					// subscription each.
					AddChild(_content);
					CaptureTouchTap -= CheckPropagation;
					CaptureTouchBegin -= CheckPropagation;
					RemoveListeners();
					CaptureTouchTap += CheckPropagation;
					CaptureTouchBegin += CheckPropagation;
					SetContent(_content);
                }
			}
		}

		public void SetContent(MovieClip content)
		{
			_content = content;
			// Converts stored degrees to radians, e.g. 90 becomes π/2.
			spinValue = _content.RotationZ / 180 * Math.PI;
			TouchBegin += OnTouchBegin;
			TouchTap += OnTouchTap;
		}

		public double Spin
		{
			get { return spinValue; }
			set
			{
				// Applies the angle directly; no snapping or tween happens here.
				spinValue = value;
				Update();
			}
		}

		public void RemoveListeners()
		{
			TouchBegin -= OnTouchBegin;
			TouchTap -= OnTouchTap;
		}

		public bool Enabled
		{
			get { return MouseChildren; }

			set
			{
				// OnTouchBegin ignores touches while this is false.
				MouseEnabled = MouseChildren = value;
			}
		}

		public virtual void Refresh(bool animated = false)
		{
		}

		protected virtual void OnAddedToStage(object sender, EventArgs e)
		{
			if (_content != null)
			{
				Content = _content;
			}

            AddedToStage -= OnAddedToStage;
            RemovedFromStage += OnRemovedFromStage;
        }

        protected virtual void OnRemovedFromStage(object sender, EventArgs e)
        {
			// Ends any press still in progress, so no stage or ticker handlers stay attached while
			// off stage.
			OnRelease();

			AddedToStage += OnAddedToStage;
			RemovedFromStage -= OnRemovedFromStage;
        }

        public delegate void SpinnerEventHandler(Spinner spinner);
		public event SpinnerEventHandler Updated;

		private void Update()
		{
			_content.RotationZ = (float)((spinValue / Math.PI) * 180);
			Updated?.Invoke(this);
		}

		public event SpinnerEventHandler Completed;
		public event SpinnerEventHandler Started;

		void OnTouchBegin(object sender, TouchEventArgs e)
		{
			if (!Enabled)
			{
				return;
			}

			// Stops a running fling so a new touch takes over the current angle.
			ProgressTimer.KillTimersOf(_content);

			_touchId = e.TouchID;

			_pressed = true;
			Stage.TouchEnd += OnRelease;
			Stage.TouchMove += OnMove;

			NeedsUpdate = true;

			_dragging = false;
			_buffer.Clear();
			_bufferIndex = -1;

			_moved = false;

			ox = e.StagePos.X - this._content.X;
			oy = e.StagePos.Y - this._content.Y;

			var localCoord = _content.Parent.GlobalToLocal(new Vector2(e.StagePos.X, e.StagePos.Y));

			_touchPos.X = localCoord.X - _content.X;
			_touchPos.Y = localCoord.Y - _content.Y;

			// The final origin is the touch offset from the content origin in the parent's space,
			// the same frame OnMove and DragUpdate use.
			ox = _touchPos.X;
			oy = _touchPos.Y;
		}

		void CheckPropagation(object sender, TouchEventArgs e)
		{
			_touchPos = GlobalToLocal(e.StagePos);

			if (_content != null)
			{
				if (e.Type == TouchEventArgs.TouchType.TOUCH_MOVE)
				{
					if (_dragging)
					{
						// While dragging, move events are stopped in the capture phase so children
						// do not react to them.
						e.StopImmediatePropaggation();
					}
				}
			}
		}
		void OnMove(object sender, TouchEventArgs e)
		{
			if (e == null || !Visible || !_pressed || e.TouchID != _touchId)
			{
				return;
			}

			_moved = true;

			var localCoord = _content.Parent.GlobalToLocal(new Vector2(e.StagePos.X, e.StagePos.Y));

			_touchPos.X = localCoord.X - _content.X;
			_touchPos.Y = localCoord.Y - _content.Y;
		}

		void OnRelease(object sender = null, TouchEventArgs e = null)
		{
			// Without an event argument (the off-stage call), the press ends whatever the touch
			// ID; touch ends from other fingers are ignored.
			if (!_pressed)
			{
				return;
			}

			if (e != null)
			{
				if (e.TouchID != _touchId)
				{
					return;
				}
			}

			Stage.TouchEnd -= OnRelease;
			Stage.TouchMove -= OnMove;

			NeedsUpdate = false;
			_pressed = false;

			if (_dragging)
			{
				double tmod = 0;
				// Weights the buffered deltas by 1/2, 1/4, 1/8. AddFirst puts the newest delta at
				// the front, so it takes the largest weight.
				for (int i = 0; i < _buffer.Count; i++)
				{
					tmod += _buffer.ElementAt(i) * Math.Pow(.5, (i + 1));
				}

				// Squaring makes the fling grow quickly with speed. Example: newest-first steps
				// 0.2, 0.1, 0.05 give tmod 0.13125 and dif about 0.345. The sign is restored on
				// the next line.
				double dif = tmod * tmod * 20;

				oldValue = spinValue;
				newValue = spinValue + ((tmod < 0 ? -1 : 1) * dif);

				if (SnapInterval > 0)
				{
					// Rounds to the nearest SnapOffset + k·SnapInterval. Example: interval π/2,
					// offset 0, target 2.0 gives round(1.27)=1, so π/2.
					newValue = Math.Round((newValue - SnapOffset) / SnapInterval) * SnapInterval + SnapOffset;
					dif = Math.Abs(newValue - spinValue);
				}

				// Arctangent caps the time below π/2·500, about 785 ms; dif 0.345 gives about 166
				// ms.
				uint duration = (uint)(Math.Atan(dif) * TweenDuration);

				ProgressTimer.Start(duration, CompleteProgress, UpdateProgress, _content);
				
				Started?.Invoke(this);
			}
		}

		void UpdateProgress(ProgressTimer progressTimer, object param)
		{
			// Quadratic ease-out from the release angle to the target; each step calls Update.
			spinValue = oldValue + (newValue - oldValue) * Easing.Quad.EaseOut(progressTimer.Progress);
			Update();
		}

		void CompleteProgress(ProgressTimer progressTimer, object param)
		{
			if (Completed != null)
			{
				Completed(this);
			}
		}

		void OnTouchTap(object sender, TouchEventArgs e)
		{
			// A tap that ends a drag is not passed on.
			if (_dragging)
			{
				e.StopImmediatePropaggation();
			}
		}

		bool _needsUpdate = false;
		private bool NeedsUpdate
		{
			set
			{
				// The equality check means DragUpdate is subscribed to the ticker at most once.
				if (_needsUpdate != value)
				{
					_needsUpdate = value;

					if (_needsUpdate)
					{
						ticker.Tick += DragUpdate;
					}
					else
					{
						Ticker.Instance.Tick -= DragUpdate;
					}
				}
			}
		}

        void DragUpdate(object sender, EventArgs e)
		{
			float mx = _touchPos.X;
			float my = _touchPos.Y;

			if (!_dragging)
			{
				float dx = ox - mx;
				float dy = oy - my;

				// The drag starts only when the touch is more than Sensitivity away from its
				// start. Squared distances avoid a square root; with 10, the threshold is 100.
				_dragging = (dx * dx + dy * dy) > (Sensitivity * Sensitivity);

				if (!_dragging)
				{
					return;
				}
			}

			_bufferIndex = (_bufferIndex + 1) % BufferMaxLength;
			// Trims the buffer to make room, so it never holds more than three steps.
			if (!(_buffer.Count < BufferMaxLength))
			{
				_buffer.RemoveLast();
			}

			if (_moved)
			{
				// The sign of the 2D cross product gives the direction of turn. A zero result
				// counts as negative.
				float flip = ox * my - oy * mx;
				flip = flip > 0 ? 1 : -1;

				var d = Math.Sqrt(ox * ox + oy * oy) * Math.Sqrt(mx * mx + my * my);

				// If either point is at the content origin there is no angle. A zero step is
				// pushed, and the origin and _moved stay as they are.
				if (d > 0)
				{
					double value;
					// This is cos θ from the dot product. Rounding can push it outside [-1, 1],
					// hence the clamps. Example: origin (10,0), touch (0,10) gives v=0, θ=π/2, and
					// cross 100 makes it +π/2.
					double v = (ox * mx + oy * my) / d;
					if (v > 1)
					{
						value = 0;
					}
					else if (v < -1)
					{
						value = Math.PI * flip;
					}
					else
					{
						value = Math.Acos(v) * flip;
					}

					spinValue += value;
					Update();

					ox = mx;
					oy = my;

					_moved = false;

					_buffer.AddFirst(value);
					return;
				}
			}

			// Ticks without movement push a zero, so a finger held still before release weakens
			// the fling.
			_buffer.AddFirst(0);
		}

		private void Refresh()
		{
			if (SnapInterval > 0)
			{
				// Example: offset 0.1, interval 1, angle 2.7 gives round(2.6)=3, so 3.1.
				spinValue = Math.Round((spinValue - SnapOffset) / SnapInterval) * SnapInterval + SnapOffset;
				Update();
			}
		}
	}
}
