using System;
using DB;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Animation;
using UserInterface.Events.ControlEvents;

namespace UserInterface.HUD.Batting
{
	/// <summary>
	/// Responsible for handling the dot placed on the batting bar to select a given batting action.
	/// </summary>
	public partial class BatSlider : MovieClip
	{
		#region Parameters

		public MovieClip scrollbar;
		public MovieClip pulse;
		public MovieClip touchPad;

		#endregion

		#region Properties

		/// <summary>
		/// Modifies the Progress Bar position.
		/// </summary>
		private float sliderPosition;

		/// <summary>
		/// Being pressed?
		/// </summary>
		private bool isBeingPressed;

		/// <summary>
		/// In last update ShowIcons != !_is_close_to_edge. We need to update only if these are different.
		/// </summary>
		private bool? lastShownState = new bool?();
		
		private int startFrame;
		private int pixelsFromTopToStart;

		private int topFrame;

		/// <summary>
		/// Avoid unexpected press when controlled externally.
		/// </summary>
		private bool isLocked;

		#endregion

		#region Delegates
		public delegate void BattingActionUpdatedDelegate(float position);
		public delegate void BattingActionConfirmedDelegate(float position);
		#endregion

		#region Events


		/// <summary>
		/// Event to fire when the player is changing the selected action.
		/// </summary>
		public event BattingActionUpdatedDelegate BattingActionUpdated;

		/// <summary>
		/// Event to fire when the player confirms an action
		/// </summary>
		public event BattingActionConfirmedDelegate BattingActionConfirmed;

		#endregion

		#region Public Methods

		/// <summary>
		/// Moves the dot to the position corresponding to the supplied value.
		/// </summary>
		public void UpdateBattingAction(float position)
		{
			// The frame is the truncated value, e.g. 2.7 shows frame 2. The event maps frames 1..3
			// to 0..1, e.g. 3 gives 1.0 and 0 gives -0.5.
			scrollbar.gotoAndStop((int)position);
			RaiseBattingActionUpdated((position * 0.5f) - 0.5f);
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Public constructor of the class.
		/// </summary>
		public BatSlider() : base()
		{
		}

		/// <summary>
		/// Initial actions to do for the control.
		/// </summary>
		public void SetUp()
		{
			Visible = false;
			touchPad.y = -13.7f;
			startFrame = 0;
			pixelsFromTopToStart = 0;

			scrollbar.gotoAndStop(0);
			scrollbar.mask?.gotoAndStop(0);
		}

		/// <summary>
		/// Resets the slider position to its original value.
		/// </summary>
		public void Reset()
		{
			Visible = false;
			scrollbar.gotoAndStop(0);
			// After this, touch begin is no longer listened for here.
			RemoveEventListener(TouchEvents.TOUCH_BEGIN, TouchPad_TouchBegin, false);
		}

		public bool Show
		{
			set
			{
				Visible = value;
			}
		}
		#endregion

		#region Control Methods	

		/// <summary>
		/// Update Dot position if relevant.
		/// </summary>
		private void UpdateControls(TouchEventArgs touchEvent)
		{
			// Updates only when stageX has left its locked value, and direction comes from the
			// sign of localY. ResetFrames runs either way.
			if (touchEvent.stageX != touchEvent.lockedX)
			{
				var direction = touchEvent.localY > 0 ? 1 : -1;
				var orientation = (Stage.orientation == Stage.StageOrientation.LEFT_TO_RIGHT) ? direction : -direction;
				float position = UpdateSelectorPosition(touchEvent);

				SetBackgroundFrames();
				SetControlsPosition(position, orientation);
			}

			ResetFrames();
		}

		/// <summary>
		/// Process the local Dot.
		/// </summary>
		private void ProcessEnabledMovements()
		{
			// Replays only when a state was recorded and it was false; null means none was
			// recorded.
			if ((lastShownState != true) && (lastShownState != null))
			{
				scrollbar.ChildAt(0).PlayButtonEvents();
				scrollbar.ChildAt(1).PlayButtonEvents();
			}

			// Integer halving, e.g. 31 frames give 15. When the pulse frame equals mid minus
			// startFrame, neither direction plays.
			int mid = pulse.totalFrames / 2;

			if (pulse.currentFrame > mid - startFrame)
			{
				pulse.mask?.play(MovieClip.PLAY_DIRECTION.nextEvent, true);
            }
			else if (pulse.currentFrame < mid - startFrame)
			{
                pulse.mask?.play(MovieClip.PLAY_DIRECTION.prevEvent, true);
            }
		}

		#region UI Specific
		/// <summary>
		/// Manages a touch detected over the Square.
		/// </summary>
		private void TouchPad_TouchBegin(object sender, TouchEventArgs touchEvent)
		{
			if (!isLocked)
			{
				isBeingPressed = true;

				this.pulse.mask?.PlayButtonEvents();

				this.scrollbar.mask?.gotoAndStop(0);
				this.scrollbar.mask?.PlayButtonEvents();


				// Reports frame minus one, e.g. frame 2 gives 1.
				RaiseBattingActionUpdated(scrollbar.currentFrame - 1);

				AddEventListener(TouchEvents.TOUCH_BEGIN, TouchPad_TouchBegin, false);
				// End and move listeners are attached per press and removed on release.
				AddEventListener(TouchEvents.TOUCH_END, Stage_TouchEnd, false);
				AddEventListener(TouchEvents.TOUCH_END_OUTSIDE, Stage_TouchEnd, false);
				AddEventListener(TouchEvents.TOUCH_MOVE, Stage_TouchMove, false);
			}
		}

		/// <summary>
		/// Manages a touch detected over the Container for the pad in touch-move mode.
		/// </summary>
		private void Stage_TouchMove(object sender, TouchEventArgs touchEvent)
		{
			if (isBeingPressed)
			{
				// Removes itself after the first move, so each press updates the dot once.
				RemoveEventListener(TouchEvents.TOUCH_MOVE, Stage_TouchMove, false);
				UpdateControls(touchEvent);
			}
		}

		/// <summary>
		/// Manages a touch detected over the Container for the pad in touch-end mode.
		/// </summary>
		private void Stage_TouchEnd(object sender, TouchEventArgs touchEvent)
		{
			if (!isLocked)
			{
				// Per-press listeners go first, and touch begin is restored for the next press
				// before confirming.
				RemoveEventListener(TouchEvents.TOUCH_MOVE, Stage_TouchMove, false);
				RemoveEventListener(TouchEvents.TOUCH_END, Stage_TouchEnd, false);
				RemoveEventListener(TouchEvents.TOUCH_END_OUTSIDE, Stage_TouchEnd, false);

				AddEventListener(TouchEvents.TOUCH_BEGIN, TouchPad_TouchBegin, false);

				// Confirms frame minus one, which is clamped below.
				ConfirmBattingAction(scrollbar.currentFrame - 1);

				isBeingPressed = false;
			}
		}

		#endregion
		#endregion

		/// <summary>
		/// Lock Battig slider. Avoid receiving touch events.
		/// </summary>
		public void Lock(bool value)
		{
			// Both press and release check this. A release while locked leaves the press state and
			// its listeners as they were.
			isLocked = value;
		}

		#region Enums

		/// <summary>
		/// Normalized values for the Next Frame control.
		/// </summary>
		private enum NextFrameControl
		{
			None = 0,
			Vertical = 1,
			Horizontal = 2,
			Up = 3,
			Down = 4,
			Left = 5,
			Right = 6
		}

		#endregion

		#region Event Raisers

		/// <summary>
		/// Raise the BattingActionConfirmed event.
		/// </summary>
		public void ConfirmBattingAction(float position)
		{
			// For example, frame 4 gives 3, which is clamped to 1.
			position = MathTools.Clamp(position, -1f, 1f); // Clamped between -1,1 based on relative position to left-right areas.

			if (this.BattingActionConfirmed != null)
			{
				BattingActionConfirmed(position);
			}
		}

		#endregion

    }
}
