/*
 * Converts horizontal touch drags on a target object into a rotation value. A touch begin records
 * the start x and subscribes move and tap listeners for that touch id. Each move adds the x delta
 * times Sensitivity and the stage size factor, divided by 60, to Spin. Release adds a fling from
 * the sample buffer, optionally snaps to a multiple of SnapInterval offset by SnapOffset, and
 * tweens there, with Refresh writing Spin into the target's Rotation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Animation.Easing;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;

namespace Ixtarex.Casper.Interaction
{
	public class Spinner
	{
		public delegate void SpinnerEventHandler(Spinner spinner);

		public event SpinnerEventHandler Updated;
		public event SpinnerEventHandler Completed;
		public event SpinnerEventHandler Started;		
		
		private const int BufferMaxLength = 3;
		private const int TweenDuration = 500;

		private static readonly Ticker ticker;

		/// <summary>
		/// Recent touch x values, oldest first; OnMove trims it to three entries from the front.
		/// </summary>
		private readonly LinkedList<float> _buffer;

		private bool _dragging;
		private float _newValue;
		private float _oldValue;
		private bool _moved;
		private int _touchId;
		private bool _pressed;
		private float _oldMouseX;
		private float _snapInterval;
		private float _snapOffset;
		private InteractiveObject _target;
		private Angle _spin;
		private bool _needsUpdate;

		static Spinner()
		{
			ticker = Ticker.Instance;
		}

		public Spinner(InteractiveObject target = null)
		{
			_target = target;
			
			_buffer = new LinkedList<float>(new float[BufferMaxLength]);
			
			Sensitivity = 1.0f;
			SnapInterval = 0.0f;
			SnapOffset = 0.0f;
			 
			// With a target given, touch listeners are attached at once, and again each time the
			// target is added to a display list.
			if (_target != null)
				OnAddedToStage();
			
			if (_target != null)
				_target.AddEventListener<InteractiveObject.AddedEventArgs>(InteractiveObject.AddedEventArgs.ADDED, OnAddedToStage);
		}

		public float Sensitivity { private get; set; }
		public float SnapInterval { set; private get; }
		public float SnapOffset { private get; set; }

		/// <summary>
		/// The old target's listeners are removed before the new one's are attached, so only one
		/// target drives the spin.
		/// </summary>
		public InteractiveObject Target
		{
			set
			{
				if (_target != null)
				{
					OnRemovedFromStage();
					_target.RemoveEventListener<InteractiveObject.AddedEventArgs>(InteractiveObject.AddedEventArgs.ADDED, OnAddedToStage);
				}

				_target = value;

				if (_target != null)
				{
					OnAddedToStage();
					_target.AddEventListener<InteractiveObject.AddedEventArgs>(InteractiveObject.AddedEventArgs.ADDED, OnAddedToStage);
				}
			}
		}
		
		public float Spin { set; get; }

		public void SpinTo(float value)
		{
			const float easingTime = TweenDuration / (float) BufferMaxLength;
			
			const float easeOutOrigin 	= 100;
			const float easeOutSecond 	= 300;
			
			// Example: SnapInterval 400 gives 0.5, so the second ease value is 150. SnapInterval
			// 90 gives about 2.2, which is replaced by 1.25 for 375. A SnapInterval of 0 divides
			// to +Infinity, which also becomes 1.25.
			var easeOutImpact = (easeOutSecond - easeOutOrigin) / (float)SnapInterval;
			easeOutImpact = easeOutImpact > 1 ? 1.25f : easeOutImpact;

			var easeOut = new QuadEaseOut(easeOutOrigin, easeOutSecond * easeOutImpact, easingTime);

			float[] source = { Spin };
			float[] destination = { value };
			
			const float duration = 750;
			
			easeOut.Tween(source, destination, duration);
			
			var tween = new Tween();
			
			tween.OnUpdate += (updatedTween, param) => Refresh();
			
			tween.Ease = easeOut;
			tween.Start();
		}

		private void OnAddedToStage(object sender = null, EventArgs e = null)
		{
			_target.AddEventListener<TouchEventArgs>(TouchEventArgs.BEGAN, OnTouchBegin);
			_target.AddEventListener<TouchEventArgs>(TouchEventArgs.ENDED, OnRelease);
			_target.AddEventListener<InteractiveObject.RemovedEventArgs>(InteractiveObject.RemovedEventArgs.REMOVED, OnRemovedFromStage);
		}

		private void OnRemovedFromStage(object sender = null, EventArgs e = null)
		{
			_target.RemoveEventListener<TouchEventArgs>(TouchEventArgs.BEGAN, OnTouchBegin);
			_target.RemoveEventListener<TouchEventArgs>(TouchEventArgs.ENDED, OnRelease);
			_target.RemoveEventListener<InteractiveObject.RemovedEventArgs>(InteractiveObject.RemovedEventArgs.REMOVED, OnRemovedFromStage);
			
			_pressed = false;
		}

		private void Update()
		{
			if (!_pressed || _dragging)
				return;
			
			_touchId = Touch.TouchId.IndexOf(-1);
			
			_dragging = true;
			_moved = true;

			var mouseX = Touch.TouchX[_touchId];

			_oldMouseX = mouseX;
						
			Mouse.Cursor = MouseCursor.Drag;
		}
		
		private void OnTouchBegin(object sender, TouchEventArgs e)
		{
			_touchId = e.TouchId;
			
			var mouseX = e.StageX;

			_oldMouseX = mouseX;

			_pressed = true;
			_dragging = true;
			_moved = false;
			
			NeedsUpdate = true;
			
			_buffer.AddLast(_oldMouseX);
			
			Touch.AddEventListener(_touchId, TouchEventArgs.MOVED, OnMove);
			Touch.AddEventListener(_touchId, TouchEventArgs.TAP, OnTouchTap);

			// A one-shot stage listener that removes itself on the first touch end.
			_target.Stage.AddEventListener<TouchEventArgs>(TouchEventArgs.ENDED, CheckPropagation);
			Started?.Invoke(this);
		}

		private void CheckPropagation(object sender, TouchEventArgs e)
		{
			// Propagation stops whenever the touch was pressed or moved.
			_target.StopPropagation = _pressed || _moved;
			_target.Stage.RemoveEventListener<TouchEventArgs>(TouchEventArgs.ENDED, CheckPropagation);
		}
		
		private void OnMove(object sender, TouchEventArgs e)
		{
			if (e == null)
				return;

			_pressed = true;
			_moved = true;
			_dragging = true;
			
			NeedsUpdate = true;
			
			var mouseX = e.StageX;

			_buffer.AddLast(mouseX);
			// The newest x goes to the back, and the oldest is dropped once the buffer exceeds
			// three entries.
			while (_buffer.Count > BufferMaxLength)
				_buffer.RemoveFirst();
			
			var currentSpinValue = Spin;

			if (float.IsInfinity(currentSpinValue))
				currentSpinValue = 0;

			// Example: a 30 px move with Sensitivity 1 and a size factor of 2 adds 1 to Spin.
			var distX = (mouseX - _oldMouseX) * Sensitivity * _target.Stage.GetFactorSizeFromOrigin();

			_oldMouseX = mouseX;

			Spin = currentSpinValue + distX / 60.0f;
		}
		
		private void OnRelease(object sender = null, TouchEventArgs e = null)
		{
			_pressed = false;
			_dragging = false;
			NeedsUpdate = false;

			Touch.RemoveEventListener(_touchId, TouchEventArgs.MOVED, OnMove);
			Touch.RemoveEventListener(_touchId, TouchEventArgs.TAP, OnTouchTap);
			
			Refresh();
			
			// Refresh has already applied the dragged value, so an early return leaves the target
			// at that rotation.
			if (Spin == 0 || Math.Sign(_newValue - _oldValue) == 1) 
				return;
			
			// Second-oldest minus oldest buffered x, scaled by 15/100, clamped to ±7.5, times
			// Sensitivity and rounded to 0.1. Example: 100 then 130 gives 4.5.
			var distX = _buffer.ElementAt(1) - _buffer.First.Value;

			const float valModifier = 15.0f;

			distX /= 100.0f / valModifier;
			distX = distX < -7.5f ? -7.5f : distX > 7.5f ? 7.5f : distX;
			distX *= Sensitivity;
			distX = (float) Math.Round(distX, 1);
				
			// The added amount is the unscaled distX, and distX itself is left at 0.92 times its
			// value. Example: 4.5 adds 4.5, then the next line adds about 414.
			Spin = Spin + (distX *= 0.92f) / 0.92f;
				
			Spin = (float)Math.Round(Spin + distX * 100.0f, 1);
			
			if (SnapInterval == 0 )
			{
				// Without snapping, Updated is raised once the ProgressTimer's Progress reaches 1,
				// and Completed is not raised.
				new ProgressTimer(1, false).StopWatch(UpdateProgress);
				return;
			}

			// Starts from Spin / SnapInterval rounded and steps one interval toward Spin. It
			// stops once the candidate is within SnapInterval + 0.1 of Spin, then shifts the
			// candidate by SnapOffset / 100 toward Spin.
			var newSnapIntervalValue = Math.Round(Spin / SnapInterval);
			var newSnapOffsetValue = 0.0f;
			
			while (true)
			{
				// Example: Spin 95, SnapInterval 90 and SnapOffset 0 round to 1, giving a
				// candidate of 90. |90 − 95| − 90 is below 0.1, so the loop stops and the result
				// is 90.
				newSnapOffsetValue = (float)(newSnapIntervalValue * SnapInterval + SnapOffset);

				const float speedModifier = 10.0f;
				
				if (Math.Abs(newSnapOffsetValue - Spin) - SnapInterval >= 1.0f / speedModifier)
				{
					newSnapIntervalValue += Math.Sign(Spin - newSnapOffsetValue);
				}
				else
				{
					newSnapOffsetValue += (Math.Sign(Spin - newSnapOffsetValue) >= 0 ? 1 : -1) * SnapOffset / 100.0f;
					break;
				}
			}
			
			// The snapped value is rounded to a whole number before the tween.
			Spin = (float)Math.Round(newSnapOffsetValue);
			
			new ProgressTimer(1, false).StopWatch(CompleteProgress);
			
			SpinTo(Spin);
		}

		private void UpdateProgress(ProgressTimer progressTimer, object param)
		{
			if (progressTimer.Progress < 1 )
				return;
			
			Updated?.Invoke(this);
		}

		private void CompleteProgress(ProgressTimer progressTimer, object param)
		{
			if (progressTimer.Progress < 1 )
				return;

			Updated?.Invoke(this);
			Completed?.Invoke(this);
		}

		/// <summary>
		/// A tap ends the gesture without fling, snapping or events.
		/// </summary>
		private void OnTouchTap(object sender, TouchEventArgs e)
		{
			_moved = false;
			_pressed = false;
			_dragging = false;
			NeedsUpdate = false;
			Touch.RemoveEventListener(_touchId, TouchEventArgs.MOVED, OnMove);
			Touch.RemoveEventListener(_touchId, TouchEventArgs.TAP, OnTouchTap);
		}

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
		
		private void DragUpdate(object sender, EventArgs e)
		{
			OnMove(null, null);
		}

		/// <summary>
		/// Rebuilds the angle from Spin on every call, so the target always shows the latest Spin
		/// value.
		/// </summary>
		private void Refresh()
		{
			_target.Rotation = _spin = new Angle(Spin);
		}
	}
}
