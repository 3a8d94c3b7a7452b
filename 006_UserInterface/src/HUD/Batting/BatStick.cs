using System;
using DB;
using UserInterface.Events.ControlEvents;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;
using static UserInterface.GameBridgeComponent;
using static UserInterface.Utils;
using Ixtarex.Casper.Animation;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Util;

namespace UserInterface.HUD.Batting
{
	public partial class BatStick : InteractiveMovieClip
	{
		public delegate void BatterPositionChangeBeginDelegate(float position);
		public delegate void BatterPositionChangeDelegate(float position);
		public delegate void BatterPositionChangeEndDelegate(float position);
		public delegate void BattingActionUpdatedDelegate(float position);
		public delegate void BattingActionConfirmedDelegate(float position);

		#region Parameters

		public MovieClip dragArea;
		public MovieClip thumbTip;
		public MovieClip touchPad;
		public MovieClip batterPositionBar;
		public MovieClip buntLabel;
		public MovieClip swingLabel;
		public MovieClip pulse;
		public MovieClip arrows;

		#endregion

		#region Constants

		private const string ANIMATION_START_FRAME = "anim_start";
		private const string CHECK_SECOND_ANIMATION_FRAME = "checkSecondAnimation";
		private const string ANIMATION_END_FRAME = "anim_end";

		private const int CHANGE_BATTER_POSITION_END_DELAY = 100;
		private const int DRAG_AREA_VERTICAL_SAFE_DISTANCE = 30;

		private const bool SHOW_ARROWS_AND_PULSE = true;
		private const bool SHOW_ARROWS_FOLLOW_DOT = true;
		private const bool SHOW_CONTROLS = false;
		private const bool SHOW_LABELS = false;
		private const bool SHOW_THUMBTIP = false;

		#endregion
		
		#region Properties

		// Timer used to delay the action of setting isPressed to false.
		private readonly Timer timer;

		// Should not bat until flag is released.
		private bool isLocked;

		// Is the button being pressed?
		private bool isPressed;
		private bool isMoving;

		// Separation between each label and the batter icon.
		private readonly float buntLabelSeparation;
		private readonly float swingLabelSeparation;

		// Helper properties for set controlls depending on drag area size.
		private readonly float halfDragAreaWidth;
		private readonly float halfDragAreaHeight;

		#endregion

		#region Events

		// Delegate for notifying a position change begin.
		public event BatterPositionChangeBeginDelegate BatterPositionChangeBegin;

		// Delegate for notifying that the users updated his batting action selection.
		public event BatterPositionChangeDelegate BatterPositionChanged;

		// Delegate for notifying a position change end.
		public event BatterPositionChangeEndDelegate BatterPositionChangeEnd;

		// Delegate for notifying that the users updated his batting action selection.
		public event BattingActionUpdatedDelegate BattingActionUpdated;

		// Delegate for notifying the users bat action.
		public event BattingActionConfirmedDelegate BattingActionConfirmed;

		// Delegate for notifying the users bat action.
		public event BatConfirmedDelegate BatConfirmed;
		public delegate void BatConfirmedDelegate(BatType batType);
		#endregion
		
		#region Public Methods

		//Force a bat with the batType provided
		public void ConfirmBat(BatType batType)
		{
			// Other BatType values do nothing. Lock is not consulted, so a forced bat still fires
			// while locked.
			switch (batType)
			{
				case BatType.Bunt:
					Bunt();
					break;
				case BatType.Swing:
					Swing();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Default BatStick Constructor.
		/// </summary>
		public BatStick()
		{
			timer = new Timer();
			dragAreaSizeDivisorWidth = 322;
			dragAreaSizeDivisorHeight = 170;
			PlaceHolderWidth = 700f;

			// Distances from the drag area's x to each limit are kept as absolute values, e.g.
			// BuntPositionX 100 and dragArea.x 250 give 150. dragArea must already be set when the
			// constructor runs.
			buntLabelSeparation = Math.Abs(BuntPositionX - dragArea.x);
			swingLabelSeparation = Math.Abs(SwingPositionX - dragArea.x);
			halfDragAreaWidth	 = dragArea.Width  / 2;
			halfDragAreaHeight	 = dragArea.Height / 2;
		}

		/// <summary>
		/// Resets the screen position and reenables the buttons.
		/// </summary>
		/// <param name="forceReset"> Force to restore BatStick to initial state.</param>
		public void Reset(bool forceReset)
		{
			thumbTip.gotoAndStop("base");

			// 1 on left-to-right stages and -1 otherwise, so the controls mirror on the other
			// orientation.
			int orientation = Stage.orientation == Stage.StageOrientation.LEFT_TO_RIGHT ? 1 : -1;
			SetControlsPosition(initial, orientation);

			isPressed = false;
			isMoving = false;

			SetInputs();
			
			// Removing and readding the listeners in case we are coming from a different device.
			RemoveListeners();
			AddListeners();

			// Hiding the labels happens only on a forced reset, such as the one from Timer_Tick;
			// touch releases pass false and leave them as they are.
			if (forceReset)
			{
				buntLabel.alpha = 0f;
				swingLabel.alpha = 0f;
			}
		}

		/// <summary>
		/// Lock or unlock swing button.
		/// </summary>
		/// <param name="value"> Lock / Unlock the button.</param>
		public void Lock(bool value)
		{
			// Only the release handler reads this flag. While locked, a release resets the stick
			// instead of bunting or swinging.
			isLocked = value;
		}

		#endregion

		#region Private Methods

		private void PlaySecondAnimation(MovieClip movie)
		{
			// Restarts only when the playhead is on the "anim_start" label with exactly three
			// frames left; on "anim_end" it stops.
			if (movie.currentFrameLabel == ANIMATION_START_FRAME && movie.currentFrame + 3 == movie.totalFrames)
			{
				movie.gotoAndStop(CHECK_SECOND_ANIMATION_FRAME);
				movie.play();
			}
			else
			{
				if (movie.currentFrameLabel == ANIMATION_END_FRAME)
				{
					movie.stop();
				}
			}
		}

		private void SetInputs()
		{
			// Flick mode binds swipes to actions. Drag mode only sets the label and pulse frames.
			if (GameConfigManager.Instance.flickingAction)
			{
				pulse.gotoAndStop("swing");

				// Up swings and down bunts, with offsets mirrored by half the arrow art's height,
				// e.g. 40 high gives -20 and 20.
				float swipeGap = arrows.height / 2;
				SetSwipe(Events.SwipeDirection.Up, Swing, -1 * swipeGap);
				SetSwipe(Events.SwipeDirection.Down, Bunt, swipeGap);

				arrows.visible = true;
			}
			else
			{
				swingLabel.gotoAndStop("swing");
				buntLabel.gotoAndStop("bunt");
				pulse.gotoAndStop("slap");
			}
		}

		private void AddListeners()
		{
			touchPad.TouchBegin += TouchPad_TouchBegin;
			touchPad.TouchMove += TouchPad_TouchMove;
			touchPad.TouchEnd += TouchPad_TouchEnd;
			// A finger lifted off the pad still ends the press through the same handler.
			touchPad.TouchEndOutside += TouchPad_TouchEnd;

			timer.TickEvent += Timer_Tick;
		}

		private void RemoveListeners()
		{
			touchPad.TouchBegin -= TouchPad_TouchBegin;
			touchPad.TouchMove -= TouchPad_TouchMove;
			touchPad.TouchEnd -= TouchPad_TouchEnd;
			touchPad.TouchEndOutside -= TouchPad_TouchEnd;

			timer.TickEvent -= Timer_Tick;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Called when timer elapse limit is reach. Reset bat stick.
		/// </summary>
		private void Timer_Tick(object sender, EventArgs e)
		{
			Reset(true);
		}

		/// <summary>
		/// Called when the pad receives a touch begin event. 
		/// </summary>
		/// <param name="touchEvent"> Data related to the touch event.</param>
		private void TouchPad_TouchBegin(object sender, TouchEventArgs touchEvent)
		{
			isPressed = true;
		}

		/// <summary>
		/// Called when the pad receives a touch move event.
		/// </summary>
		/// <param name="touchEvent"> Data related to the touch event.</param>
		private void TouchPad_TouchMove(object sender, TouchEventArgs touchEvent)
		{
			// A move counts only while pressed and once x has left its locked value.
			if (isPressed && touchEvent.localX != touchEvent.localLockedX)
			{
				isMoving = true;

				touchPad.TouchMove -= TouchPad_TouchMove;	// Avoid receiving touch event before the next lines are processed again.

				// A touch right of the pad origin gives 1; zero or left gives -1.
				int direction = touchEvent.localX > 0 ? 1 : -1;
				// On right-to-left stages the on-screen direction is flipped.
				int orientation = Stage.orientation == Stage.StageOrientation.LEFT_TO_RIGHT ? direction : -direction;

				ControlsPosition controlsPosition;
				SetControlsPosition(touchEvent, direction == 1, out controlsPosition);

				// The first move fires Begin and Changed with the same position.
				BatterPositionChangeBegin?.Invoke(controlsPosition.position);
				BatterPositionChanged?.Invoke(controlsPosition.position);
				SetControlsPosition(controlsPosition, orientation);
				
				thumbTip.gotoAndStop("base");
				// Drops every touch and timer handler, the end handler included, until
				// AddListeners runs again.
				RemoveListeners();
			}
		}

		/// <summary>
		/// Called when the pad receives a touch end event.
		/// </summary>
		/// <param name="touchEvent"> Data related to the touch event.</param>
		private void TouchPad_TouchEnd(object sender, TouchEventArgs touchEvent)
		{
			isPressed = false;

			// Removing before adding keeps each handler subscribed once.
			RemoveListeners();
			AddListeners();

			if (!isLocked)
			{
				// If the step is too short don't start the action to avoid wrongly swinging when taping.
				if (!isMoving)
				{
					// Reset the bat stick to it's original position.
					Reset(false);
				}
				else
				{
					// Limits are inclusive: reaching either edge confirms that action.
					if (dragArea.x <= BuntPositionX)  // Full to left, limit bunt.
					{
						Bunt();
					}
					else if (dragArea.x >= SwingPositionX)    // Full to right, limit swing.
					{
						Swing();
					}
					else	// Slide the bat stick to the correct position and continue the flow.
					{
						StopAllCoroutines();	// Avoid play failsafe.
						Reset(false);
						// Reports the initial position, not the dragged one.
						BatterPositionChangeEnd?.Invoke(initial.position);
						// Clears the move flag and re-enters the pressed state, so the next drag
						// is treated as new. The begin handler ignores its arguments, so null is
						// passed.
						isMoving = false;
						TouchPad_TouchBegin(null, null);
					}
				}
			}
			else
			{
				Reset(false);
				BatterPositionChangeEnd?.Invoke(initial.position);
			}
		}

		/// <summary>
		/// Called when bat confirmed by swinging. 
		/// </summary>
		private void Swing()
		{
			// BatConfirmed fires before BattingActionConfirmed.
			BatConfirmed?.Invoke(BatType.Swing);
			// Swing reports -1 to action listeners.
			BattingActionConfirmed?.Invoke(-1.0f);
		}

		/// <summary>
		/// Called when bat confirmed by bunting. 
		/// </summary>
		private void Bunt()
		{
			BatConfirmed?.Invoke(BatType.Bunt);
			// Bunt reports +1, the opposite sign of a swing.
			BattingActionConfirmed?.Invoke(1.0f);
		}

		#endregion
	}
}
