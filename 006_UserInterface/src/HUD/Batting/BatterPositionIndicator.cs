/*
 * Shows which way the batter can still move. SetData picks the batter frame by handedness and
 * makes both arrows visible. SetIndicatorPosition then hides an arrow once the position passes 0.9
 * on its side. SetPositionOnScreen moves the clip and records whether it should start hidden when
 * added to stage.
 */
using Ixtarex.Casper.Animation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.HUD.Batting
{
	public class BatterPositionIndicator : MovieClip
	{
		#region Internal Vars

		public BatterControl batterControl;

		#endregion

		#region Properties
		const int MAX_INDICATOR_DISPLACEMENT = 75;
		const float ARROW_HIDE_POSITION = 0.9f;
		#endregion

		/// <summary>
		/// Right-handed batters get the frame labelled leftBatter and left-handed ones rightBatter.
		/// </summary>
		const string RIGHT_HAND_BATTER_FRAME = "leftBatter";
		const string LEFT_HAND_BATTER_FRAME = "rightBatter";

		#region Public Methods
		private bool useInitial = false;
		public BatterPositionIndicator ()
		{

		}

		public void SetData(bool isRightHanded)
		{ 
			batterControl.batterArrowLeft.alpha = 1.0f;
			batterControl.batterArrowRight.alpha = 1.0f;

			batterControl.gotoAndStop(isRightHanded ? RIGHT_HAND_BATTER_FRAME : LEFT_HAND_BATTER_FRAME);
		}

		public void SetIndicatorPosition(float position)
		{
			// For example, -0.95 hides the left arrow and 0.95 hides the right; at exactly -0.9 or
			// 0.9 both stay visible.
			if (position < -ARROW_HIDE_POSITION)
			{
				batterControl.batterArrowLeft.alpha = 0;
			}
			else
			{
				batterControl.batterArrowLeft.alpha = 1.0f;
			}

			if (position > ARROW_HIDE_POSITION)
			{
				batterControl.batterArrowRight.alpha = 0;
			}
			else
			{
				batterControl.batterArrowRight.alpha = 1.0f;
			}
		}

		public void SetPositionOnScreen(Vector2 position, bool useInitial, bool updatePosition)
		{
			this.useInitial = useInitial;
			// With useInitial set and updatePosition false, only the stored flag changes and the
			// clip stays where it is.
			if (updatePosition || !useInitial)
                this.Position = position;
		}

		#endregion

		#region Private Methods

		private void OnAddedToStage(object sender, EventArgs e)
		{
			alpha = !useInitial ? 1 : 0;
		}
		private void PlaceBack(Tween tween, object param)
		{
			RemoveEventListener(EventType.ADDED_TO_STAGE, OnAddedToStage, false);
		}

		#endregion
	}
}
