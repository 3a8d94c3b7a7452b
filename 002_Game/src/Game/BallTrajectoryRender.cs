/*
 * Draws a ball's flight as a spline, but every setter, the update, the colour changes and the
 * fast-access hook ignore their inputs. Because IsValid returns false, callers that check it see
 * no trajectory.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Aspects;
using SharedComponents.Component;

namespace Game
{
	public class BallTrajectoryRender : SplineRender, IFastAccess
	{
		/// <summary>
		/// Each property below is write-only, and its setter drops the assigned value.
		/// </summary>
		public Color BaseColour { set {}}

		public Color HomeRunColour { set {} }

		public Color BadHitColour { set {} }

		public float ColorTransitionDuration { set {} }

		public float Duration { set {} }

		public float FlightCuttoff { set {} }

		public BallMotionPoint MotionPoint { set {} }

		public override void OnUpdate() {} 

		/// <summary>It keeps no motion point, so it has no trajectory to draw.</summary>
		public override bool IsValid() { return false; }

		public void SetHomeRunTime( float timeOfHomeRun ) {}

		public void SetBadHit() {}

		public void ChangeColor( Color targetColor ) {}

		void IFastAccess.SetFastValue( int token, int level, object value ) {}
	}
}
