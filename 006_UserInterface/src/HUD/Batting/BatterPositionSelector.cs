/*
 * Lets the player step the batter among three positions, -1, 0 and 1, by swiping left or right.
 * SetData creates a gesture detector and wires its swipe delegates. Reset disposes the detector
 * and returns the position to 0. Lock blocks moves while it is set. Each accepted move goes
 * through ChangeBatterPosition, which stores the value and raises BatterPositionChanged.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;
using Ixtarex.Engine.UI.Input;


namespace UserInterface.HUD.Batting
{
	public class BatterPositionSelector : InteractiveMovieClip
	{
		#region Delegates
		public delegate void BatterPositionChangeDelegate(float position);
		#endregion

		#region Properties

		private float position;
		private bool isLocked;

		private GestureDetector gestureDetector;

		#endregion

		#region Events

		/// <summary>
		/// Event used to signal to interested parties that the value has been changed
		/// </summary>
		public event BatterPositionChangeDelegate BatterPositionChanged;

		#endregion

		#region Public Functions

		#region Public Functions
		/// <summary>
		/// Stores the value before raising the event, so handlers and the next swipe both see the
		/// new position; nothing here clamps it, so a public caller may set any value.
		/// </summary>
		public void ChangeBatterPosition(float position)
		{
			this.position = position;

			if (BatterPositionChanged != null)
			{
				BatterPositionChanged(position);
			}
		}

		public BatterPositionSelector() : base()
		{
		}
		public void Lock(bool value)
		{
			isLocked = value;
		}
		#endregion

		public void SetData()
		{
			// AddListeners must run before SetInputs, because SetInputs configures the detector
			// that AddListeners creates.
			AddListeners();
			SetInputs();
		}

		/// <summary>
		/// Reset to resting position.
		/// </summary>
		public void Reset()
		{
			// Sets the position back to 0 without raising BatterPositionChanged; swipes stay off
			// until SetData runs again.
			RemoveListeners();
			position = 0;
		}
		#endregion

		#region Private Functions

		#region Event Listeners & Event Handlers

		/// <summary>
		/// Adds the event listeners for the flash component.
		/// </summary>
		private void AddListeners()
		{
			gestureDetector = new GestureDetector(this);
			gestureDetector.AddEventListener(GestureDetector.GESTURE_TAP, ProcessGesture);
			gestureDetector.SwipeEnabled = true;
		}

		/// <summary>
		/// Removes the event listeners for the flash component.
		/// </summary>
		private void RemoveListeners()
		{
			if (gestureDetector != null)
			{
				gestureDetector.RemoveEventListener(GestureDetector.GESTURE_TAP, ProcessGesture);
				gestureDetector.Dispose();
				gestureDetector = null;
			}
		}

		private void SetInputs()
		{
			SetSwipe(GestureEventArgs.SwipeDirection.Left, MovePositionLeft);
			SetSwipe(GestureEventArgs.SwipeDirection.Right, MovePositionRight);
		}

		/// <summary>
		/// Enables one swipe direction, gives it a single unit vector (Up is (0,-1), Down is (0,1))
		/// and adds the action to that direction's delegate; any other direction does nothing.
		/// </summary>
		private void SetSwipe(GestureEventArgs.SwipeDirection swipeDirection, Action action)
		{
			switch (swipeDirection)
			{
				case GestureEventArgs.SwipeDirection.Left:
					gestureDetector.SwipeLeftEnabled = true;
					gestureDetector.SwipeLeftVectors = new Vector2[1] { new Vector2(-1f, 0f) };
					gestureDetector.SwipeLeftDelegate += action;
					break;

				case GestureEventArgs.SwipeDirection.Right:
					gestureDetector.SwipeRightEnabled = true;
					gestureDetector.SwipeRightVectors = new Vector2[1] { new Vector2(1f, 0f) };
					gestureDetector.SwipeRightDelegate += action;
					break;
				case GestureEventArgs.SwipeDirection.Up:
					gestureDetector.SwipeUpEnabled = true;
					gestureDetector.SwipeUpVectors = new Vector2[1] { new Vector2(0f, -1f) };
					gestureDetector.SwipeUpDelegate += action;
					break;

				case GestureEventArgs.SwipeDirection.Down:
					gestureDetector.SwipeDownEnabled = true;
					gestureDetector.SwipeDownVectors = new Vector2[1] { new Vector2(0f, 1f) };
					gestureDetector.SwipeDownDelegate += action;
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Process the tap gesture
		/// </summary>
		private void ProcessGesture(object sender, GestureEventArgs e)
		{
			// Taps and swipe moves both check the lock.
			if (isLocked)
			{
				return;
			}
		}

		private void MovePositionLeft()
		{
			if (isLocked)
			{
				return;
			}

			// Moving left from 1 goes to 0 first; from 0 or -1 it goes to -1, so another left
			// swipe at -1 raises -1 again.
			if (position > 0)
			{
				ChangeBatterPosition(0);
				return;
			}

			ChangeBatterPosition(-1);
		}

		private void MovePositionRight()
		{
			if (isLocked)
			{
				return;
			}

			// Mirrors MovePositionLeft: from -1 it goes to 0, while from 0 or 1 it gives 1.
			if (position < 0)
			{
				ChangeBatterPosition(0);
				return;
			}

			ChangeBatterPosition(1);
		}
		#endregion

		#endregion
	}
}
